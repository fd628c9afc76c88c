/*
 * Wraps native datasets and hands out typed wrappers for them. CreateInstance reads the native
 * dataset kind and builds the matching managed subclass around the same pointer. Every wrapper it
 * makes borrows that pointer, so explicit Dispose() throws InvalidOperationException and
 * finalization only clears the field. Members follow one pattern: read m_pDataset and return a
 * default when it is null. Otherwise they call a Module1 routine and then GC.KeepAlive.
 * BELMEVANFeatureDataset adds GetAllFeatures, which returns a BELMEVANFeatures that owns and frees
 * its native array.
 */
using System;
using System.Text;

namespace ZalveTia.Engine
{
    public partial class BELMEVANDataset : IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Native dataset. Subclasses store their typed pointers here after casting them to
        /// GSDataset*.
        /// </summary>
        private protected unsafe NativeCore.GSDataset* m_pDataset;
        /// <summary>
        /// The constructors of both classes here leave this false, which makes these wrappers
        /// borrowers of their pointers.
        /// </summary>
        private protected bool					m_bDisposable;

        #endregion

        #region Properties Management

        /// <summary>
        /// Swapping the pointer does not free the old one.
        /// </summary>
        internal unsafe NativeCore.GSDataset* gscHandle
        {
            set
            {
			    m_pDataset = value;
		    }

            get
            {
		        return m_pDataset;
	        }
        }

        #endregion

        #region Ctors & dtor

        /// <summary>
        /// Empty wrapper whose members return defaults until a pointer is set.
        /// </summary>
        protected unsafe BELMEVANDataset()
        {
            m_pDataset		= null;
            m_bDisposable	= false;
        }

        /// <summary>
        /// Borrows pDataset. Also used as the fallback for dataset kinds that have no class of
        /// their own.
        /// </summary>
        internal unsafe BELMEVANDataset(NativeCore.GSDataset* pDataset)
        {
		    m_pDataset		= pDataset;
		    m_bDisposable	= false;
	    }

        #endregion

        #region Public

        /// <summary>
        /// Entry point for the data source's indexer and GetDatasetAt, always called with bCloned
        /// false.
        /// </summary>
        internal static unsafe Engine.BELMEVANDataset CreateManagedInstance(NativeCore.GSDataset* pGSDataset)
        {
		    return CreateInstance( pGSDataset, false );
	    }

        /// <summary>
        /// Picks the managed class of the native dataset's kind; a null pointer gives null. The
        /// dataset wrappers never own their pointer, whatever bCloned says.
        /// </summary>
        internal static unsafe Engine.BELMEVANDataset CreateInstance(NativeCore.GSDataset* pGSDataset, bool bCloned)
        {
            if (pGSDataset == null)
            {
                return null;
            }
            // Example: a native dataset of kind RasterDataset comes back as a
            // BELMEVANRasterDataset wrapping the same pointer. A kind with no case here gives a
            // plain BELMEVANDataset.
            switch (NativeCore.GSDataset_GetType(pGSDataset))
            {
                case NativeCore.GSDataset.GSEDatasetType.FeatureDataset:
                    return new BELMEVANFeatureDataset((NativeCore.GSFeatureDataset*)pGSDataset);
                case NativeCore.GSDataset.GSEDatasetType.RasterDataset:
                    return new BELMEVANRasterDataset((NativeCore.GSRasterDataset*)pGSDataset);
                case NativeCore.GSDataset.GSEDatasetType.NetworkDataset:
                    return new BELMEVANNetworkDataset((NativeCore.GSNetworkDataset*)pGSDataset);
                default:
                    return new BELMEVANDataset(pGSDataset);
            }
        }

        /// <summary>
        /// Borrowed datasets reject explicit disposal with InvalidOperationException. The finalizer
        /// path still clears the pointer.
        /// </summary>
        private void DisposeManaged()
        {
            if (!m_bDisposable)
            {
                throw new InvalidOperationException(Data.InternationalResources.GetString(Data.InternationalResources.CannotDispose));
            }
            this.DisposeNative();
        }

