// Plain stand-in of the native globe engine (see README): ordered feature arrays; a field attribute's default value.
using static NativeCore;

internal unsafe partial class Module1
{
    internal static int agbb(GSFeatureArray* p) => List(p, "Features").Count;
    internal static void affq(GSFeatureArray* p, GSFeature* f) { if (St(p) != null) List(p, "Features").Add((System.IntPtr)f); }
    internal static void agau(GSFeatureArray* p, int i) { if (i >= 0 && i < agbb(p)) List(p, "Features").RemoveAt(i); }
    internal static void agas(GSFeatureArray* p, int i, GSFeature* f) { if (i >= 0 && i <= agbb(p) && St(p) != null) List(p, "Features").Insert(i, (System.IntPtr)f); }
    internal static void agar(GSFeatureArray* p, int i) => LayerListMove(List(p, "Features"), i, i - 1);
    internal static void agaq(GSFeatureArray* p, int i) => LayerListMove(List(p, "Features"), i, i + 1);
    internal static void agap(GSFeatureArray* p, int from, int to) => LayerListMove(List(p, "Features"), from, to);
    internal static GSString* agbm(GSFieldAttr* p) => (GSString*)Ptr(p, "DefaultValue");
}
