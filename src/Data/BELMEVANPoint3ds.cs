/*
 * Wraps a native vector of 3D points that is either borrowed from native code or owned as a clone.
 * It offers cloning, removal, clearing and a capacity setter over that vector. Removal and
 * clearing forward to Module1 functions on the same pointer and return the native counts. Owned
 * vectors are torn down by Module1.syq and then a 32-byte delete, from Dispose() or from the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ZalveTia.Data
{
    public partial class BELMEVANPoint3ds : IDisposable
    {
        /// <summary>
        /// Native point vector, null when detached or when cloned from a null source.
        /// </summary>
        private protected unsafe NativeCore.NativePoint3dVector* m_pPoint3ds;
        private protected bool m_bDisposable;

        #region structions

        internal unsafe NativeCore.NativePoint3dVector* gscHandle
        {
            get
            {
                return m_pPoint3ds;
            }
        }

        /// <summary>
        /// Borrowing constructor: this wrapper never frees the vector.
        /// </summary>
        internal unsafe BELMEVANPoint3ds(NativeCore.NativePoint3dVector* pPoint3ds)
        {
            m_pPoint3ds = pPoint3ds;
            m_bDisposable = false;
        }

        /// <summary>
        /// Copies the source's points into a new native vector, which this wrapper owns.
        /// </summary>
        public unsafe BELMEVANPoint3ds(BELMEVANPoint3ds points)
        {
            // A null source gives a null pointer while still marking the wrapper as owner. The
            // null test in cleanup then skips deletion.
            m_pPoint3ds = points == null ? null : NativeCore.NativePoint3dVector_Clone(points.m_pPoint3ds);
            m_bDisposable = true;
        }

        /// <summary>
        /// Makes no ownership check, so explicit disposal of a borrowing wrapper only clears the
        /// pointer.
        /// </summary>
        private void MakeSureCanDispose()
        {
            Dispose_clean_up();
        }

        /// <summary>
        /// Dispose the underlying unmanaged layer corresponding to this clrHandle.
        /// This is called (1) by our Dispose() method, and (2) by our Finalizer
        /// </summary>
        unsafe private void Dispose_clean_up()
        {
            if (m_bDisposable)
            {
                NativeCore.NativePoint3dVector* pPoint3ds = this.m_pPoint3ds;
                if (pPoint3ds != null)
                {
                    // Module1.syq is called on the vector, viewed as NativeVectorBase, before the
                    // 32-byte block itself is deleted.
                    Module1.syq(((NativeLayout.NativeVectorBase*)pPoint3ds));
                    Module1.delete(pPoint3ds, 32);
                }
            }
            m_pPoint3ds = null;
        }


        public unsafe int Capacity
        {
            set
            {
                // The int is widened to UInt64 for Module1.stl.
                Module1.stl(((NativeLayout.NativeVectorBase*)m_pPoint3ds), (UInt64)value);

                GC.KeepAlive(this);
                return;
            }
        }
        #endregion


        #region clone and copy

        public BELMEVANPoint3ds Clone()
        {
            return new BELMEVANPoint3ds(this);
        }

        #endregion

        
        #region methods

        /// <summary>
        /// Asks Module1.unf to remove one element at index. It returns true only if a positive
        /// count comes back, and false when detached.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            NativeCore.NativePoint3dVector* pPoint3ds = this.m_pPoint3ds;
            if (pPoint3ds != null)
            {
                int nRemoved = Module1.unf(pPoint3ds, index, 1);
                GC.KeepAlive(this);
                return nRemoved > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the count Module1.unf reports for index and count, or 0 when detached, so
        /// callers can compare it with the count they asked for.
        /// </summary>
        public unsafe int RemoveRange(int index, int count)
        {
            NativeCore.NativePoint3dVector* pPoint3ds = this.m_pPoint3ds;
            if (pPoint3ds != null)
            {
                int nRemoved = Module1.unf(pPoint3ds, index, count);
                GC.KeepAlive(this);
                return nRemoved;
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Calls Module1.unz on the vector base, then Module1.sxq, and does nothing when detached.
        /// </summary>
        public unsafe void Clear()
        {
            NativeCore.NativePoint3dVector* pPoint3ds = this.m_pPoint3ds;
            if (pPoint3ds != null)
            {
                Module1.unz((NativeLayout.NativeVectorBase*)pPoint3ds);
                Module1.sxq(pPoint3ds);
            }

            GC.KeepAlive(this);
            return;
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
        /// Dispose(false) frees an owned vector that was never disposed explicitly.
        /// </summary>
        ~BELMEVANPoint3ds()
        {
            Dispose(false);
        }

        #endregion
    }
}
