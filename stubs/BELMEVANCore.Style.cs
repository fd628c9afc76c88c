// Plain stand-in of the native globe engine (see README): icon point styles.
using static NativeCore;

internal static unsafe partial class BELMEVANCore
{
    internal static GSIconPointStyle3D* GX_GSCreateIconPointStyle3D() => Make<GSIconPointStyle3D>("GSIconPointStyle3D");
    internal static GSStyle* GX_GSCreateIconPointStyle3DFromStyle(GSStyle* p) => (GSStyle*)StyleDeepClone(p);
    internal static uint GX_GSIconPointStyle3D_GetIconColor(GSIconPointStyle3D* p) => Get(p, "IconColor", 0xFFFFFFFFu);
    internal static float GX_GSIconPointStyle3D_GetIconScale(GSIconPointStyle3D* p) => Get(p, "IconScale", 1f);
    internal static void GX_GSIconPointStyle3D_SetIconScale(GSIconPointStyle3D* p, float v) => Set(p, "IconScale", v);
    internal static GSString* GX_GSIconPointStyle3D_GetIconPath(GSIconPointStyle3D* p) => (GSString*)Ptr(p, "IconPath");
    internal static byte GX_GSIconPointStyle3D_GetFixedSize(GSIconPointStyle3D* p) => (byte)Flag(p, "FixedSize");
    internal static void GX_GSIconPointStyle3D_SetFixedSize(GSIconPointStyle3D* p, byte v) => Set(p, "FixedSize", v != 0);
    internal static byte GX_GSIconPointStyle3D_GetIconAvoidance(GSIconPointStyle3D* p) => (byte)Flag(p, "IconAvoidance");
    internal static void GX_GSIconPointStyle3D_SetIconAvoidance(GSIconPointStyle3D* p, byte v) => Set(p, "IconAvoidance", v != 0);
}
