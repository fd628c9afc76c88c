namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the regular polygons (arrow, rectangle).
    /// </summary>
    public abstract partial class BELMEVANGeoRegularPolygon : BELMEVANGeometry
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoRegularPolygon()
        {
        }
    }
}
