namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// 
    /// <para>层级细节模型，对于每一个子模型（不同精度的模型），将根据用户眼睛高度智能地显示更加精细的模型。</para>
    /// </summary>
    public partial class BELMEVANGeoModelLOD : BELMEVANGeoEntity
    {
        /// <summary>
        /// 
        /// <para>获取当前加载的模型文件。</para>
        /// </summary>
        public unsafe string FilePath
        {
            get
            {
                // Uses the LOD accessor; no null check, so the native geometry must exist.
                string str = BELMEVANConverter.ToString(NativeCore.GSGeoModelLOD_FilePath_Get((NativeCore.GSGeoModelLOD*)this.m_pGeometry));
                GC.KeepAlive(this);
                return str;
            }
        }

        /// <summary>
        /// Constructs a new LOD model.
        /// </summary>
        public unsafe BELMEVANGeoModelLOD()
        {
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoModelLOD);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given LOD model.
        /// </summary>
        public unsafe BELMEVANGeoModelLOD(BELMEVANGeoModelLOD geometry)
        {
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native LOD model; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoModelLOD(NativeCore.GSGeoModelLOD* pGeometry, bool bClone)
        {
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns a copy of the LOD model.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoModelLOD(this);
        }
    }
}
