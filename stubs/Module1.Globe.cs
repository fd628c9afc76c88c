// Plain stand-in of the native globe engine (see README): the globe's export callbacks.
internal unsafe partial class Module1
{
    internal static void ahkz(long pEventWnd) => NativeCore.Set((void*)pEventWnd, "Escape", true);
}
