using System;
using System.Drawing;
using System.Security;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    /// <summary>
    /// Non-owning wrapper over a native viewshed analysis; nothing here frees the native object.
    /// </summary>
    public class BELMEVANViewshedAnalysis
    {

        #region Members

        private protected unsafe NativeCore.GSViewshedAnalysis* m_pViewshedAnalysis;

        internal unsafe NativeCore.GSViewshedAnalysis* gscHandle
        {
            get { return m_pViewshedAnalysis; }
        }

        #endregion

        public unsafe BELMEVANViewshedAnalysis()
        {
            // Starts unattached, so its members pass a null handle to the native calls until the
            // internal constructor is used.
            m_pViewshedAnalysis = null;
        }

        internal unsafe BELMEVANViewshedAnalysis(NativeCore.GSViewshedAnalysis* pViewshedAnalysis)
        {
            m_pViewshedAnalysis = pViewshedAnalysis;
        }

        /// <summary>
        /// Get Or Set CenterHeight.
        /// </summary>
        public unsafe double CenterHeight
        {
            get
            {
                double rtValue = AGlobe.GSViewshedAnalysisGetCenterHeight(m_pViewshedAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewshedAnalysisSetCenterHeight(m_pViewshedAnalysis, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get the visiable area color.
        /// </summary>
        public unsafe Color VisibleAreaColor
        {
            get
            {
                // Converts the native color value with BELMEVANConverter. Only a getter exists, so
                // callers cannot change this color through this wrapper.
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSViewshedAnalysisGetVisibleAreaColor(m_pViewshedAnalysis));
                GC.KeepAlive(this);

                return rtValue;
            }
        }

        /// <summary>
        /// Get the hidden area color.
        /// </summary>
        public unsafe Color HiddenAreaColor
        {
            get
            {
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSViewshedAnalysisGetHiddenAreaColor(m_pViewshedAnalysis));
                GC.KeepAlive(this);
                return rtValue;
            }
        }
    }
}
