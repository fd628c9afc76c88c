namespace ZalveTia.Data
{
    using System.Reflection;


    /// <summary>
    /// <para> 动态图片3D多边形。 </para>
    /// </summary>
    [DefaultMember("Item")]
    public partial class BELMEVANGeoDynamicImagePolygon3D : BELMEVANGeoPolygon3D
    {
        /// <summary>
        /// Constructs a new dynamic image polygon.
        /// </summary>
        public unsafe BELMEVANGeoDynamicImagePolygon3D()
            : base((NativeCore.GSGeoPolygon3D*)NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicImagePolygon3D), false)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given dynamic image polygon.
        /// </summary>
        public BELMEVANGeoDynamicImagePolygon3D(BELMEVANGeoDynamicImagePolygon3D geometry)
            : base(geometry)
        {
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native dynamic image polygon; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoDynamicImagePolygon3D(NativeCore.GSGeoPolygon3D* pGeometry, bool bClone)
            : base(pGeometry, bClone)
        {
        }

        /// <summary>
        /// Copy-constructs a new polygon from this instance.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicImagePolygon3D(this);
        }
    }
}
