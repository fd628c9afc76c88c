using System;
using System.Linq;

namespace ZalveTia.Data
{
    /// <summary>
    /// A feature is base unit the agmap, may be a control management, it manager the child features, the child features can be add, remove and so on.
    /// </summary>
    public partial class BELMEVANFeatureFolder : BELMEVANFeature
    {
        /// <summary>
        /// This is an optional managed mirror of the native child list; when it is null, only the
        /// native list is changed.
        /// </summary>
        private protected BELMEVANFeatures m_features;

        /// <summary>
        /// Creates an empty folder backed by a new engine folder, which this wrapper owns.
        /// </summary>
        public unsafe BELMEVANFeatureFolder() : base((NativeCore.GSFeature*)NativeCore.GSFeatureFolder_new(), 0)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Copies the folder and its list of children into a new engine folder, which this wrapper owns.
        /// </summary>
        public unsafe BELMEVANFeatureFolder(BELMEVANFeatureFolder folder) : base(folder == null ? null : folder.m_pFeature, 1)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Add control to children, return true if succeed.
        /// </summary>
        public unsafe bool Add(BELMEVANFeature value) 
        {
            if (value != null && value.m_pFeature != null)
            {
                unsafe
                {
                    NativeCore.GSFeatureList* pFeatureList = ((NativeCore.GSFeatureFolder*)m_pFeature)->GetFeatureList();
                    if (pFeatureList != null)
                    {
                        // The managed mirror gains the item only when the native list does.
                        if (this.m_features != null)
                        {
                            this.m_features.Add(value);
                        }
                        // The trailing 1 is passed on to the engine as given.
                        GSEngine.FeatureListAdd(pFeatureList, value.m_pFeature, 1);
                        // Keeps this wrapper alive until the native call has returned, so a
                        // finalizer cannot free m_pFeature while it is still in use.
                        GC.KeepAlive(this);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Insert a feature.
        /// </summary>
        public unsafe bool Insert(int pos, BELMEVANFeature value) 
        {
            unsafe
            {
                NativeCore.GSFeatureList* pFeatureList = ((NativeCore.GSFeatureFolder*)m_pFeature)->GetFeatureList();
                // pos must lie in [0, count). Inserting at pos == count is refused, so use Add to
                // append. For example, with 3 children, pos 3 returns false.
                if (pFeatureList != null && pos >= 0 && pos < pFeatureList->GetCount() && value != null && value.m_pFeature != null)
                {
                    if (this.m_features != null)
                    {
                        // The mirror and the native list get the same position so their orders
                        // stay aligned.
                        this.m_features.Insert(pos, value);
                    }
                    GSEngine.FeatureListInsert(pFeatureList, pos, value.m_pFeature, 1);
                    GC.KeepAlive(this);
                    return true;
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Move a child feature up.
        /// </summary>
        public void MoveUp(int nCurIndex)
        {
            // Indexes are not checked here; both the mirror and the engine receive nCurIndex
            // unchanged.
            if (this.m_features != null)
            {
                this.m_features.MoveUp(nCurIndex);
            }
            unsafe
            {
                // m_pFeature is cast straight to a folder pointer, which assumes it is non-null
                // and really points to a GSFeatureFolder.
                NativeCore.GSFeatureList* pFeatureList = ((NativeCore.GSFeatureFolder*)m_pFeature)->GetFeatureList();
                if (pFeatureList != null)
                {
                    GSEngine.FeatureListMoveUp(pFeatureList, nCurIndex);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Move a child feature down.
        /// </summary>
        public void MoveDown(int nCurIndex)
        {
            if (this.m_features != null)
            {
                this.m_features.MoveDown(nCurIndex);
            }
            unsafe
            {
                NativeCore.GSFeatureList* pFeatureList = ((NativeCore.GSFeatureFolder*)m_pFeature)->GetFeatureList();
                if (pFeatureList != null)
                {
                    GSEngine.FeatureListMoveDown(pFeatureList, nCurIndex);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Move a child feature to a specific position.
        /// </summary>
        /// <param name="nFromIndex">From index.</param>
        /// <param name="nToIndex">To index.</param>
        public void MoveTo(int nFromIndex, int nToIndex)
        {
            if (this.m_features != null)
            {
                this.m_features.MoveTo(nFromIndex, nToIndex);
            }
            unsafe
            {
                // The mirror is moved first, then the native list, so both lists see the same
                // from/to pair.
                NativeCore.GSFeatureList* pFeatureList = ((NativeCore.GSFeatureFolder*)m_pFeature)->GetFeatureList();
                if (pFeatureList != null)
                {
                    GSEngine.FeatureListMoveTo(pFeatureList, nFromIndex, nToIndex);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Get the child feature index.
        /// </summary>
        public unsafe int GetFeatureIndex(BELMEVANFeature feature)
        {
            if (feature != null && feature.m_pFeature != null)
            {
                unsafe
                {
                    // Only the native list is searched, not the managed mirror.
                    NativeCore.GSFeatureList* pFeatureList = ((NativeCore.GSFeatureFolder*)m_pFeature)->GetFeatureList();
                    if (pFeatureList != null)
                    {
                        int index = GSEngine.FeatureListIndexOf(pFeatureList, feature.m_pFeature);
                        GC.KeepAlive(this);
                        return index;
                    }
                }
                GC.KeepAlive(this);
                // -1 means the folder has no native list, or the feature is null or has no native
                // pointer.
                return -1;
            }
            GC.KeepAlive(this);
            return -1;
        }
        /// <summary>
        /// Export features to KML string.
        /// </summary>
        /// <returns>the KML string</returns>
        public string ToKML() 
        {
            return "";
        }

        /// <summary>
        /// Import features from KML.
        /// </summary>
        public void FromKML(string fieldName) 
        {
        }
        public override BELMEVANFeature Clone()
        {
            // Copying is left to the copy constructor.
            return new BELMEVANFeatureFolder(this);
        }
    }
}
