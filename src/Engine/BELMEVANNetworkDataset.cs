namespace ZalveTia.Engine
{
    /// <summary>
    /// A BELMEVANNetworkDataset object is the same as a dataset, but referns to a GSNetworkDataset object in native engine.
    /// </summary>
    public class BELMEVANNetworkDataset : BELMEVANDataset
    {
        /// <summary>
        /// constructor
        /// </summary>
        protected unsafe BELMEVANNetworkDataset()
        {
            // The dataset starts with no native object; m_bDisposable false means this wrapper
            // never frees native memory.
            try
            {
                m_pDataset = null;
                m_bDisposable = false;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        internal unsafe BELMEVANNetworkDataset(NativeCore.GSNetworkDataset* pNetworkDataset)
        {
            // Plain assignments cannot really throw here, but the catch still disposes a partly
            // built object before it rethrows.
            try
            {
                // A GSNetworkDataset pointer is stored as a base GSDataset pointer, so the
                // inherited dataset members act on it. Ownership stays with the native side.
                m_pDataset = (NativeCore.GSDataset*)(pNetworkDataset);
                m_bDisposable = false;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }
    }
}
