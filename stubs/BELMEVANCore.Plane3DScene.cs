// Plain stand-in of the native globe engine (see README): the plane 3D scene's features, axis and grid, camera moves, antialiasing and the scene manager; camera look-at and camera state copies.
using System;
using static NativeCore;
using ZalveTia.Globe;

internal static unsafe partial class BELMEVANCore
{
    static GS3DSceneManager* plane3DManager;
    static int plane3DLastID;

    static void* Plane3DChild(void* p, string key, string kind) { if (St(p) != null && Ptr(p, key) == null) SetPtr(p, key, Make(kind)); return Ptr(p, key); }
    static int Plane3DIndexOf(GSPlane3DScene* s, string key, int v) => List(s, "Features").FindIndex(f => Get((void*)f, key, 0) == v);
    static double[] Plane3DVec(void* p, string key) => Get(p, key, new double[3]);
    static void Plane3DMove(void* c, string key, double x, double y, double z) { double[] v = Plane3DVec(c, key); Set(c, key, new[] { v[0] + x, v[1] + y, v[2] + z }); }

    internal static GS3DSceneManager* GX_GS3DSceneManagerGetInstance() => plane3DManager != null ? plane3DManager : (plane3DManager = Make<GS3DSceneManager>("GS3DSceneManager"));
    internal static GSPlane3DWindow* GX_GS3DSceneManagerCreatePlane3DWindow(GS3DSceneManager* m, NativeWindowHandle* hWnd, BELMEVANPlane3DControl sink)
    {
        GSPlane3DWindow* w = Make<GSPlane3DWindow>("GSPlane3DWindow");
        SetPtr(w, "Scene", Make("GSPlane3DScene"));
        SetPtr(w, "HWnd", hWnd);
        Set(w, "Sink", sink);
        List(m, "Windows").Add((IntPtr)w);
        return w;
    }
    internal static void GX_GS3DSceneManagerFree(GS3DSceneManager* m, GS3DWindow* w) { List(m, "Windows").Remove((IntPtr)w); Free(Ptr(w, "Scene")); Free(w); }
    internal static GSEAction GX_GS3DWindowGetAction(GS3DWindow* w) => Get(w, "Action", GSEAction.None);

    internal static GSPlane3DScene* GX_GSPlane3DWindowGetScene(GSPlane3DWindow* w) => (GSPlane3DScene*)Ptr(w, "Scene");
    internal static GSMemoryLayer* GX_GSPlane3DSceneGetMemoryLayer(GSPlane3DScene* s) => (GSMemoryLayer*)Plane3DChild(s, "MemoryLayer", "GSMemoryLayer");
    internal static int GX_GSPlane3DWindowGetAxisVisible(GSPlane3DScene* s) => Flag(s, "AxisVisible");
    internal static void GX_GSPlane3DWindowSetAxisVisible(GSPlane3DScene* s, byte v) => Set(s, "AxisVisible", v != 0);
    internal static int GX_GSPlane3DWindowGetGridVisible(GSPlane3DScene* s) => Flag(s, "GridVisible");
    internal static void GX_GSPlane3DWindowSetGridVisible(GSPlane3DScene* s, byte v) => Set(s, "GridVisible", v != 0);
    internal static GS3DSceneRenderer* GX_GS3DSceneGetRenderer(GS3DScene* s) => (GS3DSceneRenderer*)Plane3DChild(s, "Renderer", "GS3DSceneRenderer");
    internal static int GX_GS3DSceneGetEhancedAntialiasing(GS3DSceneRenderer* r) => Flag(r, "EhancedAntialiasing");
    internal static void GX_GS3DSceneSetEhancedAntialiasing(GS3DSceneRenderer* r, byte v) => Set(r, "EhancedAntialiasing", v != 0);

    internal static GSFeature* GX_GSPlane3DSceneAddFeature(GSPlane3DScene* s, GSFeature* f)
    {
        if (St(s) == null || St(f) == null) return null;
        GSFeature* c = Clone(f);
        if (Get(c, "ID", 0) == 0) Set(c, "ID", ++plane3DLastID);
        List(s, "Features").Add((IntPtr)c);
        return c;
    }

    internal static GSFeature* GX_GSPlane3DSceneGetFeatureByIndex(GSPlane3DScene* s, int i) => (GSFeature*)At(s, "Features", i);
    internal static GSFeature* GX_GSPlane3DSceneGetFeatureByID(GSPlane3DScene* s, int id) => (GSFeature*)At(s, "Features", Plane3DIndexOf(s, "ID", id));
    internal static GSFeature* GX_GSPlane3DSceneGetFeatureByCustomID(GSPlane3DScene* s, int id) => (GSFeature*)At(s, "Features", Plane3DIndexOf(s, "CustomID", id));
    internal static void GX_GSPlane3DSceneRemoveFeature(GSPlane3DScene* s, GSFeature* f) => List(s, "Features").Remove((IntPtr)f);
    internal static void GX_GSPlane3DSceneRemoveFeatureByIndex(GSPlane3DScene* s, int i) => GX_GSPlane3DSceneRemoveFeature(s, GX_GSPlane3DSceneGetFeatureByIndex(s, i));
    internal static void GX_GSPlane3DSceneRemoveFeatureByID(GSPlane3DScene* s, int id) => GX_GSPlane3DSceneRemoveFeature(s, GX_GSPlane3DSceneGetFeatureByID(s, id));
    internal static void GX_GSPlane3DSceneRemoveFeatureByCustomID(GSPlane3DScene* s, int id) => GX_GSPlane3DSceneRemoveFeature(s, GX_GSPlane3DSceneGetFeatureByCustomID(s, id));
    internal static void GX_GSPlane3DSceneRemoveAllFeatures(GSPlane3DScene* s) => List(s, "Features").Clear();

    internal static GSPlane3DCameraController* GX_GSPlane3DSceneGetCameraController(GSPlane3DScene* s) => (GSPlane3DCameraController*)Plane3DChild(s, "CameraController", "GSPlane3DCameraController");
    internal static void GX_GSPlane3DSceneZoom(GSPlane3DCameraController* c, double ratio) => Set(c, "Zoom", Get(c, "Zoom", 1.0) * ratio);
    internal static void GX_GSPlane3DSceneTranslate(GSPlane3DCameraController* c, double x, double y, double z) => Plane3DMove(c, "Position", x, y, z);
    internal static void GX_GSPlane3DSceneRotate(GSPlane3DCameraController* c, double x, double y, double z) => Plane3DMove(c, "Rotation", x, y, z);
    internal static void GX_GSPlane3DSceneSetCameraPosition(GSPlane3DCameraController* c, double x, double y, double z) => Set(c, "Position", new[] { x, y, z });
    internal static void GX_GSPlane3DSceneSetCameraState(GSPlane3DCameraController* c, double x, double y, double z, double rx, double ry, double rz) { Set(c, "Position", new[] { x, y, z }); Set(c, "Rotation", new[] { rx, ry, rz }); }

    internal static void GX_GSCameraLookAtSetPosition(GSCameraLookAt* p, double x, double y, double z) => Set(p, "Position", new[] { x, y, z });
    internal static void GX_GSCameraLookAtSetDirection(GSCameraLookAt* p, double x, double y, double z) => Set(p, "Direction", new[] { x, y, z });
    internal static void GX_GSCameraLookAtSetUpDirection(GSCameraLookAt* p, double x, double y, double z) => Set(p, "UpDirection", new[] { x, y, z });
    internal static GSCameraState* GX_GSCameraStateClone(GSCameraState* p) => Clone(p);
}
