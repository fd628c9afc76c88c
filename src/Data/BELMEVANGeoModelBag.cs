namespace ZalveTia.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>模型群。</para>
    /// </summary>
    public partial class BELMEVANGeoModelBag : BELMEVANGeoEntity
    {
        /// <summary>
        /// Mesh container; no member shown here uses it.
        /// </summary>
        internal BELMEVANSimpleMeshes m_meshes;

        /// <summary>
        /// <para>获取当前加载的模型文件。</para>
        /// </summary>
        public unsafe string FilePath
        {
            get
            {
                // The bag pointer is cast to GSGeoModel and read through the model accessor.
                string str = BELMEVANConverter.ToString(NativeCore.GSGeoModel_FilePath_Get((NativeCore.GSGeoModel*)this.m_pGeometry));
                GC.KeepAlive(this);
                return str;
            }
        }


        /// <summary>
        /// <para>模型的坐标信息是否有效。 </para>
        /// </summary>
        /// <returns>坐标信息是否有效。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsCoordInfoValid()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry == null) return false;
            // A nonzero native result counts as valid.
            bool valid = NativeCore.GSGeoModel_IsCoordInfoValid((NativeCore.GSGeoModel*)pGSGeometry) != 0;
            GC.KeepAlive(this);
            return valid;
        }
        /// <summary>
        /// <para>Model 是否已经被加载（已经可见，可用）。 </para>
        /// </summary>
        /// <returns>是否已经被加载（已经可见，可用）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsLoaded()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry == null) return false;
            bool loaded = NativeCore.GSGeoModel_IsLoaded((NativeCore.GSGeoModel*)pGSGeometry) != 0;
            GC.KeepAlive(this);
            return loaded;
        }


        /// <summary>
        /// <para> 加载模型。</para> 
        /// </summary>
        public unsafe void Load()
        {
            // Calls native code with no null check, unlike IsLoaded.
            NativeCore.GSGeoModel_Load((NativeCore.GSGeoModel*)this.m_pGeometry);
            GC.KeepAlive(this);
            return;
        }


        /// <summary>
        /// Constructs a new model bag.
        /// </summary>
        public unsafe BELMEVANGeoModelBag()
        {
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoModelBag);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given model bag.
        /// </summary>
        public unsafe BELMEVANGeoModelBag(BELMEVANGeoModelBag geometry)
        {
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native model bag; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoModelBag(NativeCore.GSGeoModel* pGeometry, bool bClone)
        {
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns a copy of the model bag.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoModelBag(this);
        }
    }
}
