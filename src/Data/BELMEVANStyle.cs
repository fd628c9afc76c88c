/*
 * Abstract managed base for native style objects. It holds the native pointer and its ownership
 * flag, builds the matching derived wrapper for a native style, copies between styles and handles
 * disposal. CreateInstance tests the native kind against a fixed list of type names and returns
 * the first matching wrapper class, or null when none matches. Derived classes provide Clone.
 * Disposal here never throws and deletes the native style only when the wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ZalveTia.Data
{
    public abstract partial class BELMEVANStyle : IDisposable
    {
        /// <summary>
        /// Native style shared with derived wrappers. It is null for a default-constructed instance
        /// and after disposal.
        /// </summary>
        private protected unsafe NativeCore.GSStyle* m_pStyle;
        /// <summary>
        /// Decides whether disposal deletes m_pStyle.
        /// </summary>
        private protected bool m_bDisposable;

        #region profile members

        /// <summary>
        /// Gives the assembly the raw pointer. Assigning it leaves m_bDisposable unchanged and does
        /// not free the previous pointer.
        /// </summary>
        internal unsafe NativeCore.GSStyle* gscHandle
        {
            get
            {
                return m_pStyle;
            }
            set
            {
                m_pStyle = value;
            }
        }

        /// <summary>
        /// Passes false, so the result is a borrowing wrapper: the native style is neither cloned
        /// nor later freed by it.
        /// </summary>
        internal unsafe static BELMEVANStyle CreateManagedInstance(NativeCore.GSStyle* pStyle)
        {
            return BELMEVANStyle.CreateInstance(pStyle, false);
        }

        /// <summary>
        /// Wraps pStyle in the managed class of its native kind, most derived kind first. With
        /// bCloned the wrapper owns a native copy; otherwise it borrows pStyle.
        /// </summary>
        internal unsafe static BELMEVANStyle CreateInstance(NativeCore.GSStyle* pStyle, bool bCloned)
        {
            // Each test returns at its first match, so a name must come before any broader name
            // that would also match it. For example, GSSimplePolygonStyle3D is checked before
            // GSPolygonStyle3D, and GSStyle3D comes last.
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSEntityStyle3D") != 0)
                return new BELMEVANEntityStyle3D((NativeCore.GSEntityStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSSimplePolygonStyle3D") != 0)
                return new BELMEVANSimplePolygonStyle3D((NativeCore.GSSimplePolygonStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSPolygonStyle3D") != 0)
                return new BELMEVANPolygonStyle3D((NativeCore.GSPolygonStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSMarkerStyle3D") != 0)
                return new BELMEVANMarkerStyle3D((NativeCore.GSMarkerStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSIconPointStyle3D") != 0)
                return new BELMEVANIconPointStyle3D((NativeCore.GSIconPointStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSSimplePointStyle3D") != 0)
                return new BELMEVANSimplePointStyle3D((NativeCore.GSSimplePointStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSModelPointStyle3D") != 0)
                return new BELMEVANModelPointStyle3D((NativeCore.GSModelPointStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSGeometryPointStyle3D") != 0)
                return new BELMEVANGeometryPointStyle3D((NativeCore.GSGeometryPointStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSPointStyle3D") != 0)
                return new BELMEVANPointStyle3D((NativeCore.GSPointStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSElecLineStyle3D") != 0)
                return new BELMEVANElecLineStyle3D((NativeCore.GSElecLineStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSPipeLineStyle3D") != 0)
                return new BELMEVANPipeLineStyle3D((NativeCore.GSPipeLineStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSSimpleLineStyle3D") != 0)
                return new BELMEVANSimpleLineStyle3D((NativeCore.GSSimpleLineStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSExtendSectionLineStyle3D") != 0)
                return new BELMEVANExtendSectionLineStyle3D((NativeCore.GSExtendSectionLineStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSLineStyle3D") != 0)
                return new BELMEVANLineStyle3D((NativeCore.GSLineStyle3D*)pStyle, bCloned);
            if (NativeCore.GSStyle_IsKindOf(pStyle, "GSStyle3D") != 0)
                return new BELMEVANStyle3D((NativeCore.GSStyle3D*)pStyle, bCloned);
            // No listed kind matched, so callers get null rather than a base wrapper.
            return null;
        }

        /// <summary>
        /// Starts detached and non-owning, so accessors see null until m_pStyle is assigned.
        /// </summary>
        public unsafe BELMEVANStyle()
        {
            this.m_pStyle = null;
            this.m_bDisposable = false;
        }

        /// <summary>
        /// Makes no ownership check, so explicit disposal of a borrowing wrapper just clears the
        /// pointer.
        /// </summary>
        private void MakeSureCanDispose()
        {
            Dispose_clean_up();
        }

        /// <summary>
        /// Frees the native style only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void Dispose_clean_up()
        {
            if (m_bDisposable)
                Module1.delete(m_pStyle);

            m_pStyle = null;
        }


        #endregion


        #region methods

        /// <summary>
        /// Passes the other style's pointer first and this one's second to Module1.aiyu. It returns
        /// early when this wrapper is detached or style is null, and makes no call when style is
        /// detached.
        /// </summary>
        public unsafe void Copy(BELMEVANStyle style)
        {
            NativeCore.GSStyle* pThis = m_pStyle;
            if (pThis == null || style == null) return;

            NativeCore.GSStyle* pOther = style.m_pStyle;
            if (pOther != null)
                Module1.aiyu(pOther, pThis);

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Each concrete style supplies its own copy.
        /// </summary>
        public abstract BELMEVANStyle Clone();
        
        #endregion

        #region dispose

        /// <summary>
        /// Both branches reach Dispose_clean_up, so the ownership flag alone controls whether the
        /// native style is deleted.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                MakeSureCanDispose();
            }
            else
            {
                Dispose_clean_up();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
