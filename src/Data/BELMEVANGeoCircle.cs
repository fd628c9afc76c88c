namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the circle geometries.
    /// </summary>
    public abstract partial class BELMEVANGeoCircle : BELMEVANGeometry
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoCircle()
        {
        }
    }
}
