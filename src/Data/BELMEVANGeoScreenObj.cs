namespace ZalveTia.Data
{
    /// <summary>
    /// The base class of the objects drawn in screen coordinates.
    /// </summary>
    public abstract partial class BELMEVANGeoScreenObj : BELMEVANGeometry
    {
        /// <summary>
        /// Derived constructors set the handle.
        /// </summary>
        protected BELMEVANGeoScreenObj()
        {
        }
    }
}
