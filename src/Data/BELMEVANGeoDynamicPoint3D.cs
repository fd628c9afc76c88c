namespace ZalveTia.Data
{
    /// <summary>
    /// 
    /// <para>3D点。</para>
    /// </summary>
    public partial class BELMEVANGeoDynamicPoint3D : BELMEVANGeoPoint3D
    {
        /// <summary>
        /// Returns a copy of this point.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicPoint3D(this);
        }
    }
}
