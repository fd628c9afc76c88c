/*
 * Wraps a native UV move parameter block and exposes its mesh ID. The wrapper either borrows the
 * caller's pointer or owns a 16-byte copy of the block. Ownership decides whether disposal frees
 * the block, and Dispose() throws for a borrowing wrapper.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ZalveTia.Data
{
    public class BELMEVANMeshUVMoveParam : IDisposable
    {
        /// <summary>
        /// Points either into the caller's memory or at this wrapper's own 16-byte allocation.
        /// </summary>
        private protected unsafe NativeCore.GSSMeshUVMoveParam* m_pSimpleMeshUVMoveParam;
        private protected bool m_bDisposable;

        #region profile members

        internal unsafe NativeCore.GSSMeshUVMoveParam* gscHandle
        {
            get
            {
                return m_pSimpleMeshUVMoveParam;
            }
            set
            {
                m_pSimpleMeshUVMoveParam = value;
            }
        }

        /// <summary>
        /// A nonzero bClone makes the wrapper own a 16-byte copy of pParam; otherwise it borrows
        /// pParam.
        /// </summary>
        internal unsafe BELMEVANMeshUVMoveParam(NativeCore.GSSMeshUVMoveParam* pParam, byte bClone)
        {
            if (bClone > 0)
            {
                // Copies the whole struct by value, so later writes through MeshID do not reach
                // pParam.
                m_pSimpleMeshUVMoveParam = (NativeCore.GSSMeshUVMoveParam*)Module1.@new(16);
                *m_pSimpleMeshUVMoveParam = *pParam;
            }
            else
                m_pSimpleMeshUVMoveParam = pParam;
            // The ownership flag matches the branch taken above, so only memory allocated here is
            // deleted.
            m_bDisposable = bClone > 0;
        }

        private void MakeSureCanDispose()
        {
            if (!m_bDisposable) throw new System.InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));

            Dispose_clean_up();
        }

        unsafe private void Dispose_clean_up()
        {
            // The 16 passed to delete matches the @new(16) allocation in the constructor.
            if (m_bDisposable)
                Module1.delete(m_pSimpleMeshUVMoveParam,16);

            m_pSimpleMeshUVMoveParam = null;
        }

        /// <summary>
        /// Reads and writes m_nMeshID directly in native memory. It is -1 when detached, and writes
        /// are dropped then.
        /// </summary>
        public unsafe int MeshID
        {
            get
            {
                NativeCore.GSSMeshUVMoveParam* pSimpleMeshUVMoveParam = m_pSimpleMeshUVMoveParam;
                if (pSimpleMeshUVMoveParam == null) return -1;
                return pSimpleMeshUVMoveParam->m_nMeshID; 
            }
            set
            {
                NativeCore.GSSMeshUVMoveParam* pSimpleMeshUVMoveParam = m_pSimpleMeshUVMoveParam;
                if (pSimpleMeshUVMoveParam != null)
                    pSimpleMeshUVMoveParam->m_nMeshID = value;
            }
        }


        #endregion

        #region dispose

        /// <summary>
        /// true enforces ownership before cleanup; false frees only owned memory.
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
