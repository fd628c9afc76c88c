namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// <para>飞行路径。</para>
    /// </summary>
    public partial class BELMEVANRoute : IDisposable
    {
        private unsafe NativeCore.GSRoute* m_pRoute;
        private bool m_bDisposable;

        internal unsafe NativeCore.GSRoute* gscHandle
        {
            get { return m_pRoute; }
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native route; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANRoute(NativeCore.GSRoute* pRoute, bool bClone)
        {
            m_pRoute = bClone ? NativeCore.GSRoute_Clone(pRoute) : pRoute;
            m_bDisposable = bClone;
        }

        internal unsafe BELMEVANRoute(NativeCore.GSRoute* pRoute, byte bClone)
            : this(pRoute, bClone != 0)
        {
        }

        /// <summary>
        /// Frees the native route only when this wrapper owns it.
        /// </summary>
        public unsafe void Dispose()
        {
            if (m_bDisposable && m_pRoute != null)
            {
                Module1.delete(m_pRoute);
            }
            m_pRoute = null;
        }
    }
}
