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
        /// Copy-constructs a new polyline from this instance.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicImagePolyline3D(this);
        }
    }
}
