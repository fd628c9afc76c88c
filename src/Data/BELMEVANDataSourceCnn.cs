/*
 * Wraps a pointer to a native data source connection object and tracks whether this wrapper owns
 * it. Owned objects are placed in 312 raw bytes from Module1.@new, then set up by Module1.afxa.
 * The copying constructors also pass the new object and a source pointer to Module1.afwz.
 * m_bDisposable records ownership. Dispose() refuses to free a borrowed pointer and throws. The
 * finalizer frees only owned objects, and both paths clear the field. Type reads and writes the
 * first int of the native object directly.
 */
using System;
using System.Text;
using System.ComponentModel;

namespace ZalveTia.Data
{
    public class BELMEVANDataSourceCnn : IDisposable
    {
        #region Member Variables
        /// <summary>
        /// Native connection object. It is null when the wrapper is empty or disposed, or when a
        /// null source was copied. Type reads it directly as an int at offset zero.
        /// </summary>
        private protected unsafe NativeCore.GSDataSourceCnn* m_pDataSourceCnn;
        /// <summary>
        /// True when this wrapper allocated the native object and must free it. False when it
        /// borrows a pointer owned elsewhere. The flag decides whether Dispose() throws and whether
        /// DisposeNative frees.
        /// </summary>
        private protected bool					    m_bDisposable;
        #endregion

        #region Properties Management

        /// <summary>
        /// The setter swaps the pointer without freeing the old one and without touching
        /// m_bDisposable. The existing ownership flag then applies to the new pointer.
        /// </summary>
        internal unsafe NativeCore.GSDataSourceCnn* gscHandle
        {
            set
            {
                m_pDataSourceCnn = value;
            }
            get
            {
                return m_pDataSourceCnn;
            }
        }

        #endregion

        #region Ctors & dtor
        /// <summary>
        /// Copying a null wrapper, or one whose pointer is null, gives an empty wrapper rather than
        /// an exception.
        /// </summary>
        public unsafe BELMEVANDataSourceCnn(BELMEVANDataSourceCnn belmevanDataSourceCnn)
		{
			if(belmevanDataSourceCnn != null && belmevanDataSourceCnn.m_pDataSourceCnn != null)
			{
                unsafe
                {
                    bool bCreateOK = false;
                    try
                    {
                        NativeCore.GSDataSourceCnn* pGSDataSourceCnnTmp;
                        unsafe
                        {
                            // The native object lives in 312 raw bytes. The same 312 is passed to
                            // Module1.delete in the finally below and in DisposeNative.
                            NativeCore.GSDataSourceCnn* pMemory = (NativeCore.GSDataSourceCnn*)Module1.@new(312);
                            try
                            {
                                if (pMemory != null)
                                {
                                    // Module1.afxa receives the raw block and its result becomes
                                    // the handle. bCreateOK is set right after, so the inner
                                    // finally keeps the block.
                                    pGSDataSourceCnnTmp = Module1.afxa(pMemory);
                                    bCreateOK = true;
                                }
                                else
                                {
                                    // When allocation yields null, the handle stays null and
                                    // bCreateOK is still set. Nothing is freed, and the wrapper
                                    // ends up with a null handle.
                                    pGSDataSourceCnnTmp = null;
                                    bCreateOK = true;
                                }
                            }
                            finally
                            {
                                // Frees the raw allocation only if the native init throws before
                                // bCreateOK is set.
                                if (!bCreateOK)
                                {
                                    Module1.delete(pMemory, 312);
                                }
                            }
                        }
                        m_pDataSourceCnn = pGSDataSourceCnnTmp;
                        // The source pointer is handed to Module1.afwz together with the new
                        // handle only after that handle is stored in the field.
                        Module1.afwz(pGSDataSourceCnnTmp, belmevanDataSourceCnn.m_pDataSourceCnn);
                        m_bDisposable = true;
                        bCreateOK = true;
                    }
                    finally
                    {
                        if (!bCreateOK)
                        {
                            this.Dispose(true);
                        }
                    }
                }
            }
            else
            {
                // A null source gives a null handle that still counts as owned. Dispose()
                // therefore does not throw, and DisposeNative skips the free.
                m_pDataSourceCnn	= null;
                m_bDisposable		= true;
            }
		}

