namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the 3D entity geometries.
    /// </summary>
    public abstract partial class BELMEVANGeoEntity : BELMEVANGeometry
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoEntity()
        {
        }
    }
}
