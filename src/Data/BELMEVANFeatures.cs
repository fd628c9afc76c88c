using System;

namespace ZalveTia.Data
{
    public partial class BELMEVANFeatures : IDisposable
    {
        private protected unsafe NativeCore.GSFeatureArray* m_pFeatures;
        internal unsafe NativeCore.GSFeatureArray* gscHandle
        { 
            get
            {
			    return m_pFeatures;
		    }
	    }

        /// <summary>
        /// Stores the pointer as given; the wrapper does not check it, and a null array makes every
        /// member a no-op.
        /// </summary>
        internal unsafe BELMEVANFeatures(NativeCore.GSFeatureArray*	pFeatures)
        {
		    m_pFeatures = pFeatures;;
	    }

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

        /// <summary>
        /// Suppresses finalization after an explicit dispose so the native array is not released a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            GC.KeepAlive((object)this);
        }

        ~BELMEVANFeatures()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Returns 0 when the array is null, which also makes Remove and Insert reject every index.
        /// </summary>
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
                            int featureArrayCount = Module1.agbb((NativeCore.GSFeatureArray*)pGSFeatureArray);
                            GC.KeepAlive((object)this);
                            return featureArrayCount;
                        }
                        else
                        {
                            GC.KeepAlive((object)this);
                            return 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for a null feature, a feature without a native handle, or a null array;
        /// only the native handle is stored.
        /// </summary>
        public unsafe bool Add(BELMEVANFeature	value)
        {
            if(value != null && value.gscHandle != null)
            {
				if(m_pFeatures != null)
				{
                    Module1.affq((NativeCore.GSFeatureArray*)m_pFeatures, (NativeCore.GSFeature*)value.gscHandle);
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

        /// <summary>
        /// Rejects an index outside 0 to Length-1 before the native call; an empty array therefore
        /// rejects every index.
        /// </summary>
        public unsafe bool	Remove(int index)
        {
            if(index >= 0 && index < this.Length)
            {
				unsafe
				{
				    {
					    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
					    if (pGSFeatureArray != null)
					    {
					        Module1.agau((NativeCore.GSFeatureArray*)pGSFeatureArray, index);
					        GC.KeepAlive((object)this);
						    return true;
						}
					}
				}
            }

            return false;
        }

        /// <summary>
        /// pos must be below Length, so this cannot append at the end; appending goes through Add.
        /// An empty array rejects every position.
        /// </summary>
        public unsafe bool Insert(int pos, BELMEVANFeature value)
        {
			if(pos >= 0 && pos < this.Length && this.m_pFeatures != null && value != null && value.gscHandle != null)
			{
                Module1.agas((NativeCore.GSFeatureArray*)m_pFeatures, pos, (NativeCore.GSFeature*)value.gscHandle);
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
        /// The index is passed straight to native code with no range check, unlike Remove and
        /// Insert.
        /// </summary>
        public unsafe void MoveUp(int nCurIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                    if (pGSFeatureArray != null)
                    {
                        Module1.agar((NativeCore.GSFeatureArray*)pGSFeatureArray, nCurIndex);
                    }
                }
            }
            GC.KeepAlive((object)this);
        }

        public unsafe void MoveDown(int nCurIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                    if (pGSFeatureArray != null)
                    {
                        Module1.agaq((NativeCore.GSFeatureArray*)pGSFeatureArray, nCurIndex);
                    }
                }
            }
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// Neither index is range-checked here; validation is left to the native call.
        /// </summary>
        public unsafe void MoveTo(int nFromIndex, int nToIndex)
        {
            unsafe
            {
                {
                    NativeCore.GSFeatureArray* pGSFeatureArray = this.m_pFeatures;
                    if (pGSFeatureArray != null)
                    {
                        Module1.agap((NativeCore.GSFeatureArray*)pGSFeatureArray, nFromIndex, nToIndex);
                    }
                }
            }
		    GC.KeepAlive((object)this);
        }

        /// <summary>
        /// Both branches end in DisposeNative; the flag only routes an explicit dispose through
        /// DisposeManaged.
        /// </summary>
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
