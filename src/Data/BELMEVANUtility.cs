using GSDefine = ZalveTia.Globe;
using GSC = NativeCore;

namespace ZalveTia.Data
{
    /// <summary>
    /// 在该静态类中的方法提供一些静态的工具方法，
    /// 以方便用户进行一些相关性不强的操作。
    /// 如：判断文件是否存在，计算两个坐标点之间的距离，
    /// 对 double 数组进行处理等。
    /// Utility 能够帮助用户更加高效，简洁的实现 Globe 的一些功能。
    /// </summary>
    public static class BELMEVANUtility
    {
        /// <summary>
        /// Starts with no save callback registered.
        /// </summary>
        static unsafe BELMEVANUtility()
        {
            AfterLayerSaveDelegate = null;
        }

        /// <summary>
        /// Public static hook; assigning it replaces any earlier handler.
        /// </summary>
        public static AfterLayerSaveDelegate AfterLayerSaveDelegate;
    }
}
