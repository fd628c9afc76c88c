namespace ZalveTia.Data
{
    /// <summary>
    /// 
    /// <para> 动态图标（带有动态标签）。 </para>
    /// </summary>
    public partial class BELMEVANGeoDynamicMarker : BELMEVANGeoMarker
    {
        /// <summary>
        /// Returns a copy of this marker.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicMarker(this);
        }
    }
}
