/*
 * Wraps an engine 3D tiles layer handle as a BELMEVANLayer, storing it through the base class's
 * general layer pointer.
 */
using System.Runtime.InteropServices;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 3DTiles图层类
    /// </summary>
    public class BELMEVAN3DTilesLayer : BELMEVANLayer
    {
        // 内部构造器。
        /// <summary>
        /// 根据3DTiles图层的指针创建图层；同要素图层，只有bCloned为false时保存指针。
        /// </summary>
        /// <param name="p3DTilesLayer">3DTiles图层的指针。</param>
        /// <param name="bCloned">是否进行克隆动作。</param>
        internal unsafe BELMEVAN3DTilesLayer(NativeCore.GS3DTilesLayer* p3DTilesLayer, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // When bCloned is true, the constructor stores nothing and leaves m_bDisposable
            // untouched.
            if (!bCloned)
            {
                this.m_pLayer = (NativeCore.GSLayer*)p3DTilesLayer;
                this.m_bDisposable = false;
            }
        }
    }
}