        /// <summary>
        /// Follows the same allocation path as the copy constructor without the afwz step. The new
        /// native object is owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANDataSourceCnn()
		{
            unsafe
            {
                unsafe
                {
                    bool bCreateOK = false;
                    try
                    {
                        NativeCore.GSDataSourceCnn* pGSDataSourceCnnTmp;
                        unsafe
                        {
                            NativeCore.GSDataSourceCnn* pMemory = (NativeCore.GSDataSourceCnn*)Module1.@new(312);
                            try
                            {
                                if (pMemory != null)
                                {
                                    pGSDataSourceCnnTmp = Module1.afxa(pMemory);
                                    bCreateOK = true;
                                }
                                else
                                {
                                    pGSDataSourceCnnTmp = null;
                                    bCreateOK = true;
                                }
                            }
                            finally
                            {
                                if (!bCreateOK)
                                {
                                    Module1.delete(pMemory, 312);
                                }
                            }
                        }
                        m_pDataSourceCnn = pGSDataSourceCnnTmp;
                        m_bDisposable = true;
                        bCreateOK = true;
                    }
                    finally
                    {
                        if (!bCreateOK)
                        {
                            this.Dispose(true);
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Example: GetConnectionInfo passes bClone 0, so that wrapper borrows the data source's
        /// pointer. Any nonzero bClone allocates an owned object and passes it with pDataSourceCnn
        /// to Module1.afwz.
        /// </summary>
        internal unsafe BELMEVANDataSourceCnn(NativeCore.GSDataSourceCnn* pDataSourceCnn, byte bClone)
		{
			if(bClone != 0)
			{
                unsafe
                {
                    bool bCreateOK = false;
                    try
                    {
                        NativeCore.GSDataSourceCnn* pGSDataSourceCnnTmp;
                        unsafe
                        {
                            NativeCore.GSDataSourceCnn* pMemory = (NativeCore.GSDataSourceCnn*)Module1.@new(312);
                            try
                            {
                                if (pMemory != null)
                                {
                                    pGSDataSourceCnnTmp = Module1.afxa(pMemory);
                                    bCreateOK = true;
                                }
                                else
                                {
                                    pGSDataSourceCnnTmp = null;
                                    bCreateOK = true;
                                }
                            }
                            finally
                            {
                                if (!bCreateOK)
                                {
                                    Module1.delete(pMemory, 312);
                                }
                            }
                        }
                        m_pDataSourceCnn = pGSDataSourceCnnTmp;
                        Module1.afwz(pGSDataSourceCnnTmp, pDataSourceCnn);
                        m_bDisposable = true;
                        bCreateOK = true;
                    }
                    finally
                    {
                        if (!bCreateOK)
                        {
                            this.Dispose(true);
                        }
                    }
                }
            }
			else
			{
				// The pointer is borrowed here. m_bDisposable false makes Dispose() throw, and
				// freeing stays with whoever owns pDataSourceCnn.
				m_pDataSourceCnn  = pDataSourceCnn;
				m_bDisposable	  =	false;
			}
		}

        /// <summary>
        /// Explicit disposal of a borrowed pointer is refused with InvalidOperationException. Owned
        /// pointers go on to DisposeNative.
        /// </summary>
        private void DisposeManaged()
        {
            if (!m_bDisposable)
            {
                throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
            }
            this.DisposeNative();
        }

        /// <summary>
        /// For an owned object, Module1.afwy runs before the 312-byte block is released. Borrowed
        /// pointers are only forgotten.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (m_bDisposable)
            {
                NativeCore.GSDataSourceCnn* pGSDataSourceCnn = this.m_pDataSourceCnn;
                if (pGSDataSourceCnn != null)
                {
                    Module1.afwy(pGSDataSourceCnn);
                    Module1.delete(pGSDataSourceCnn, 312);
                }
            }
            // The field is cleared in both cases, so later calls see an empty wrapper. For
            // example, Type then returns Undefined, and a second Dispose finds nothing to free.
            m_pDataSourceCnn = null;
        }

        /// <summary>
        /// If DisposeManaged throws for a borrowed pointer, SuppressFinalize is not reached. The
        /// finalizer later runs DisposeNative, which only clears the field.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The finalizer takes the native-only path, so it never throws for a borrowed pointer.
        /// </summary>
        ~BELMEVANDataSourceCnn()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.DisposeNative();
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// The data source kind is held as an int in the first four bytes of the native object. It
        /// is cast to and from EnumDataSourceType in each direction.
        /// </summary>
        public unsafe ZalveTia.Data.EnumDataSourceType Type
        {
	        get
            {
				unsafe
				{
				    {
					    NativeCore.GSDataSourceCnn* pGSDataSourceCnn = this.m_pDataSourceCnn;
					    if (pGSDataSourceCnn != null)
					    {
						    ZalveTia.Data.EnumDataSourceType enumType = (ZalveTia.Data.EnumDataSourceType)(*(int*)pGSDataSourceCnn);
						    // KeepAlive after the read stops the finalizer from freeing the native
						    // object while it is still being read.
						    GC.KeepAlive(this);
						    return enumType;
						}
						else 
                        {
						    GC.KeepAlive(this);
						    return ZalveTia.Data.EnumDataSourceType.Undefined;
						}
					}
				}
			}

            set
            {
				unsafe
				{
				    {
					    NativeCore.GSDataSourceCnn* pGSDataSourceCnn = this.m_pDataSourceCnn;
					    // On a null handle the assigned value is dropped silently.
					    if (pGSDataSourceCnn != null)
					    {
						    *(int*)(pGSDataSourceCnn) = (int)value;
						}
					}
				}
			}
        }

        public bool ReadOnly
	    {
		    get
		    {
			    return false;
		    }

		    set
		    {
		    }
	    }
        #endregion
    }
}
