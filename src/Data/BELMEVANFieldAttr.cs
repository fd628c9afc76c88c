/*
 * Wraps a native field attribute pointer and exposes its default value as a managed string.
 * Disposal follows an ownership flag: Dispose() throws for a wrapper that does not own the
 * pointer. The finalizer, or Dispose() on an owning wrapper, frees the pointer through
 * Module1.delete and clears the field.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ZalveTia.Data
{
    /// <summary>
    /// 字段属性定义类
    /// </summary>
    public partial class BELMEVANFieldAttr : IDisposable
    {
        /// <summary>
        /// Native attribute read by DefaultValue, and null after cleanup.
        /// </summary>
        private protected unsafe NativeCore.GSFieldAttr* m_pFieldAttr;
        private protected bool m_bDisposable;

        #region profile members

        internal unsafe NativeCore.GSFieldAttr* gscHandle
        {
            get
            {
                return m_pFieldAttr;
            }
            set
            {
                m_pFieldAttr = value;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException before any cleanup when the pointer is borrowed, so it
        /// is left intact.
        /// </summary>
        private void MakeSureCanDispose()
        {
            if (!m_bDisposable) throw new System.InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));

            Dispose_clean_up();
        }

        /// <summary>
        /// Frees the native field attribute only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void Dispose_clean_up()
        {
            // The null test means repeated cleanup deletes nothing.
            if (m_bDisposable && m_pFieldAttr != null)
            {
                Module1.delete(m_pFieldAttr);
            }
            m_pFieldAttr = null;
        }

        /// <summary>
        /// Converted by BELMEVANConverter.ToString from Module1.agbm, and an empty string when
        /// detached.
        /// </summary>
        public unsafe string DefaultValue
        {
            get
            {
                NativeCore.GSFieldAttr* pFieldAttr = m_pFieldAttr;
                if (pFieldAttr == null) return "";

                string strResult = BELMEVANConverter.ToString(Module1.agbm(pFieldAttr));

                GC.KeepAlive(this);
                return strResult;
            }
        }

        #endregion


        #region dispose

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

        /// <summary>
        /// Runs only if Dispose() did not reach GC.SuppressFinalize. It passes false, so a
        /// borrowing wrapper is cleared without throwing.
        /// </summary>
        ~BELMEVANFieldAttr()
        {
            Dispose(false);
        }

        #endregion

    }
}
