namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// <para>骨骼动画。</para>
    /// </summary>
    public partial class BELMEVANGeoSkeletonAnimation : BELMEVANGeoEntity
    {
        /// <summary>
        /// Reads the native pointer without a null check.
        /// </summary>
        public unsafe string FilePath
        {
            get
            {
                string str = BELMEVANConverter.ToString(NativeCore.GSGeoSkeletonAnimation_FilePath_Get((NativeCore.GSGeoSkeletonAnimation*)this.m_pGeometry));
                GC.KeepAlive(this);
                return str;
            }
        }


        /// <summary>
        /// Constructs a new skeleton animation.
        /// </summary>
        public unsafe BELMEVANGeoSkeletonAnimation()
        {
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoSkeletonAnimation);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given skeleton animation.
        /// </summary>
        public unsafe BELMEVANGeoSkeletonAnimation(BELMEVANGeoSkeletonAnimation geometry)
        {
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native skeleton animation; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoSkeletonAnimation(NativeCore.GSGeoSkeletonAnimation* pGeometry, bool bClone)
        {
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns a copy of the skeleton animation.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoSkeletonAnimation(this);
        }
    }
}
