namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the ellipse geometries.
    /// </summary>
    public abstract partial class BELMEVANGeoEllipse : BELMEVANGeometry
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoEllipse()
        {
        }
    }
}
