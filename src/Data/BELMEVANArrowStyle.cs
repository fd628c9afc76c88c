/*
 * Wraps a native arrow style pointer so managed code can read and set its colors, shape, sizes,
 * outline, flags, animation timing and visible distance range through Module1 calls. Each accessor
 * copies the pointer into a local and checks it for null. When the pointer is null, getters return
 * a fixed default and setters do nothing; otherwise the accessor calls one Module1 function,
 * converts the result and calls GC.KeepAlive. Ownership is fixed at construction: a cloned wrapper
 * owns its native copy and frees it on disposal. A borrowing wrapper never frees the pointer, and
 * calling Dispose() on it throws.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Windows.Forms;

namespace ZalveTia.Data
{
    public partial class BELMEVANArrowStyle: IDisposable
    {
        /// <summary>
        /// Native arrow style that every accessor works on. It is null after cleanup, which makes
        /// getters return their defaults and setters do nothing.
        /// </summary>
        private protected unsafe NativeCore.GSArrowStyle* m_pArrowStyle;
        /// <summary>
        /// True only when this wrapper made its own native clone. It decides whether cleanup
        /// deletes the pointer and whether Dispose() is allowed.
        /// </summary>
        private protected bool m_bDisposable;

        #region constructions

        /// <summary>
        /// Gives the assembly the raw pointer. The setter replaces it without freeing the old one
        /// and without changing m_bDisposable, so ownership stays as the constructor set it.
        /// </summary>
        internal unsafe NativeCore.GSArrowStyle* gscHandle
        {
            get
            {
                return m_pArrowStyle;
            }
            set
            {
                m_pArrowStyle = value;
            }
        }

        /// <summary>
        /// The copy owns a native copy of the source's arrow style.
        /// </summary>
        public unsafe BELMEVANArrowStyle(BELMEVANArrowStyle style)
        {
            // style must not be null, since its field is read directly. Because this wrapper owns
            // a clone, disposing it never touches the source's native object.
            m_pArrowStyle = NativeCore.GSArrowStyle_Clone(style.m_pArrowStyle);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bCloned the wrapper owns a native copy; otherwise it borrows pArrowStyle.
        /// </summary>
        internal unsafe BELMEVANArrowStyle(NativeCore.GSArrowStyle* pArrowStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // With bCloned false, the caller and this wrapper point at one native object, and this
            // wrapper never deletes it.
            m_pArrowStyle = bCloned ? NativeCore.GSArrowStyle_Clone(pArrowStyle) : pArrowStyle;
            m_bDisposable = bCloned;
        }

        /// <summary>
        /// Frees the native arrow style only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void Dispose_clean_up()
        {
            if (m_bDisposable)
                Module1.delete(m_pArrowStyle);
            // Clearing the pointer makes every later accessor fall back to its null default.
            m_pArrowStyle = null;
        }

        /// <summary>
        /// This is the explicit disposal path. A borrowing wrapper throws InvalidOperationException
        /// with a localized message and keeps its pointer, while an owning wrapper is cleaned up.
        /// </summary>
        private void MakeSureCanDispose()
        {
            if ( !m_bDisposable ) throw new System.InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));

            Dispose_clean_up();
        }

        #endregion


        #region profile members

        /// <summary>
        /// Read-only. The value from Module1.afth goes through BELMEVANConverter.ToColor, and a
        /// null pointer yields Color.White.
        /// </summary>
        public unsafe Color ArrowColor
        {
            get
            {
                // The pointer is copied to a local, so one null check covers the native call that
                // uses it.
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return Color.White;

                Color color = BELMEVANConverter.ToColor(Module1.afth(pGSArrowStyle));

                // Keeps this wrapper reachable until the native call has returned, so the object
                // cannot be collected while its raw pointer is in use. The same step ends every
                // accessor below.
                GC.KeepAlive(this);
                return color;
            }
        }

        /// <summary>
        /// Follows the same read path as ArrowColor but through Module1.aftf, and is also white
        /// when no native object is attached.
        /// </summary>
        public unsafe Color OutlineColor
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return Color.White;

                Color color = BELMEVANConverter.ToColor(Module1.aftf(pGSArrowStyle));

                GC.KeepAlive(this);
                return color;
            }
        }

        /// <summary>
        /// Casts directly between EnumArrowShape and the native Shape type in both directions, so
        /// the two must share numeric values. A null pointer reads as Shape3D and ignores writes.
        /// </summary>
        public unsafe EnumArrowShape ArrowShape
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return EnumArrowShape.Shape3D;

                EnumArrowShape shape = (EnumArrowShape)Module1.aftc(pGSArrowStyle);

                GC.KeepAlive(this);
                return shape;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.aftb(pGSArrowStyle, (NativeCore.GSArrowStyle.Shape)value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afta and written through Module1.afsz. It reads 0 without a native
        /// object and drops writes then, like the other size properties below.
        /// </summary>
        public unsafe Single BodyLen
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afta(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsz(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afsy and written through Module1.afsx. The value passes unchanged
        /// to the native setter.
        /// </summary>
        public unsafe Single BodyWidth
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afsy(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsx(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Uses Module1.afsw to read and Module1.afsv to write, and is 0 when detached.
        /// </summary>
        public unsafe Single HeadLen
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afsw(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsv(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Uses Module1.afsu to read and Module1.afst to write, and is 0 when detached.
        /// </summary>
        public unsafe Single HeadWidth
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afsu(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afst(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Uses Module1.afss to read and Module1.afsr to write, and is 0 when detached.
        /// </summary>
        public unsafe Single ArrowGap
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afss(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsr(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read-only. Any nonzero result of Module1.aftd counts as true, and the getter is marked
        /// to marshal as a one-byte boolean.
        /// </summary>
        public unsafe bool IsPlaying
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return false;

                bool bResult = Module1.aftd(pGSArrowStyle) != 0;

                GC.KeepAlive(this);
                return bResult;
            }
        }

        /// <summary>
        /// Read through Module1.afrv and written through Module1.afru, and is 0 when detached.
        /// </summary>
        public unsafe Single OutlineWidth
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afrv(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afru(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Reads through Module1.afry and falls back to Solid when detached. The setter shares
        /// Module1.afrx with OutlinePattern.
        /// </summary>
        public unsafe EnumLineType OutlineType
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return EnumLineType.Solid;

                EnumLineType type = (EnumLineType)Module1.afry(pGSArrowStyle);

                GC.KeepAlive(this);
                return type;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                // Sends 0xffff as the pattern argument together with the type. Each of the two
                // setters passes both arguments to Module1.afrx, so the order in which OutlineType
                // and OutlinePattern are set decides which fixed value reaches the native call
                // last.
                if ( pGSArrowStyle != null ) Module1.afrx(pGSArrowStyle, (NativeCore.GSELineType)value, 0xffff);

                GC.KeepAlive(this);
                return;
            }
        }
        
        /// <summary>
        /// A 16-bit pattern read through Module1.afrw. Detached wrappers report 0xffff, the same
        /// value the OutlineType setter sends.
        /// </summary>
        public unsafe UInt16 OutlinePattern
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0xffff;

                UInt16 pattern = Module1.afrw(pGSArrowStyle);

                GC.KeepAlive(this);
                return pattern;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                // Writes the pattern together with a fixed line type value of 5.
                if ( pGSArrowStyle != null ) Module1.afrx(pGSArrowStyle, (NativeCore.GSELineType)5, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// This flag and the flags below marshal as one byte. Getters treat any nonzero native
        /// result as true, setters pass exactly 1 or 0, and each reads false when detached.
        /// </summary>
        public unsafe bool UsingDepthTest
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return false;

                bool bResult = Module1.afsk(pGSArrowStyle) != 0;

                GC.KeepAlive(this);
                return bResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsj(pGSArrowStyle, (byte)(value ? 1 : 0));

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afsi and written through Module1.afsh.
        /// </summary>
        public unsafe bool UsingPixelLen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return false;

                bool bResult = (Module1.afsi(pGSArrowStyle) != 0);

                GC.KeepAlive(this);
                return bResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsh(pGSArrowStyle, (byte)(value ? 1 : 0));

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afsg and written through Module1.afsf.
        /// </summary>
        public unsafe bool IsNegtiveDir
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return false;

                bool bResult = (Module1.afsg(pGSArrowStyle) != 0);

                GC.KeepAlive(this);
                return bResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsf(pGSArrowStyle, (byte)(value ? 1 : 0));

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afse and written through Module1.afsd.
        /// </summary>
        public unsafe bool OutlineVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return false;

                bool bResult = Module1.afse(pGSArrowStyle) != 0;

                GC.KeepAlive(this);
                return bResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsd(pGSArrowStyle, (byte)(value ? 1 : 0));

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afsc and written through Module1.afsb.
        /// </summary>
        public unsafe bool IsAlongCenter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return false;

                bool bResult = (Module1.afsc(pGSArrowStyle) != 0);

                GC.KeepAlive(this);
                return bResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsb(pGSArrowStyle, (byte)(value ? 1 : 0));

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read-only name converted by BELMEVANConverter.ToString from Module1.afsa, and an empty
        /// string when detached.
        /// </summary>
        public unsafe string DirField
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return "";

                string strName = BELMEVANConverter.ToString(Module1.afsa(pGSArrowStyle));

                GC.KeepAlive(this);
                return strName;
            }
        }

        /// <summary>
        /// Integer read through Module1.afrt and written through Module1.afrq, and 0 when detached.
        /// </summary>
        public unsafe int TimerInterval
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                int nResult = Module1.afrt(pGSArrowStyle);

                GC.KeepAlive(this);
                return nResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afrq(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afsq and written through Module1.afsp, and 0 when detached.
        /// </summary>
        public unsafe Single Speed
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return 0;

                Single fResult = Module1.afsq(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsp(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Detached wrappers report -1 here and for MaxVisibleDistance, unlike the 0 default of the
        /// other float properties.
        /// </summary>
        public unsafe Single MinVisibleDistance
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return -1;

                Single fResult = Module1.afso(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsn(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.afsm and written through Module1.afsl.
        /// </summary>
        public unsafe Single MaxVisibleDistance
        {
            get
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle == null ) return -1;

                Single fResult = Module1.afsm(pGSArrowStyle);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
                if ( pGSArrowStyle != null ) Module1.afsl(pGSArrowStyle, value);

                GC.KeepAlive(this);
                return;
            }
        }


        #endregion


        #region methods

        /// <summary>
        /// Calls Module1.afrs on the native style and has no effect when detached. IsPlaying reads
        /// its state through a separate native call.
        /// </summary>
        public unsafe void Play()
        {
            NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
            if ( pGSArrowStyle != null ) Module1.afrs(pGSArrowStyle);

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Calls Module1.afrr and has no effect when detached.
        /// </summary>
        public unsafe void Stop()
        {
            NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
            if ( pGSArrowStyle != null ) Module1.afrr(pGSArrowStyle);

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Passes this wrapper's pointer first and the source's second to Module1.afti. Nothing
        /// happens when style or either pointer is null, and the ownership flags of both wrappers
        /// stay as they were.
        /// </summary>
        public unsafe void Copy(BELMEVANArrowStyle style)
        {
            NativeCore.GSArrowStyle* pSourceStyle;
            NativeCore.GSArrowStyle* pGSArrowStyle = m_pArrowStyle;
            if (pGSArrowStyle != null && style != null)
            {
                pSourceStyle = style.m_pArrowStyle;
                if (pSourceStyle != null)
                    Module1.afti(pGSArrowStyle, pSourceStyle);
            }

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Goes through the copy constructor, so the result owns a separate native clone. It can be
        /// disposed even when this wrapper only borrows its pointer.
        /// </summary>
        public BELMEVANArrowStyle Clone()
        {
            return new BELMEVANArrowStyle(this);
        }

        #endregion
        
        #region dispose

        /// <summary>
        /// disposing=true is the Dispose() path and enforces ownership through MakeSureCanDispose.
        /// false skips that check and lets Dispose_clean_up free only an owned pointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ( disposing )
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
            // If MakeSureCanDispose throws here, GC.SuppressFinalize is never reached.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion


    }
}
