namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the elliptic cylinder entities.
    /// </summary>
    public abstract partial class BELMEVANGeoEllipCylinderEntity : BELMEVANGeoEntity
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoEllipCylinderEntity()
        {
        }
    }
}
