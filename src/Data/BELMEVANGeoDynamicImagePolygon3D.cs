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
        /// Copy-constructs a new polygon from this instance.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicImagePolygon3D(this);
        }
    }
}
