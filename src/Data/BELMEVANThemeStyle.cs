using System;
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
    public abstract class BELMEVANThemeStyle : IDisposable
    {
        private protected unsafe NativeCore.GSThemeStyle* m_pThemeStyle;
        private protected bool m_bDisposable;

        internal unsafe NativeCore.GSThemeStyle* gscHandle
        {
            get
            {
                return m_pThemeStyle;
            }
            set
            {
                m_pThemeStyle = value;
            }
        }

        /// <summary>
        /// Wraps a native theme style, without owning it, in the managed class of its kind; an
        /// unknown kind gives null.
        /// </summary>
        internal unsafe static BELMEVANThemeStyle CreateManagedInstance(NativeCore.GSThemeStyle* pThemeStyle)
        {
            if (NativeCore.GSThemeStyle_IsKindOf(pThemeStyle, "GSUniqueThemeStyle") != 0)
                return new BELMEVANUniqueThemeStyle((NativeCore.GSUniqueThemeStyle*)pThemeStyle, false);
            return null;
        }

        public abstract BELMEVANThemeStyle Clone();

        /// <summary>
        /// Frees the native theme style only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void Dispose_clean_up()
        {
            if (m_bDisposable)
                Module1.delete(m_pThemeStyle);

            m_pThemeStyle = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Dispose_clean_up();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
