using System;

namespace ZalveTia.Data
{
    /// <summary>
    /// A feature of a layer, a dataset or a scene.
    /// </summary>
    public partial class BELMEVANFeature : IDisposable
    {
        internal unsafe NativeCore.GSFeature* m_pFeature;
        private protected bool m_bDisposable;

        internal unsafe NativeCore.GSFeature* gscHandle
        {
            get
            {
                return m_pFeature;
            }
        }

        /// <summary>
        /// Creates a new engine feature owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANFeature()
        {
            m_pFeature = NativeCore.GSFeature_New();
            m_bDisposable = true;
        }

        /// <summary>
        /// A nonzero bCloned makes an owned copy of the feature; zero borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANFeature(NativeCore.GSFeature* pFeature, byte bCloned)
        {
            if (bCloned != 0)
            {
                m_pFeature = NativeCore.GSFeature_Clone(pFeature);
                m_bDisposable = true;
            }
            else
            {
                m_pFeature = pFeature;
                m_bDisposable = false;
            }
        }

        /// <summary>
        /// Frees the native feature only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (m_bDisposable && m_pFeature != null)
            {
                Module1.delete(m_pFeature);
            }
            m_pFeature = null;
        }

        /// <summary>
        /// Returns a wrapper that owns a native copy of this feature.
        /// </summary>
        public virtual unsafe BELMEVANFeature Clone()
        {
            return new BELMEVANFeature(m_pFeature, 1);
        }

        public void Dispose()
        {
            this.DisposeNative();
            GC.SuppressFinalize(this);
        }
    }
}
