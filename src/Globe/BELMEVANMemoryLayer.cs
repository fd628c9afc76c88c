/*
 * Adds a memory layer loading flag on top of the feature layer wrapper. It reuses the inherited
 * m_pLayer handle and the same borrowed-pointer construction.
 */
using System;
using System.Runtime.InteropServices;

using ZalveTia.Data;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 内存图层类
    /// </summary>
    public unsafe class BELMEVANMemoryLayer : BELMEVANFeatureLayer
    {
        // 内部构造器。
        /// <summary>
        /// 根据内存图层的指针创建内存图层。
        /// </summary>
        /// <param name="pMemoryLayer">内存图层的指针。</param>
        /// <param name="bCloned">是否进行克隆动作。</param>
        internal BELMEVANMemoryLayer(NativeCore.GSMemoryLayer* pMemoryLayer, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            bool bResult = false;
            try
            {
                // As in BELMEVANFeatureLayer, only bCloned false stores the pointer. With true the
                // wrapper ends up with a null handle.
                if (!bCloned)
                {
                    this.m_pLayer = (NativeCore.GSLayer*)pMemoryLayer;
                    this.m_bDisposable = false;
                }
                bResult = true;
            }
            finally
            {
                // If the try block throws before bResult is set, Dispose(true) runs on the partly
                // built wrapper. With m_bDisposable false, the base ownership check then throws
                // InvalidOperationException.
                if (!bResult)
                {
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否一次被状态加载到内存
        /// </summary>
        public bool FadeInLoaded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The memory layer calls take the base GSLayer pointer directly. A null handle
                // reads as false and makes the setter do nothing.
                NativeCore.GSLayer* pMemoryLayer = this.m_pLayer;
                if (pMemoryLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSMemoryLayer_get_FadeInLoaded(pMemoryLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pMemoryLayer = this.m_pLayer;
                if (pMemoryLayer != null)
                {
                    // The bool is passed to native code as GS_TRUE or GS_FALSE, and the getter
                    // treats any nonzero result as true.
                    NativeCore.GSLayer.globePlus_GSMemoryLayer_FadeInLoaded(pMemoryLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }
    }
}
