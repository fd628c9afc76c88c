// Plain stand-in of the native globe engine (see README): status-bar items, made per type in the caller's block, copied and released.
using static NativeCore;

public static unsafe partial class NativeCore
{
    public enum StatusBarItemType { StatusBarItemScrCoord, StatusBarItemProCoord, StatusBarItemTerrainHeight, StatusBarItemDownloadSpeed, StatusBarItemFPS, StatusBarItemEyeAltitude, StatusBarItemTranglesCount, StatusBarItemLevel, StatusBarItemCustom }
}

internal unsafe partial class Module1
{
    internal static GSStatusBarItem* tvv(GSStatusBarItem* p) => tvv(p, StatusBarItemType.StatusBarItemScrCoord);
    internal static GSStatusBarItem* tvv(GSStatusBarItem* p, StatusBarItemType t) { if (St(p) is State s) s.Kind = "GSStatusBarItem"; Set(p, "Type", t); return p; }
    internal static GSStatusBarItem* tvv(GSStatusBarItem* p, GSStatusBarItem* src) { CopyState(p, src); return p; }
    internal static void uro(GSStatusBarItem* dst, GSStatusBarItem* src) => CopyState(dst, src);
    internal static void urq(GSStatusBarItem* p) => St(p)?.Bag.Clear();
}
