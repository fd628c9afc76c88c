/*
 * Wraps a native pipe joint parameter pointer. Managed code can read and set whether radii differ,
 * the extent and the joint radius, and can read three field names. Every accessor null-checks a
 * local copy of the pointer, calls one Module1 function and keeps the wrapper alive across the
 * call. Explicit disposal never throws: a borrowing wrapper just drops its pointer, and an owning
 * wrapper deletes it first.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ZalveTia.Data
{
    public partial class BELMEVANPipeJointParam: IDisposable
    {
        /// <summary>
        /// Native joint parameters used by every accessor, and null after disposal.
        /// </summary>
        private protected unsafe NativeCore.GSPipeJointParam* m_pJointParam;
        /// <summary>
        /// When false, disposal only forgets the pointer.
        /// </summary>
        private protected bool m_bDisposable;

        #region profile members

        /// <summary>
        /// Gives the assembly the raw pointer. The setter neither frees the previous pointer nor
        /// changes m_bDisposable.
        /// </summary>
        internal unsafe NativeCore.GSPipeJointParam* gscHandle
        {
            get
            {
                return m_pJointParam;
            }
            set
            {
                m_pJointParam = value;
            }
        }


        /// <summary>
        /// Makes no ownership check, so Dispose() on a borrowing wrapper simply clears the pointer
        /// without deleting it.
        /// </summary>
        private void MakeSureCanDispose()
        {
            Dispose_clean_up();
        }

        /// <summary>
        /// Frees the native parameters only when this wrapper owns them, then clears the pointer.
        /// </summary>
        private unsafe void Dispose_clean_up()
        {
            if (m_bDisposable)
                Module1.delete(m_pJointParam);
            m_pJointParam = null;
        }



        /// <summary>
        /// Marshaled as one byte: a nonzero result from Module1.aitm reads as true, and
        /// Module1.aitl receives 1 or 0. It reads false when detached.
        /// </summary>
        public unsafe bool IsDiffRadius
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam == null) return false;

                bool bResult = (Module1.aitm(pPipeJointParam) != 0);

                GC.KeepAlive(this);
                return bResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam != null)
                    Module1.aitl(pPipeJointParam, (byte)(value ? 1 : 0));

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.aitk and written through Module1.aitj, and 0 when detached.
        /// </summary>
        public unsafe Single Extent
        {
            get
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam == null) return 0;

                Single fResult = Module1.aitk(pPipeJointParam);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam != null) Module1.aitj(pPipeJointParam, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Read through Module1.aiti and written through Module1.aith, and 0 when detached.
        /// </summary>
        public unsafe Single JointRadius
        {
            get
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam == null) return 0;

                Single fResult = Module1.aiti(pPipeJointParam);

                GC.KeepAlive(this);
                return fResult;
            }
            set
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam != null) Module1.aith(pPipeJointParam, value);

                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// This property and the two field-name properties after it are read-only strings. Each is
        /// converted by BELMEVANConverter.ToString from its own Module1 function and is empty when
        /// detached.
        /// </summary>
        public unsafe string JointRadiusField
        {
            get
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam == null) return "";
                
                string strName = BELMEVANConverter.ToString(Module1.aitf(pPipeJointParam));

                GC.KeepAlive(this);
                return strName;
            }
        }

        public unsafe string ExtentField
        {
            get
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam == null) return ""; 
                
                string strName = BELMEVANConverter.ToString(Module1.aite(pPipeJointParam));

                GC.KeepAlive(this);
                return strName;
            }
        }

        public unsafe string JointPointField
        {
            get
            {
                NativeCore.GSPipeJointParam* pPipeJointParam = m_pJointParam;
                if (pPipeJointParam == null) return ""; 

                string strName = BELMEVANConverter.ToString(Module1.aitd(pPipeJointParam));

                GC.KeepAlive(this);
                return strName;
            }
        }


        #endregion



        #region dispose

        /// <summary>
        /// Both branches end in Dispose_clean_up, because MakeSureCanDispose adds no check here.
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

        /// <summary>
        /// GC.SuppressFinalize is reached after cleanup, since this class's MakeSureCanDispose does
        /// not throw.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
