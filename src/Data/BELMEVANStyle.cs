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
        /// Points to the native style shared by derived style wrappers. Subclasses reach it through
        /// gscHandle.
        /// </summary>
        private protected unsafe NativeCore.GSStyle* m_pStyle;
        private protected bool m_bDisposable;

        #region profile members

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

        internal unsafe static BELMEVANStyle CreateManagedInstance(NativeCore.GSStyle* pStyle)
        {
            // The false argument makes the returned wrapper non-owning, so disposing it never
            // frees pStyle.
            return BELMEVANStyle.CreateInstance(pStyle, false);
        }

        public unsafe BELMEVANStyle()
        {
            this.m_pStyle = null;
            // A style built this way has no native object and owns nothing until a subclass
            // assigns a handle.
            this.m_bDisposable = false;
        }

        private void MakeSureCanDispose()
        {
            // There is no ownership check here, so explicit disposal always reaches the cleanup
            // step.
            Dispose_clean_up();
        }


        #endregion


        #region methods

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

        public abstract BELMEVANStyle Clone();
        
        #endregion

        #region dispose

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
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
