namespace ZalveTia.Data
{
    using System.Reflection;

    /// <summary>
    /// <para> 动态图片3D的线。 </para>
    /// </summary>
    [DefaultMember("Item")]
    public partial class BELMEVANGeoDynamicImagePolyline3D : BELMEVANGeoPolyline3D
    {
        /// <summary>
        /// Constructs a new dynamic image polyline.
        /// </summary>
        public unsafe BELMEVANGeoDynamicImagePolyline3D()
            : base((NativeCore.GSGeoPolyline3D*)NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicImagePolyline3D), false)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given dynamic image polyline.
        /// </summary>
        public BELMEVANGeoDynamicImagePolyline3D(BELMEVANGeoDynamicImagePolyline3D geometry)
            : base(geometry)
        {
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native dynamic image polyline; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoDynamicImagePolyline3D(NativeCore.GSGeoPolyline3D* pGeometry, bool bClone)
            : base(pGeometry, bClone)
        {
        }

        /// <summary>
        /// Copy-constructs a new polyline from this instance.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicImagePolyline3D(this);
        }
    }
}
