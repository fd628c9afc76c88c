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
        /// Returns a copy of the skeleton animation.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoSkeletonAnimation(this);
        }
    }
}
