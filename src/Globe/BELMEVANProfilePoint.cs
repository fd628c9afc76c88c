/*
 * Wraps a raw native profile point pointer together with an ownership flag, _bDisposable. Free
 * releases the native memory only when the wrapper owns it, and in every case clears the pointer.
 * A public Dispose on a non-owning wrapper throws InvalidOperationException, whereas the
 * Dispose(false) path only clears the pointer.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    public class BELMEVANProfilePoint : IDisposable
    {
        #region Members

        /// <summary>
        /// Raw GSProfilePoint pointer.
        /// </summary>
        private protected unsafe NativeCore.GSProfilePoint* _profilePoint;

        /// <summary>
        /// Is Disposable.
        /// </summary>
        private protected bool _bDisposable;

        internal unsafe NativeCore.GSProfilePoint* gscHandle
        {
            get
            {
                return _profilePoint;
            }
        }

        #endregion

        #region destructor

        private void DisposeManaged()
        {
            if (_bDisposable == false)
            {
                // Explicit disposal of a borrowed point is treated as an error rather than
                // silently skipped.
                throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
            }

            Free();
        }

        private unsafe void Free()
        {
            if (_bDisposable == true)
            {
                NativeCore.GSProfilePoint* pPoint = _profilePoint;
                if( pPoint != null ) {
                    // The pointer is handed to GSPoint3dFree, and its memory is then released with
                    // AGlobe.delete.
                    AGlobe.GSPoint3dFree((NativeCore.GSPoint3d*)pPoint);
                    
                    AGlobe.delete(pPoint, 32uL);
                }
            }

            // The pointer is cleared even when not owned, so later calls see null.
            _profilePoint = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                Free();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        #endregion
    }
}
