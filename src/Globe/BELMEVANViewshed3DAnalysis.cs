/*
 * Wraps a native 3D viewshed analysis pointer that this class frees on Dispose. Direction, pitch,
 * field-of-view and distance values pass straight through to AGlobe getters and setters, and the
 * area colours are read-only conversions made by BELMEVANConverter. Attach and Detach link or
 * unlink another analysis's native object to this one and return the native result. Dispose(true)
 * deletes the native object through Module1.delete and clears the pointer, so later member calls
 * forward a null pointer.
 */
using System;
using System.Drawing;
using System.Security;
using ZalveTia.Data;
using System.Security.Permissions;

namespace ZalveTia.Globe
{
    public partial class BELMEVANViewshed3DAnalysis : IDisposable
    {

        #region Members
        private protected BELMEVANGlobe m_globe;

        /// <summary>
        /// This pointer is owned: Free deletes it through Module1.delete.
        /// </summary>
        private protected unsafe NativeCore.GSViewshed3DAnalysis* m_pViewshed3DAnalysis;


        internal unsafe NativeCore.GSViewshed3DAnalysis* gscHandle
        {
            get { return m_pViewshed3DAnalysis; }
        }

        /// <summary>
        /// Get Or Set Direction.
        /// </summary>
        public unsafe double Direction
        {
            get
            {
                double rtValue = AGlobe.GSViewshed3DAnalysisGetDirection(m_pViewshed3DAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                // The setter forwards the value without a GC.KeepAlive call after it.
                AGlobe.GSViewshed3DAnalysisSetDirection(m_pViewshed3DAnalysis, value);
            }
        }

        /// <summary>
        /// Get Or Set Pitch.
        /// </summary>
        public unsafe double Pitch
        {
            get
            {
                double rtValue = AGlobe.GSViewshed3DAnalysisGetPitch(m_pViewshed3DAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewshed3DAnalysisSetPitch(m_pViewshed3DAnalysis, value);
            }
        }

        /// <summary>
        /// Get Or Set HorizontalFov.
        /// </summary>
        public unsafe double HorizontalFov
        {
            get
            {
                double rtValue = AGlobe.GSViewshed3DAnalysisGetHorizontalFov(m_pViewshed3DAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                // Field-of-view values are forwarded as given, in whatever unit the native layer
                // uses.
                AGlobe.GSViewshed3DAnalysisSetHorizontalFov(m_pViewshed3DAnalysis, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set VerticalFov.
        /// </summary>
        public unsafe double VerticalFov
        {
            get
            {
                double rtValue = AGlobe.GSViewshed3DAnalysisGetVerticalFov(m_pViewshed3DAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                AGlobe.GSViewshed3DAnalysisSetVerticalFov(m_pViewshed3DAnalysis, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get Or Set Distance.
        /// </summary>
        public unsafe double Distance
        {
            get
            {
                double rtValue = AGlobe.GSViewshed3DAnalysisGetDistance(m_pViewshed3DAnalysis);
                GC.KeepAlive(this);
                return rtValue;
            }
            set
            {
                // Distance is passed through unchanged, and no clamping happens on the managed
                // side.
                AGlobe.GSViewshed3DAnalysisSetDistance(m_pViewshed3DAnalysis, value);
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
                // The visible and hidden colours have getters only, so they cannot be set through
                // this wrapper.
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSViewshed3DAnalysisGetVisibleAreaColor(m_pViewshed3DAnalysis));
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
                Color rtValue = BELMEVANConverter.ToColor(AGlobe.GSViewshed3DAnalysisGetHiddenAreaColor(m_pViewshed3DAnalysis));
                GC.KeepAlive(this);
                return rtValue;
            }
        }

        /// <summary>
        /// Attach ViewShed3DAnalysis.
        /// </summary>
        /// <returns>Bool</returns>
        public unsafe bool AttachViewshed3DAnalysis(BELMEVANViewshed3DAnalysis other)
        {
            bool rtValue;
            // Throws NullReferenceException when other is null, before any native call is made.
            // Links the other analysis's native object to this one and returns the native result
            // unchanged.
            rtValue = AGlobe.GSViewshed3DAnalysisSet(m_pViewshed3DAnalysis, other.m_pViewshed3DAnalysis);
            GC.KeepAlive(this);
            return rtValue;
        }

        /// <summary>
        /// Detach ViewShed3DAnalysis.
        /// </summary>
        /// <returns>Bool.</returns>
        public unsafe bool DetachViewshed3DAnalysis(BELMEVANViewshed3DAnalysis other)
        {
            bool rtValue;
            // Like attach, a null other throws NullReferenceException before the native unset
            // runs; the native result comes back unchanged.
            rtValue = AGlobe.GSViewshed3DAnalysisUnset(m_pViewshed3DAnalysis, other.m_pViewshed3DAnalysis);
            GC.KeepAlive(this);
            return rtValue;

        }

        #endregion

        /// <summary>
        /// Frees the native analysis and clears the pointer.
        /// </summary>
        private unsafe void Free()
        {
            // The delete happens only for a non-null pointer, and the pointer is then cleared, so
            // a second Free does nothing.
            if (m_pViewshed3DAnalysis != null)
            {
                Module1.delete(m_pViewshed3DAnalysis);
            }
            m_pViewshed3DAnalysis = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only disposing == true frees the native analysis, and with false the pointer is left
            // as it is.
            if (disposing)
            {
                Free();
            }
        }

        public void Dispose()
        {
            // Dispose(true) runs first and SuppressFinalize follows, so any finalizer is skipped
            // after explicit disposal.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
