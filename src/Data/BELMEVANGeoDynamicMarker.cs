namespace ZalveTia.Data
{
    /// <summary>
    /// 
    /// <para> 动态图标（带有动态标签）。 </para>
    /// </summary>
    public partial class BELMEVANGeoDynamicMarker : BELMEVANGeoMarker
    {
        /// <summary>
        /// Constructs a new dynamic marker.
        /// </summary>
        public unsafe BELMEVANGeoDynamicMarker()
            : base((NativeCore.GSGeoMarker*)NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicMarker), false)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given dynamic marker.
        /// </summary>
        public BELMEVANGeoDynamicMarker(BELMEVANGeoDynamicMarker geometry)
            : base(geometry)
        {
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native dynamic marker; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoDynamicMarker(NativeCore.GSGeoMarker* pGeometry, bool bClone)
            : base(pGeometry, bClone)
        {
        }

        /// <summary>
        /// Returns a copy of this marker.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicMarker(this);
        }
    }
}
