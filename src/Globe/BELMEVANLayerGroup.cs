/*
 * Wraps a native layer-group pointer as a layer through one internal constructor.
 */
using System.Runtime.InteropServices;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 图层组类
    /// </summary>
    public class BELMEVANLayerGroup : BELMEVANLayer
    {
        // 内部构造器。
        /// <summary>
        /// 根据图层组的指针创建图层组；同要素图层，只有bCloned为false时保存指针。
        /// </summary>
        /// <param name="pLayerGroup">图层组的指针。</param>
        /// <param name="bCloned">是否进行克隆动作。</param>
        internal unsafe BELMEVANLayerGroup(NativeCore.GSLayer* pLayerGroup, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // Only an uncloned group keeps the pointer, with m_bDisposable set to false; when
            // bCloned is true, neither field is set here.
            if (!bCloned)
            {
                this.m_pLayer = pLayerGroup;
                this.m_bDisposable = false;
            }
        }
    }
}
