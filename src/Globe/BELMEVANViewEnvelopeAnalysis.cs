/*
 * Exposes a native view envelope analysis through a pointer set once by a constructor and never
 * freed by this class. Each property forwards to a matching AGlobe getter or setter and then calls
 * GC.KeepAlive so the wrapper outlives the native call. Boolean flags cross the boundary as bytes,
 * with 1 for true, 0 for false, and any nonzero value read as true. The area colours are
 * read-only, converted with BELMEVANConverter. GetAnalyzeCount is the only member that checks for
 * a null pointer.
 */
using System;
using System.Drawing;
using System.Security;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    public class BELMEVANViewEnvelopeAnalysis
    {

        #region Members

        private protected unsafe NativeCore.GSViewEnvelopeAnalysis* m_pViewEnvelopeAnalysis;

        internal unsafe NativeCore.GSViewEnvelopeAnalysis* gscHandle
        {
            get { return m_pViewEnvelopeAnalysis; }
        }

        #endregion

        public unsafe BELMEVANViewEnvelopeAnalysis()
        {
            // With a null pointer, every member except GetAnalyzeCount still forwards null to the
            // native side.
            m_pViewEnvelopeAnalysis = null;
        }

        internal unsafe BELMEVANViewEnvelopeAnalysis(NativeCore.GSViewEnvelopeAnalysis* pViewEnvelopeAnalysis)
        {
            // The native analysis is borrowed, not copied, and its lifetime belongs to whoever
            // supplied it.
            m_pViewEnvelopeAnalysis = pViewEnvelopeAnalysis;
        }

        /// <summary>
        /// Get Or Set CenterHeight.
        /// </summary>
        public unsafe double CenterHeight
        {
            get
            {
                // The value is passed through unchanged, with no unit conversion or range check.
                double rtValue = AGlobe.GSViewEnvelopeAnalysisGetCenterHeight(m_pViewEnvelopeAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewEnvelopeAnalysisSetCenterHeight(m_pViewEnvelopeAnalysis, value);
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
                // Both area colours are read-only here and can only be changed on the native side.
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSViewEnvelopeAnalysisGetVisibleAreaColor(m_pViewEnvelopeAnalysis));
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
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSViewEnvelopeAnalysisGetHiddenAreaColor(m_pViewEnvelopeAnalysis));
                GC.KeepAlive(this);
                return rtValue;
            }
        }

        /// <summary>
        /// Get Or Set Fill.
        /// </summary>
        public unsafe bool Fill
        {
            get
            {
                // Reads the byte flag, where a native 2 is also true because the test is != 0.
                bool rtValue = (AGlobe.GSViewEnvelopeAnalysisIsFill(m_pViewEnvelopeAnalysis) != 0);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                // Writes the flag as 1 or 0, matching the encoding that the getter reads.
                AGlobe.GSViewEnvelopeAnalysisSetFill(m_pViewEnvelopeAnalysis, (Byte)(value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set LineVisible.
        /// </summary>
        public unsafe bool LineVisible
        {
            get
            {
                bool rtValue = (AGlobe.GSViewEnvelopeAnalysisIsLineVisible(m_pViewEnvelopeAnalysis) != 0);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewEnvelopeAnalysisSetLineVisible(m_pViewEnvelopeAnalysis, (Byte)(value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set CalcVisible.
        /// </summary>
        public unsafe bool CalcVisible
        {
            get
            {
                bool rtValue = (AGlobe.GSViewEnvelopeAnalysisIsCalcVisible(m_pViewEnvelopeAnalysis) != 0);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewEnvelopeAnalysisSetCalcVisible(m_pViewEnvelopeAnalysis, (Byte)(value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set Hori0LineVisible.
        /// </summary>
        public unsafe bool Hori0LineVisible
        {
            get
            {
                bool rtValue = (AGlobe.GSViewEnvelopeAnalysisIsHori0LineVisible(m_pViewEnvelopeAnalysis) != 0);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                // Hori0LineVisible and HoriOLineWidth keep their names exactly as the native
                // functions spell them.
                AGlobe.GSViewEnvelopeAnalysisSetHori0LineVisible(m_pViewEnvelopeAnalysis, (Byte)(value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set LineWidth.
        /// </summary>
        public unsafe float LineWidth
        {
            get
            {
                float rtValue = AGlobe.GSViewEnvelopeAnalysisGetLineWidth(m_pViewEnvelopeAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewEnvelopeAnalysisSetLineWidth(m_pViewEnvelopeAnalysis, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set HoriOLineWidth.
        /// </summary>
        public unsafe float HoriOLineWidth
        {
            get
            {
                float rtValue = AGlobe.GSViewEnvelopeAnalysisGetHoriOLineWidth(m_pViewEnvelopeAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewEnvelopeAnalysisSetHoriOLineWidth(m_pViewEnvelopeAnalysis, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set SampleNum.
        /// </summary>
        public unsafe int SampleNum
        {
            get
            {
                // The sample count goes through as a plain int with no validation of negative or
                // zero values.
                int rtValue = AGlobe.GSViewEnvelopeAnalysisGetSampleNum(m_pViewEnvelopeAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewEnvelopeAnalysisSetSampleNum(m_pViewEnvelopeAnalysis, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Remove Analyze By Index.
        /// </summary>
        /// <param name="nIndex">[in] Index.</param>
        public unsafe void RemoveAnalyzeByIndex(int nIndex)
        {
            // The index is forwarded without a bounds check against GetAnalyzeCount, so any range
            // rule is the native call's.
            AGlobe.GSViewEnvelopeAnalysisRemoveAnalyzeByIndex(m_pViewEnvelopeAnalysis, nIndex);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Get Analyze Count.
        /// </summary>
        public unsafe int GetAnalyzeCount()
        {
            NativeCore.GSViewEnvelopeAnalysis* pRawObj = m_pViewEnvelopeAnalysis;
            // A wrapper built without a native object reports zero analyses instead of making the
            // native call.
            if( pRawObj == null) {
                return 0;
            }
            int rtValue = AGlobe.GSViewEnvelopeAnalysisGetAnalyzeCount(pRawObj);
            GC.KeepAlive(this);
            return rtValue;
        }

    }
}
