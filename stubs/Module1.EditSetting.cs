// Plain stand-in of the native globe engine (see README): edit settings keep the segment label mode they are given.
public static unsafe partial class NativeCore
{
    public enum GSEnumEditSeg { None }
}

internal unsafe partial class Module1
{
    internal static NativeCore.GSEnumEditSeg afxb(NativeCore.GSEditLineSetting* p) => NativeCore.Get(p, "EditSegLableVisible", NativeCore.GSEnumEditSeg.None);
    internal static void afxc(NativeCore.GSEditLineSetting* p, NativeCore.GSEnumEditSeg v) => NativeCore.Set(p, "EditSegLableVisible", v);
}
