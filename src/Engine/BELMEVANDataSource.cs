/*
 * Wraps a native data source that holds datasets and reaches it through Module1 routines on the
 * m_pDataSource pointer. Both constructors leave m_bDisposable false, so as built here the wrapper
 * borrows the pointer. An explicit Dispose() then throws InvalidOperationException, and the
 * finalizer only clears the field. The indexer and GetDatasetAt return new non-owning dataset
 * wrappers chosen by BELMEVANDataset.CreateManagedInstance. GetConnectionInfo likewise returns a
 * borrowing BELMEVANDataSourceCnn. Import progress reaches subscribers through a delegate field
 * that the event accessors combine and OnImportDatasetProgress invokes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace ZalveTia.Engine
{
    public partial class BELMEVANDataSource : IDisposable
    {
        #region Member Variables
        /// <summary>
        /// Native data source. It is null for an empty or disposed wrapper, and then every member
        /// returns its default.
        /// </summary>
        private protected unsafe NativeCore.GSDataSource* m_pDataSource;
        /// <summary>
        /// Decides whether DisposeNative frees the native object and whether Dispose() is allowed
        /// at all.
        /// </summary>
        private protected bool					m_bDisposable;
        #endregion

        #region Events & delegates management
        /// <summary>
        /// Backing delegate for ImportDatasetProgressEvent, null while nobody subscribes.
        /// </summary>
        protected ImportDatasetProgressEventHandler m_ImportDatasetProgressEvent;
        #endregion

        #region Properties Management

        /// <summary>
        /// Replacing the pointer does not free the previous one or change m_bDisposable.
        /// </summary>
        internal unsafe NativeCore.GSDataSource* gscHandle
        {
            set
            {
                m_pDataSource = value;
            }

            get
            {
                return m_pDataSource;
            }
        }

        #endregion

        #region Ctors & dtor

        /// <summary>
        /// Starts empty, and members return defaults until gscHandle is set.
        /// </summary>
        protected unsafe BELMEVANDataSource()
        {
            m_bDisposable = false;
            m_pDataSource = null;
        }

        /// <summary>
        /// Borrows pDataSource. BELMEVANDataset.DataSource makes one of these per call.
        /// </summary>
        internal unsafe BELMEVANDataSource(NativeCore.GSDataSource* pDataSource)
        {
            m_pDataSource = pDataSource;
            m_bDisposable = false;
        }

        /// <summary>
        /// Throws for a borrowed pointer. Because SuppressFinalize in Dispose() is then skipped,
        /// the finalizer still runs and just clears the pointer.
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
        /// Frees the native data source only when this wrapper owns it; the pointer is cleared
        /// either way.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (m_bDisposable && m_pDataSource != null)
            {
                Module1.delete(m_pDataSource);
            }
            m_pDataSource = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~BELMEVANDataSource()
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

        #region Public
        #region Indexer for Dataset
        /// <summary>
        /// index goes to Module1.afwu as given, and a null native result becomes null through
        /// CreateManagedInstance. Each access makes a new wrapper, so two reads of the same index
        /// are not reference-equal.
        /// </summary>
        public unsafe Engine.BELMEVANDataset this[int index]
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
                        if (pGSDataSource != null)
                        {
                            Engine.BELMEVANDataset dataset = Engine.BELMEVANDataset.CreateManagedInstance(
                                Module1.afwu(pGSDataSource, index));
                            GC.KeepAlive(this);
                            return dataset;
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
        #endregion
        #endregion
	
        #region Properties
    
        /// <summary>
        /// Returns Module1.afwt's count, or 0 when there is no native data source.
        /// </summary>
        public unsafe int DatasetCount
        {
	        get
            {
				unsafe
				{
				    {
					    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
					    if (pGSDataSource != null)
					    {
						    int datasetCount = Module1.afwt(pGSDataSource);
						    GC.KeepAlive(this);
						    return datasetCount;
						}
						else 
                        {
						    GC.KeepAlive(this);
							return 0;
						}
					}
				}
                
			}
        }

        /// <summary>
        /// A nonzero byte from Module1.afwq means true. The setter passes 1 or 0 to Module1.afwp,
        /// and the value is dropped on a null pointer.
        /// </summary>
        public unsafe bool IsCloseSaved
        {
		    get
            {
				unsafe
				{
				    {
					    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
					    if (pGSDataSource != null)
					    {
						    bool bSaved = Module1.afwq(pGSDataSource) != 0;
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
					    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
					    if (pGSDataSource != null)
					    {
						    Module1.afwp(pGSDataSource, (byte)(value ? 1 : 0));
						}
					}
				}
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// Uses the same byte convention as IsCloseSaved, through Module1.afwo and Module1.afwn.
        /// </summary>
        public unsafe bool ReadOnly
        {
		    get
            {
				unsafe
				{
				    {
					    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
					    if (pGSDataSource != null)
					    {
						    bool bReadonly = Module1.afwo(pGSDataSource) != 0;
						    GC.KeepAlive(this);
						    return bReadonly;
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
					    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
					    if (pGSDataSource != null)
					    {
						    Module1.afwn(pGSDataSource, (byte)(value ? 1 : 0));
						}
					}
				}
				GC.KeepAlive(this);
			}
        }

        #endregion

        #region Public

        /// <summary>
        /// bClone 0 makes the returned wrapper borrow the pointer from Module1.afwh. Calling
        /// Dispose() on it throws, and it never frees that native object.
        /// </summary>
        public unsafe ZalveTia.Data.BELMEVANDataSourceCnn GetConnectionInfo()
        {
			unsafe
			{
			    {
				    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
				    if (pGSDataSource != null)
				    {
                        ZalveTia.Data.BELMEVANDataSourceCnn dataSourceCnn = new ZalveTia.Data.BELMEVANDataSourceCnn(Module1.afwh(pGSDataSource), 0);
						GC.KeepAlive(this);
						return dataSourceCnn;
					}
                    else 
                    {
					    GC.KeepAlive(this);
					    return null;
					}
				}
			}
		}

        /// <summary>
        /// Works like the indexer through the same native call. A new non-owning wrapper is made
        /// per call, and null is returned with no native data source.
        /// </summary>
        public unsafe BELMEVANDataset GetDatasetAt(int nIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
                    if (pGSDataSource != null)
                    {
                        Engine.BELMEVANDataset dataset = BELMEVANDataset.CreateManagedInstance(
                            Module1.afwu(pGSDataSource, nIndex));
                        GC.KeepAlive(this);
                        return dataset;
                    }
                    else
                    {
                        GC.KeepAlive(this);
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// The dataset's handle is read directly, so a null dataset throws NullReferenceException
        /// whenever a native data source is held.
        /// </summary>
        public unsafe void AddDataset(BELMEVANDataset	dataset)
        {
			if(m_pDataSource != null)
			{
			    Module1.afwg(m_pDataSource, dataset.gscHandle);
			}
			GC.KeepAlive(this);
		}

        /// <summary>
        /// Has the same precondition as AddDataset. The dataset is passed to Module1.afwf by its
        /// handle.
        /// </summary>
        public unsafe void RemoveDataset(BELMEVANDataset	dataset)
        {
			if(m_pDataSource != null)
			{
			    Module1.afwf(m_pDataSource, dataset.gscHandle);
			}
			GC.KeepAlive(this);
		}

        /// <summary>
        /// nIndex goes to Module1.afwe as given. With no native data source, nothing happens.
        /// </summary>
        public unsafe void RemoveDatasetAt(int	nIndex)
        {
	        unsafe
	        {
		    {
			    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
			    if (pGSDataSource != null)
			    {
                    Module1.afwe(pGSDataSource, nIndex);
			    }
			}
		}
		GC.KeepAlive(this);
		}

        public unsafe void RemoveAllDatasets()
        {
	        unsafe
	        {
		    {
			    NativeCore.GSDataSource* pGSDataSource = this.m_pDataSource;
			    if (pGSDataSource != null)
			    {
			        Module1.afwb(pGSDataSource);
			    }
			}
		}
		GC.KeepAlive(this);
		}

        /// <summary>
        /// Returns 0 when there is no native data source, otherwise the value from Module1.afvy.
        /// </summary>
        public unsafe int GetLastErrorCode()
        {
            unsafe
            {
                NativeCore.GSDataSource* pDataSource;
                if ((pDataSource = this.m_pDataSource) == null)
                {
                    GC.KeepAlive(this);
                    return 0;
                }
                int nErrorCode = Module1.afvy(pDataSource);
                GC.KeepAlive(this);
                return nErrorCode;
            }
        }
        #endregion

        #region Events & delegates

        /// <summary>
        /// Delegate.Combine and Delegate.Remove each build a new invocation list. Removing the last
        /// handler leaves the field null.
        /// </summary>
        public event ImportDatasetProgressEventHandler ImportDatasetProgressEvent 
        {
            add 
            {
                m_ImportDatasetProgressEvent = (ImportDatasetProgressEventHandler)Delegate.Combine(m_ImportDatasetProgressEvent, value);
                GC.KeepAlive(this);
            } 
            
            remove 
            {
                m_ImportDatasetProgressEvent = (ImportDatasetProgressEventHandler)Delegate.Remove(m_ImportDatasetProgressEvent, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the event with this wrapper as sender. With no subscribers, the null check makes
        /// it a no-op.
        /// </summary>
        internal void OnImportDatasetProgress(ImportDatasetProgressEventArgs args)
        {
            if (m_ImportDatasetProgressEvent != null) 
            {
                m_ImportDatasetProgressEvent(this, args);
            }
        }

    #endregion
    }
}
