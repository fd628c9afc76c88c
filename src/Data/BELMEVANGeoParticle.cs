namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the particle geometries (rain, snow).
    /// </summary>
    public abstract partial class BELMEVANGeoParticle : BELMEVANGeometry
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoParticle()
        {
        }
    }
}
