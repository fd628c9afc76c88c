namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the ellipsoid entities.
    /// </summary>
    public abstract partial class BELMEVANGeoEllipsoidEntity : BELMEVANGeoEntity
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoEllipsoidEntity()
        {
        }
    }
}
