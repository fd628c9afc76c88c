// Plain stand-in of the native globe engine (see README): a feature folder's ordered feature list.
using System;
using static NativeCore;

internal static unsafe partial class GSEngine
{
    internal static void FeatureListAdd(GSFeatureList* l, GSFeature* f, int bFlag) { if (St(l) != null) List(l, "Features").Add((IntPtr)f); }
    internal static void FeatureListInsert(GSFeatureList* l, int i, GSFeature* f, int bFlag) { if (St(l) != null && i >= 0 && i <= List(l, "Features").Count) List(l, "Features").Insert(i, (IntPtr)f); }
    internal static void FeatureListMoveUp(GSFeatureList* l, int i) => LayerListMove(List(l, "Features"), i, i - 1);
    internal static void FeatureListMoveDown(GSFeatureList* l, int i) => LayerListMove(List(l, "Features"), i, i + 1);
    internal static void FeatureListMoveTo(GSFeatureList* l, int from, int to) => LayerListMove(List(l, "Features"), from, to);
    internal static int FeatureListIndexOf(GSFeatureList* l, GSFeature* f) => List(l, "Features").IndexOf((IntPtr)f);
}
