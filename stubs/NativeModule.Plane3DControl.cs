// Plain stand-in of the native globe engine (see README): the plane 3D control's window: refresh flag, active render and frames.
using static NativeCore;

internal static unsafe partial class NativeModule
{
    internal static void SceneSetNeedRefresh(GS3DScene* s) => Set(s, "NeedRefresh", true);
    internal static void WindowSetActiveRender(GS3DWindow* w, byte v) => Set(w, "ActiveRender", v != 0);
    internal static void WindowRenderFrame(GS3DWindow* w) => Set(Ptr(w, "Scene"), "NeedRefresh", false);
}