        /// <summary>
        /// Frees the native dataset only when this wrapper owns it; the pointer is cleared either
        /// way.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (m_bDisposable && m_pDataset != null)
            {
                Module1.delete(m_pDataset);
            }
            m_pDataset = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~BELMEVANDataset()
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
        /// Each call returns a new non-owning BELMEVANDataSource, so results are not reference-equal and
        /// must not be disposed explicitly.
        /// </summary>
        public unsafe BELMEVANDataSource DataSource
        {
            get
            { 
                unsafe
                {
                    {
                        NativeCore.GSDataset* pGSDataset = this.m_pDataset;
                        // Module1.afvx is called twice: once for the null test and once for the
                        // pointer that gets wrapped.
                        if (((pGSDataset != null) && (Module1.afvx(pGSDataset) != null)))
                        {
                            BELMEVANDataSource dataSource = new BELMEVANDataSource(Module1.afvx(this.m_pDataset));
                            GC.KeepAlive(this);
                            return dataSource;
                        }
                        else
                        {
                            GC.KeepAlive(this);
                            return null;
                        }
                    }
                }
            }
        }

	
        /// <summary>
        /// A nonzero result from Module1.afvw means open. False also covers a null dataset.
        /// </summary>
        public unsafe bool IsOpened
        {
		    get
            {
				unsafe
				{
				    {
					    NativeCore.GSDataset* pGSDataset = this.m_pDataset;
					    if (pGSDataset != null)
					    {
						    bool bIsOpened = Module1.afvw(pGSDataset) != 0;
						    GC.KeepAlive(this);
						    return bIsOpened;
						}
						else 
                        {
						    GC.KeepAlive(this);
							return false;
						}
					}
				}
			}
        }

        /// <summary>
        /// Read through Module1.afvv and written through Module1.afvu with 1 or 0. Writes to a null
        /// dataset are dropped.
        /// </summary>
        public unsafe bool IsCloseSaved
        {
		    get
            {
				unsafe
				{
				    {
					    NativeCore.GSDataset* pGSDataset = this.m_pDataset;
					    if (pGSDataset != null)
					    {
						    bool bSaved = Module1.afvv(pGSDataset) != 0;
						    GC.KeepAlive(this);
						    return bSaved;
						}
                        else 
                        {
						    GC.KeepAlive(this);
						    return false;
						}
					}
				}
			}

            set
            {
				unsafe
				{
				    {
					    NativeCore.GSDataset* pGSDataset = this.m_pDataset;
					    if (pGSDataset != null)
					    {
						    Module1.afvu(pGSDataset, (byte)(value ? 1 : 0));
						}
					}
				}
				GC.KeepAlive(this);
			}
        }
        #endregion

        /// <summary>
        /// As the other members, this method keeps the wrapper alive through its native call.
        /// </summary>
        public unsafe void ClearKMZAppendFiles()
        {
            unsafe
            {
                {
                    NativeCore.GSDataset* pGSDataset = this.m_pDataset;
                    if (pGSDataset != null)
                    {
                        Module1.afvs(pGSDataset);
                    }
                }
            }
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANFeatureDataset : BELMEVANDataset
    {
        #region Ctor & dtor...

        /// <summary>
        /// If the body throws before succeeded is set, the finally hands off to the base
        /// Dispose(true).
        /// </summary>
        protected unsafe BELMEVANFeatureDataset()
		{
            bool succeeded = false;
			try
			{	
				m_pDataset		= null;
				m_bDisposable	= false;
                succeeded = true;
			}
			finally 
			{
                if (!succeeded)
                {
                    base.Dispose(true);
                }
			}
		}
         
        /// <summary>
        /// Stores the feature dataset pointer as its base GSDataset* and borrows it like every
        /// other dataset wrapper.
        /// </summary>
        internal unsafe BELMEVANFeatureDataset(NativeCore.GSFeatureDataset* pFeatureDataset)
		{
            bool succeeded = false;
			try
			{	
				m_pDataset		= (NativeCore.GSDataset*)pFeatureDataset;
				m_bDisposable	= false;
                succeeded = true;
			}
			finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
			    
			}
		}
        #endregion
        #region Public...

        /// <summary>
        /// Shorthand for GetAllFeatures(false).
        /// </summary>
        public Data.BELMEVANFeatures GetAllFeatures()
        {
            return GetAllFeatures(false);
        }

        /// <summary>
        /// Returns every feature of the dataset in a new array; with bCloned the features are
        /// copies.
        /// </summary>
        public unsafe Data.BELMEVANFeatures GetAllFeatures(bool bCloned)
        {
            NativeCore.GSDataset* pGSDataset = this.m_pDataset;
            if (pGSDataset != null)
            {
                // The returned BELMEVANFeatures owns the native array and frees it on Dispose or
                // finalization. bCloned is passed to the native call as 1 or 0.
                Data.BELMEVANFeatures features = new Data.BELMEVANFeatures(NativeCore.GSFeatureDataset_GetAllFeatures((NativeCore.GSFeatureDataset*)pGSDataset, (byte)(bCloned ? 1 : 0)));
                GC.KeepAlive(this);
                return features;
            }
            GC.KeepAlive(this);
            return null;
        }

        #endregion
    }
}
