// Plain stand-in of the native globe engine (see README): the globe's own tools (atmosphere, lat-lon grid, underground floor, control panel, status bar, video camera, raster merge) keep their settings; the status bar keeps its items in order.
using System;
using static NativeCore;

internal unsafe partial class Module1
{
    internal static byte aiaw(GSAtmosphere* p) => Get<byte>(p, "ShaderUsing");
    internal static void aiav(GSAtmosphere* p, byte v) => Set(p, "ShaderUsing", v);

    internal static byte aiab(GSLatLonGrid* p) => Get<byte>(p, "TextVisible");
    internal static void aiaa(GSLatLonGrid* p, byte v) => Set(p, "TextVisible", v);
    internal static byte ahzz(GSLatLonGrid* p) => Get<byte>(p, "LineVisible");
    internal static void ahzy(GSLatLonGrid* p, byte v) => Set(p, "LineVisible", v);

    internal static byte aias(GSUnderGroundFloor* p) => Get<byte>(p, "VisibleAboveGround");
    internal static void aiar(GSUnderGroundFloor* p, byte v) => Set(p, "VisibleAboveGround", v);
    internal static double aiap(GSUnderGroundFloor* p) => Get<double>(p, "OneGridLen");
    internal static void aiao(GSUnderGroundFloor* p, double v) => Set(p, "OneGridLen", v);
    internal static int aian(GSUnderGroundFloor* p) => Get<int>(p, "GridRowNum");
    internal static void aiam(GSUnderGroundFloor* p, int v) => Set(p, "GridRowNum", v);
    internal static int aial(GSUnderGroundFloor* p) => Get<int>(p, "MeshGridRowNum");
    internal static void aiak(GSUnderGroundFloor* p, int v) => Set(p, "MeshGridRowNum", v);

    internal static byte ahpf(GSHudControl* p) => Get<byte>(p, "FadeOut");
    internal static void ahpe(GSHudControl* p, byte v) => Set(p, "FadeOut", v);
    internal static float ahpl(GSHudControl* p) => Get<float>(p, "MaxOpaque");
    internal static void ahpk(GSHudControl* p, float v) => Set(p, "MaxOpaque", v);
    internal static float ahpj(GSHudControl* p) => Get<float>(p, "MinOpaque");
    internal static void ahpi(GSHudControl* p, float v) => Set(p, "MinOpaque", v);
    internal static uint ahoq(GSHudControl* p) => Get<uint>(p, "HighlightColor");

    internal static int ahzw(GSStatusBar* p) => Get<int>(p, "LonLatShowMode");
    internal static void ahzv(GSStatusBar* p, int v) => Set(p, "LonLatShowMode", v);
    internal static int ahzu(GSStatusBar* p) => Get<int>(p, "PixelsBetweenTextItem");
    internal static void ahzt(GSStatusBar* p, int v) => Set(p, "PixelsBetweenTextItem", v);
    internal static int ahzs(GSStatusBar* p) => Get<int>(p, "TextToStartPixels");
    internal static void ahzr(GSStatusBar* p, int v) => Set(p, "TextToStartPixels", v);
    internal static int ahzq(GSStatusBar* p) => Get<int>(p, "TextToEndPixels");
    internal static void ahzp(GSStatusBar* p, int v) => Set(p, "TextToEndPixels", v);
    internal static GSTextStyle* ahzo(GSStatusBar* p) => (GSTextStyle*)Ptr(p, "TextStyle");
    internal static void ahzn(GSStatusBar* p, GSTextStyle* v) => SetPtr(p, "TextStyle", v);
    internal static int ahzi(GSStatusBar* p) => List(p, "Items").Count;
    internal static GSStatusBarItem* ahzh(GSStatusBar* p, int i) => (GSStatusBarItem*)At(p, "Items", i);
    internal static void ahzf(GSStatusBar* p, GSStatusBarItem* v) => List(p, "Items").Add((IntPtr)v);
    internal static void ahze(GSStatusBar* p, int i) { var l = List(p, "Items"); if (i >= 0 && i < l.Count) l.RemoveAt(i); }
    internal static void ahzd(GSStatusBar* p, GSStatusBarItem* v, int i) { var l = List(p, "Items"); if (i >= 0 && i < l.Count) l.Insert(i, (IntPtr)v); else l.Add((IntPtr)v); }

    internal static double ajgt(GSVideoCamera* p) => Get<double>(p, "Heading");
    internal static void ajgu(GSVideoCamera* p, double v) => Set(p, "Heading", v);
    internal static double ajgr(GSVideoCamera* p) => Get<double>(p, "Pitch");
    internal static void ajgs(GSVideoCamera* p, double v) => Set(p, "Pitch", v);
    internal static double ajgp(GSVideoCamera* p) => Get<double>(p, "HorizontalFov");
    internal static void ajgq(GSVideoCamera* p, double v) => Set(p, "HorizontalFov", v);
    internal static double ajgn(GSVideoCamera* p) => Get<double>(p, "VerticalFov");
    internal static void ajgo(GSVideoCamera* p, double v) => Set(p, "VerticalFov", v);
    internal static byte ajgl(GSVideoCamera* p) => Get<byte>(p, "HintLineVisible");
    internal static void ajgm(GSVideoCamera* p, byte v) => Set(p, "HintLineVisible", v);
    internal static double ajgd(GSVideoCamera* p) => Get<double>(p, "Distance");
    internal static void ajgc(GSVideoCamera* p, double v) => Set(p, "Distance", v);
    internal static byte ajga(GSVideoCamera* p) => Get<byte>(p, "OcclusionDetection");
    internal static void ajgb(GSVideoCamera* p, byte v) => Set(p, "OcclusionDetection", v);
    internal static void ajfy(GSVideoCamera* p) { }

    internal static int IsEscape(GSBuilderDataProcessor* p) => Flag(p, "Escape");
    internal static void RemoveRasterDataAccessor(GSRasterMerge* p, int i) { var l = List(p, "DataAccessors"); if (i >= 0 && i < l.Count) l.RemoveAt(i); }
    internal static void RemoveAllDataAccessor(GSRasterMerge* p) => List(p, "DataAccessors").Clear();
    internal static void SetUseNoValueFilterMode(GSRasterMerge* p, int v) => Set(p, "UseNoValueFilterMode", v);
}
