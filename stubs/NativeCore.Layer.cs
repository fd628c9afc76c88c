// Plain stand-in of the native globe engine (see README): layers, their kind, flags, opacity, levels, altitude mode, styles, theme, parent, ID and features; image layers' colour dictionary; page-LOD flatten and clip regions.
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


    static int LayerRegionSet(void* l, GSGeoPolygon3D* g, int i)
    {
        if (St(l) == null || St(g) == null) return 0;
        List<IntPtr> r = List(l, "FlattenRegions");
        if (i >= 0 && i < r.Count) r[i] = (IntPtr)Clone(g); else r.Add((IntPtr)Clone(g));
        return 1;
    }

    static int LayerRegionRemove(void* l, string key, int i) { List<IntPtr> r = List(l, key); if (i < 0 || i >= r.Count) return 0; r.RemoveAt(i); return 1; }
    static int LayerRegionEnable(void* l, string key, int i, byte v) { void* r = At(l, key, i); if (r == null) return 0; Set(r, "Enabled", v != 0); return 1; }
    static int LayerRegionEnabled(void* l, string key, int i) { void* r = At(l, key, i); return r != null && Get(r, "Enabled", true) ? 1 : 0; }

    public partial struct GSImageLayer
    {
        public GSColorDictTable* GetColorDictionary() => (GSColorDictTable*)Ptr(Self(ref this), "ColorDictionary");
        public void SetColorDictionary(GSColorDictTable* t) => SetPtr(Self(ref this), "ColorDictionary", t);
    }

    public partial struct GSColorDictTable
    {
        public GSColorDictTable* Construct() { void* p = Self(ref this); lock (states) states[(IntPtr)p] = new State { Kind = "GSColorDictTable" }; return (GSColorDictTable*)p; }
    }

    public static void GSColorDictTable_Reset(GSColorDictTable* p, GSColorDictTable* src) { if (St(src) != null) CopyState(p, src); else if (St(p) != null) { St(p).Bag.Clear(); St(p).Lists.Clear(); } }

    public partial struct GSPageLODFeatureLayer
    {
        static byte layerSupportProjection;
        public static byte GetSupportProjection() => layerSupportProjection;
        public static void SetSupportProjection(byte v) => layerSupportProjection = v;
        public int GetFlattenPolygon3DCount() => List(Self(ref this), "FlattenRegions").Count;
        public int GetClipPolygon3DCount() => List(Self(ref this), "ClipRegions").Count;
        public int SetFlattenRegion(GSGeoPolygon3D* g, int i, byte bModifyName) => LayerRegionSet(Self(ref this), g, i);
        public void ClearFlattenPolygon3Ds() => List(Self(ref this), "FlattenRegions").Clear();
        public int RemoveFlattenPolygon3D(int i) => LayerRegionRemove(Self(ref this), "FlattenRegions", i);
        public int SetFlattenPolygon3DEnable(int i, byte v) => LayerRegionEnable(Self(ref this), "FlattenRegions", i, v);
        public int IsFlattenPolygon3DEnable(int i) => LayerRegionEnabled(Self(ref this), "FlattenRegions", i);
        public void ClearClipPolygon3Ds() => List(Self(ref this), "ClipRegions").Clear();
        public int RemoveClipPolygon3D(int i) => LayerRegionRemove(Self(ref this), "ClipRegions", i);
        public int SetClipPolygon3DEnable(int i, byte v) => LayerRegionEnable(Self(ref this), "ClipRegions", i, v);
        public int IsClipPolygon3DEnable(int i) => LayerRegionEnabled(Self(ref this), "ClipRegions", i);
    }

    public partial struct GSLayer
    {
        public enum GSELayerType { Unknown, FeatureLayer, MemoryLayer, LayerGroup, TilesLayer3D, ImageLayer, PageLODFeatureLayer }

        static readonly Dictionary<string, GSELayerType> LayerKinds = new Dictionary<string, GSELayerType>
        {
            ["GSFeatureLayer"] = GSELayerType.FeatureLayer, ["GSMemoryLayer"] = GSELayerType.MemoryLayer, ["GSLayerGroup"] = GSELayerType.LayerGroup, ["GS3DTilesLayer"] = GSELayerType.TilesLayer3D,
            ["GSImageLayer"] = GSELayerType.ImageLayer, ["GSPageLODFeatureLayer"] = GSELayerType.PageLODFeatureLayer,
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
