// Plain stand-in of the native globe engine (see README): the globe window, its scene and the window messages it answers.
using System;
using ZalveTia.Globe;
using static NativeCore;

internal static unsafe partial class NativeMethods
{
    static GSMath.GSEEllipsoidType ellipsoidType;
    static double[] ellipsoidParam = { 6378137.0, 1 / 298.257223563 };
    static int[] tileRenderRange = new int[3];

    internal static GS3DWindow* GSGlobeControl_CreateGlobeWindow(NativeWindowHandle* hWnd, BELMEVANGlobeControl sink)
    {
        GS3DWindow* w = Make<GS3DWindow>("GS3DWindow");
        SetPtr(w, "Scene", Make("GS3DScene"));
        SetPtr(w, "HWnd", hWnd);
        Set(w, "Sink", sink);
        return w;
    }
    internal static GS3DScene* GSGlobeControl_GetGlobe(GS3DWindow* w) => (GS3DScene*)Ptr(w, "Scene");
    internal static void GSGlobeControl_DestroyGlobeWindow(GS3DWindow* w) { Free(Ptr(w, "Scene")); Free(w); }
    internal static void GSGlobeControl_RenderFrame(GS3DWindow* w)
    {
        BELMEVANGlobeControl sink = Get<BELMEVANGlobeControl>(w, "Sink");
        sink?.OnBeforeSceneRender();
        Set(GSGlobeControl_GetGlobe(w), "NeedRefresh", false);
        sink?.OnAfterSceneRender();
    }
    internal static void GSGlobeControl_OnTouchInput(GS3DWindow* w, int n, tagTOUCHINPUT* p)
    {
        int[] xy = new int[2 * n];
        for (int i = 0; i < n; i++) { xy[2 * i] = p[i].x; xy[2 * i + 1] = p[i].y; }
        Set(w, "TouchPoints", xy);
    }
    internal static byte GSGlobeControl_IsRotateDirAccordWithNavi(GS3DWindow* w) => (byte)Flag(w, "RotateDirAccordWithNavi");
    internal static void GSGlobeControl_SetRotateDirAccordWithNavi(GS3DWindow* w, byte v) => Set(w, "RotateDirAccordWithNavi", v != 0);
    internal static byte GSGlobeControl_IsFeatureMouseRClickEnable(GS3DWindow* w) => (byte)Flag(w, "FeatureMouseRClickEnable");
    internal static void GSGlobeControl_SetNaviInertia(GS3DWindow* w, GS3DWindow.WindowNaviType type, byte v) => Set(w, "NaviInertia" + type, v != 0);
    internal static byte GSGlobeControl_HasNaviInertia(GS3DWindow* w, GS3DWindow.WindowNaviType type) => (byte)Flag(w, "NaviInertia" + type);
    internal static void GSGlobeControl_SetIsActiveRender(GS3DWindow* w, byte v) => Set(w, "ActiveRender", v != 0);
    internal static void GSGlobeControl_SetNeedRefresh(GS3DScene* s) => Set(s, "NeedRefresh", true);
    internal static GSMath.GSEEllipsoidType GSGlobeControl_GetEllipsoidType() => ellipsoidType;
    internal static void GSGlobeControl_SetEllipsoidType(GSMath.GSEEllipsoidType type) => ellipsoidType = type;
    internal static void GSGlobeControl_SetEllipsoidParam(double a, double f) => ellipsoidParam = new[] { a, f };
    internal static void GSGlobeControl_SetTileRenderRange(int width, int level, int maxLevel) => tileRenderRange = new[] { width, level, maxLevel };
    internal static string GSGlobeControl_GetWebView2FixedVersionUserDataFolder() => "";
    internal static void GSGlobeControl_SetUpWebView2ControlEnvironment(string userDataFolder) { }
    /// <summary>
    /// Win32 fills the records from the touch-input handle; this stub reads the handle as a pointer
    /// to them, ignores size, and fails only on a zero handle.
    /// </summary>
    internal static int GetTouchInputInfo(long hTouchInput, uint n, tagTOUCHINPUT* p, int size)
    {
        if (hTouchInput == 0) return 0;
        for (uint i = 0; i < n; i++) p[i] = ((tagTOUCHINPUT*)hTouchInput)[i];
        return 1;
    }
    /// <summary>
    /// Returns 1 without closing anything, unlike Win32, which closes the handle.
    /// </summary>
    internal static int CloseTouchInputHandle(long hTouchInput) => 1;
    /// <summary>
    /// Returns 0 without the default message handling Win32 gives.
    /// </summary>
    internal static long DefWindowProcA(NativeWindowHandle* hWnd, uint msg, ulong wParam, long lParam) => 0;
    internal static double Floor(double v, int unused) => Math.Floor(v);
}

public static unsafe partial class NativeCore
{
    public partial struct GS3DWindow { public enum WindowNaviType { Zoom = 0, Pan = 1, Rotate = 2, Tilt = 3 } }
    public static partial class GSMath { public enum GSEEllipsoidType { WGS84 = 0, CGCS2000 = 1, Sphere = 2 } }
}
