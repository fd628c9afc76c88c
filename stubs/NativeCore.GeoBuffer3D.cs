// Plain stand-in of the native globe engine (see README): 3D graphic buffers keep their outline flag, colours, radius, thickness, corner slice angle, slice count and geometry.
public static unsafe partial class NativeCore
{
    internal static bool GSGeo3DBuffer_VisibleOutline_Get(GSGeo3DBuffer* p) => Get<byte>(p, "VisibleOutline") != 0;
    internal static void GSGeo3DBuffer_VisibleOutline_Set(GSGeo3DBuffer* p, byte v) => Set(p, "VisibleOutline", v);
    internal static uint GSGeo3DBuffer_Color_Get(GSGeo3DBuffer* p) => Get<uint>(p, "Color");
    internal static uint GSGeo3DBuffer_OutlineColor_Get(GSGeo3DBuffer* p) => Get<uint>(p, "OutlineColor");
    internal static double GSGeo3DBuffer_Radius_Get(GSGeo3DBuffer* p) => Get<double>(p, "Radius");
    internal static void GSGeo3DBuffer_Radius_Set(GSGeo3DBuffer* p, double v) => Set(p, "Radius", v);
    internal static double GSGeo3DBuffer_Thickness_Get(GSGeo3DBuffer* p) => Get<double>(p, "Thickness");
    internal static void GSGeo3DBuffer_Thickness_Set(GSGeo3DBuffer* p, double v) => Set(p, "Thickness", v);
    internal static double GSGeo3DBuffer_CornerSliceAngle_Get(GSGeo3DBuffer* p) => Get<double>(p, "CornerSliceAngle");
    internal static void GSGeo3DBuffer_CornerSliceAngle_Set(GSGeo3DBuffer* p, double v) => Set(p, "CornerSliceAngle", v);
    internal static int GSGeo3DBuffer_Slice_Get(GSGeo3DBuffer* p) => Get<int>(p, "Slice");
    internal static void GSGeo3DBuffer_Slice_Set(GSGeo3DBuffer* p, int v) => Set(p, "Slice", v);
    internal static GSGeometry* GSFeatureRenderer_Geometry_Get(GSFeatureRenderer* p) => (GSGeometry*)Ptr(p, "Geometry");
    internal static void GSFeatureRenderer_Geometry_Set(GSFeatureRenderer* p, GSGeometry* v) => SetPtr(p, "Geometry", v);
}
