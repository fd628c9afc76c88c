/*
 * Gives a thin, non-owning view of a native skyline renderer. The pointer is fixed by a
 * constructor and is never freed here. Line width is passed through unchanged, and the line colour
 * can only be read, converted with BELMEVANConverter.
 */
using System;
using System.Drawing;
using System.Security;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    public class BELMEVANSkyline
    {

        #region Members

        private protected unsafe NativeCore.GSSkylineRenderer* m_pSkylineRenderer;

        internal unsafe NativeCore.GSSkylineRenderer* gscHandle
        {
            get { return m_pSkylineRenderer; }
        }

        #endregion

        public unsafe BELMEVANSkyline()
        {
            // The parameterless constructor leaves the pointer null, and the members below still
            // pass that null straight to the native calls.
            m_pSkylineRenderer = null;
        }

        internal unsafe BELMEVANSkyline(NativeCore.GSSkylineRenderer* pSkylineRenderer)
        {
            // The caller's pointer is stored as is. This wrapper has no Dispose, so the caller
            // keeps ownership.
            m_pSkylineRenderer = pSkylineRenderer;
        }

        /// <summary>
        /// Get Or Set LineWidth.
        /// </summary>
        public unsafe int LineWidth
        {
            get
            {
                int rtValue = AGlobe.GSSkylineGetLineWidth(m_pSkylineRenderer);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSSkylineSetLineWidth(m_pSkylineRenderer, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Linecolor.
        /// </summary>
        public unsafe Color LineColor
        {
            get
            {
                // The native colour value is turned into a System.Drawing.Color by
                // BELMEVANConverter, and no setter exists.
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSSkylineGetLineColor(m_pSkylineRenderer));
                GC.KeepAlive(this);
                return rtValue;
            }
        }
    }
}
