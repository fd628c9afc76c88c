/*
 * Wraps a native feature layer pointer in the layer hierarchy. The base class holds the handle and
 * the ownership flag, and this type only fills them in.
 */
using System.Runtime.InteropServices;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 要素图层类
    /// </summary>
    public class BELMEVANFeatureLayer : BELMEVANLayer
    {
        /// <summary>
        /// 供子类使用的构造器，尚未关联要素图层。
        /// </summary>
        protected BELMEVANFeatureLayer()
        {
        }

        // 内部构造器。
        /// <summary>
        /// 根据要素图层的指针创建要素图层。
        /// </summary>
        /// <param name="pFeatureLayer">要素图层的指针。</param>
        /// <param name="bCloned">是否进行克隆动作。</param>
        internal unsafe BELMEVANFeatureLayer(NativeCore.GSFeatureLayer* pFeatureLayer, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            bool bResult = false;
            try
            {
                // Only bCloned false stores the pointer, as a borrowed one with m_bDisposable
                // false. With true the handle stays null as the base constructor left it.
                if (!bCloned)
                {
                    this.m_pLayer = (NativeCore.GSLayer*)pFeatureLayer;
                    this.m_bDisposable = false;
                }
                bResult = true;
            }
            finally
            {
                if (!bResult)
                {
                    Dispose(true);
                }
            }
        }
    }
}
