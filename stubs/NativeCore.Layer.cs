// Plain stand-in of the native globe engine (see README): layers, their kind, flags, opacity, levels, altitude mode, styles, theme, parent, ID and features.
using System;
using System.Collections.Generic;

public static unsafe partial class NativeCore
{
    public enum AltitudeMode { ClampToGround, RelativeToGround, Absolute }

    internal static void LayerListMove(List<IntPtr> l, int from, int to) { if (from < 0 || from >= l.Count || to < 0 || to >= l.Count) return; IntPtr p = l[from]; l.RemoveAt(from); l.Insert(to, p); }

    internal static GSFeatureArray* LayerFeatureArray(void* src, bool cloned)
    {
        GSFeatureArray* a = Make<GSFeatureArray>("GSFeatureArray");
        foreach (IntPtr f in List(src, "Features")) List(a, "Features").Add(cloned ? (IntPtr)Clone((void*)f) : f);
        return a;
    }

    public partial struct GSLayer
    {
        public enum GSELayerType { Unknown, FeatureLayer, MemoryLayer, LayerGroup, TilesLayer3D }

        static readonly Dictionary<string, GSELayerType> LayerKinds = new Dictionary<string, GSELayerType>
        {
            ["GSFeatureLayer"] = GSELayerType.FeatureLayer, ["GSMemoryLayer"] = GSELayerType.MemoryLayer, ["GSLayerGroup"] = GSELayerType.LayerGroup, ["GS3DTilesLayer"] = GSELayerType.TilesLayer3D,
        };

        public static GSELayerType globePlus_GSLayer_get_LayerType(GSLayer* p) => KindOf(p) != null && LayerKinds.TryGetValue(KindOf(p), out GSELayerType t) ? t : GSELayerType.Unknown;

        public static int globePlus_GSLayer_get_Visible(GSLayer* p) => Get(p, "Visible", true) ? 1 : 0;
        public static int globePlus_GSLayer_get_IsSelectable(GSLayer* p) => Get(p, "Selectable", true) ? 1 : 0;
        public static void globePlus_GSLayer_IsSelectable(GSLayer* p, int v) => Set(p, "Selectable", v != 0);
        public static int globePlus_GSLayer_get_IsEditable(GSLayer* p) => Flag(p, "Editable");
        public static void globePlus_GSLayer_IsEditable(GSLayer* p, int v) => Set(p, "Editable", v != 0);
        public static int globePlus_GSLayer_get_IsSnapable(GSLayer* p) => Flag(p, "Snapable");
        public static void globePlus_GSLayer_IsSnapable(GSLayer* p, int v) => Set(p, "Snapable", v != 0);
        public static int globePlus_GSLayer_get_IsCollidable(GSLayer* p) => Flag(p, "Collidable");
        public static void globePlus_GSLayer_IsCollidable(GSLayer* p, int v) => Set(p, "Collidable", v != 0);
        public static int globePlus_GSLayer_get_Excavation(GSLayer* p) => Flag(p, "Excavation");
        public static int globePlus_GSLayer_get_IsOverride(GSLayer* p) => Flag(p, "Override");
        public static void globePlus_GSLayer_IsOverride(GSLayer* p, int v) => Set(p, "Override", v != 0);
        public static int globePlus_GSLayer_get_Valid(GSLayer* p) => St(p) != null ? 1 : 0;
        public static int globePlus_GSLayer_get_HistroyDataUsed(GSLayer* p) => Flag(p, "HistroyDataUsed");
        public static void globePlus_GSLayer_HistroyDataUsed(GSLayer* p, int v) => Set(p, "HistroyDataUsed", v != 0);
        public static int globePlus_GSLayer_get_OnlyShowMostNearRange(GSLayer* p) => Flag(p, "OnlyShowMostNearRange");
        public static void globePlus_GSLayer_OnlyShowMostNearRange(GSLayer* p, int v) => Set(p, "OnlyShowMostNearRange", v != 0);
        public static int globePlus_OGSLayer_IsDestLayerFeatureAdd(GSLayer* p) => Flag(p, "DestLayerFeatureAdd");
        public static int globePlus_GSMemoryLayer_get_FadeInLoaded(GSLayer* p) => Flag(p, "FadeInLoaded");
        public static void globePlus_GSMemoryLayer_FadeInLoaded(GSLayer* p, int v) => Set(p, "FadeInLoaded", v != 0);

        public static float globePlus_GSLayer_get_Opaque(GSLayer* p) => Get(p, "Opaque", 1f);
        public static void globePlus_GSLayer_set_Opaque(GSLayer* p, float v) => Set(p, "Opaque", v);
        public static int globePlus_GSLayer_get_ID(GSLayer* p) => Get(p, "ID", 0);
        public static int globePlus_GSLayer_get_BeginLevel(GSLayer* p) => Get(p, "BeginLevel", 0);
        public static int globePlus_GSLayer_get_EndLevel(GSLayer* p) => Get(p, "EndLevel", 20);
        public static AltitudeMode globePlus_GSLayer_get_AltitudeMode(GSLayer* p) => Get(p, "AltitudeMode", AltitudeMode.ClampToGround);
        public static GSLayer* globePlus_GSLayer_get_Parent(GSLayer* p) => (GSLayer*)Ptr(p, "Parent");

        public static GSStyle* globePlus_GSLayer_get_Style(GSLayer* p) => (GSStyle*)Ptr(p, "Style");
        public static void globePlus_GSLayer_set_Style(GSLayer* p, GSStyle* s) => SetPtr(p, "Style", Clone(s));
        public static GSStyle* globePlus_GSLayer_get_HighLightStyle(GSLayer* p) => (GSStyle*)Ptr(p, "HighLightStyle");
        public static void globePlus_GSLayer_set_HighLightStyle(GSLayer* p, GSStyle* s) => SetPtr(p, "HighLightStyle", Clone(s));
        public static GSThemeStyle* globePlus_GSLayer_get_ThemeStyle(GSLayer* p) => (GSThemeStyle*)Ptr(p, "ThemeStyle");
        public static void globePlus_GSLayer_set_ThemeStyle(GSLayer* p, GSThemeStyle* s) => SetPtr(p, "ThemeStyle", Clone(s));
        public static GSThemeLabel* globePlus_GSLayer_get_ThemeLabel(GSLayer* p) => (GSThemeLabel*)Ptr(p, "ThemeLabel");
        public static void globePlus_GSLayer_set_ThemeLabel(GSLayer* p, GSThemeLabel* s) => SetPtr(p, "ThemeLabel", Clone(s));

        public static void globePlus_GSLayer_ClearKMZAppendFiles(GSLayer* p) => List(p, "KMZAppendFiles").Clear();
        public static GSFeatureArray* globePlus_GSLayer_GetAllFeatures(GSLayer* p, int bCloned) => St(p) == null ? null : LayerFeatureArray(Ptr(p, "Dataset") != null ? Ptr(p, "Dataset") : p, bCloned != 0);
    }
}
