// Plain stand-in of the native globe engine (see README): copies of styles, the simple point style, and the unique-value theme's items.
using static NativeCore;

internal static unsafe partial class NativeModule
{
    internal static GSStyle* StyleClone(GSStyle* p) => (GSStyle*)StyleDeepClone(p);
    internal static uint SimplePointStyle3DGetPointColor(GSSimplePointStyle3D* p) => Get(p, "PointColor", 0xFFFFFFFFu);
    internal static float SimplePointStyle3DGetPointSize(GSSimplePointStyle3D* p) => Get(p, "PointSize", 1f);
    internal static void SimplePointStyle3DSetPointSize(GSSimplePointStyle3D* p, float v) => Set(p, "PointSize", v);

    internal static GSThemeStyle* ThemeStyleClone(GSThemeStyle* p) { GSThemeStyle* c = Clone(p); var l = List(c, "Items"); for (int i = 0; i < l.Count; i++) l[i] = (System.IntPtr)StyleDeepClone((void*)l[i]); return c; }
    internal static int UniqueThemeStyleGetCount(GSUniqueThemeStyle* p) => List(p, "Items").Count;
    internal static void UniqueThemeStyleRemoveAt(GSUniqueThemeStyle* p, int i) { var l = List(p, "Items"); if (i >= 0 && i < l.Count) { Free((void*)l[i]); l.RemoveAt(i); } }
    internal static void UniqueThemeStyleRemoveAll(GSUniqueThemeStyle* p) { var l = List(p, "Items"); foreach (var q in l) Free((void*)q); l.Clear(); }
}
