namespace ZalveTia.Data
{
    /// <summary>
    /// A flight route of the scene.
    /// </summary>
    public unsafe class BELMEVANRoute
    {
        private NativeCore.GSRoute* m_pRoute;

        internal NativeCore.GSRoute* gscHandle
        {
            get { return m_pRoute; }
        }

        /// <summary>
        /// Borrows the native route; the flag is not used.
        /// </summary>
        internal BELMEVANRoute(NativeCore.GSRoute* pRoute, byte bDisposable)
        {
            m_pRoute = pRoute;
        }
    }
}
