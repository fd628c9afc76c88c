// Plain stand-in of the native globe engine (see README): copies of styles and the simple polygon style's fill colour and texture parameters.
using static NativeCore;

internal static unsafe partial class NativeMethods
{
    internal static GSStyle* StyleClone(GSStyle* p) => (GSStyle*)StyleDeepClone(p);
    internal static uint SimplePolygonStyleGetFillColor(GSSimplePolygonStyle3D* p) => Get(p, "FillColor", 0xFFFFFFFFu);
    internal static GSTextureParam* SimplePolygonStyleGetTextureParam(GSSimplePolygonStyle3D* p) => (GSTextureParam*)Ptr(p, "TextureParam");
    internal static void SimplePolygonStyleSetTextureParam(GSSimplePolygonStyle3D* p, GSTextureParam* t) => SetPtr(p, "TextureParam", Clone(t));
}
