namespace ZalveTia.Data
{
    /// <summary>
    /// 
    /// <para>3D点。</para>
    /// </summary>
    public partial class BELMEVANGeoDynamicPoint3D : BELMEVANGeoPoint3D
    {
        /// <summary>
        /// Constructs a new dynamic point.
        /// </summary>
        public unsafe BELMEVANGeoDynamicPoint3D()
            : base((NativeCore.GSGeoPoint3D*)NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicPoint3D), false)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given dynamic point.
        /// </summary>
        public BELMEVANGeoDynamicPoint3D(BELMEVANGeoDynamicPoint3D geometry)
            : base(geometry)
        {
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native dynamic point; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoDynamicPoint3D(NativeCore.GSGeoPoint3D* pGeometry, bool bClone)
            : base(pGeometry, bClone)
        {
        }

        /// <summary>
        /// Returns a copy of this point.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicPoint3D(this);
        }
    }
}
