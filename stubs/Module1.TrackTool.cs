// Plain stand-in of the native globe engine (see README): the polyline track tool keeps its vertical-line flag.
using static NativeCore;

internal unsafe partial class Module1
{
    internal static byte ajek(GSTrackPolylineTool* p) => Get<byte>(p, "VerticalLineVisible");
    internal static void ajej(GSTrackPolylineTool* p, byte v) => Set(p, "VerticalLineVisible", v);
}
