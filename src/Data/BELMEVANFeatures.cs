/*
 * Wraps a native feature array that the wrapper always owns. Explicit Dispose and the finalizer
 * both reach DisposeNative, which frees the array with Module1.delete. Each member reads the
 * pointer and does nothing or returns a default when it is null. Otherwise it forwards to a native
 * routine and then calls GC.KeepAlive, so the finalizer cannot free the array mid-call. Length
 * comes from Module1.agbb and is the bound that Remove and Insert check against.
 */
using System;

namespace ZalveTia.Data
{
    public partial class BELMEVANFeatures : IDisposable
    {
        /// <summary>
        /// Owned native array. It is null after disposal or when the engine handed back none.
        /// </summary>
        private protected unsafe NativeCore.GSFeatureArray* m_pFeatures;
        internal unsafe NativeCore.GSFeatureArray* gscHandle
        { 
            get
            {
			    return m_pFeatures;
		    }
	    }

        /// <summary>
        /// Takes the pointer as is and becomes its owner. A null pointer gives an empty collection,
        /// where Length is 0 and edits return false.
        /// </summary>
        internal unsafe BELMEVANFeatures(NativeCore.GSFeatureArray*	pFeatures)
        {
		    m_pFeatures = pFeatures;
	    }

        /// <summary>
        /// There is no ownership check here, unlike the dataset and connection wrappers, so an
        /// explicit Dispose always frees.
        /// </summary>
        private void DisposeManaged()
        {
            this.DisposeNative();
        }

        /// <summary>
        /// Frees the native array, which the engine makes new for each GetAllFeatures call, then
        /// clears the pointer.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (m_pFeatures != null)
            {
                Module1.delete(m_pFeatures);
            }
            m_pFeatures = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~BELMEVANFeatures()
        {
            this.Dispose(false);
        }

        public unsafe int Length
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                        if (pGSFeatureArray != null)
                        {
                            int featureArrayCount = Module1.agbb(pGSFeatureArray);
                            GC.KeepAlive(this);
                            return featureArrayCount;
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
        /// Returns true once the feature's handle is passed to Module1.affq. Returns false for a
        /// null feature, a feature with a null handle, or a wrapper with no array.
        /// </summary>
        public unsafe bool Add(BELMEVANFeature	value)
        {
            if(value != null && value.gscHandle != null)
            {
				if(m_pFeatures != null)
				{
                    Module1.affq(m_pFeatures, value.gscHandle);
					GC.KeepAlive(this);
					return true;
				}
			}
            else
            {
				GC.KeepAlive(this);
			}

			return false;
        }

        public unsafe bool	Remove(int index)
        {
            // Example: with Length 3, indexes 0 to 2 reach Module1.agau, while -1 or 3 return
            // false with no native call.
            if(index >= 0 && index < this.Length)
            {
				unsafe
				{
				    {
					    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
					    if (pGSFeatureArray != null)
					    {
					        Module1.agau(pGSFeatureArray, index);
					        GC.KeepAlive(this);
						    return true;
						}
					}
				}
            }

            return false;
        }

        public unsafe bool Insert(int pos, BELMEVANFeature value)
        {
			// pos must already hold an element, so pos equal to Length is rejected and an empty
			// array accepts no inserts. Appending goes through Add.
			if(pos >= 0 && pos < this.Length && this.m_pFeatures != null && value != null && value.gscHandle != null)
			{
                Module1.agas(m_pFeatures, pos, value.gscHandle);
				GC.KeepAlive(this);
				return true;
			}
            else
            {
				GC.KeepAlive(this);
			}

            return false;
        }

        /// <summary>
        /// MoveUp, MoveDown and MoveTo pass their indexes straight to their native routines and
        /// return nothing. With a null array they do nothing.
        /// </summary>
        public unsafe void MoveUp(int nCurIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                    if (pGSFeatureArray != null)
                    {
                        Module1.agar(pGSFeatureArray, nCurIndex);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        public unsafe void MoveDown(int nCurIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                    if (pGSFeatureArray != null)
                    {
                        Module1.agaq(pGSFeatureArray, nCurIndex);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        public unsafe void MoveTo(int nFromIndex, int nToIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                    if (pGSFeatureArray != null)
                    {
                        Module1.agap(pGSFeatureArray, nFromIndex, nToIndex);
                    }
                }
            }
		    GC.KeepAlive(this);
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
    }
}
