// Plain stand-in of the native globe engine (see README): the entity geometries' sizes and angular ranges.
using static NativeCore;

internal unsafe partial class Module1
{
    internal static double aggx(GSGeoEllipFrustumEntity* p) => Get(p, "BottomXRadius", 0.0);
    internal static void aggw(GSGeoEllipFrustumEntity* p, double v) => Set(p, "BottomXRadius", v);
    internal static double aggv(GSGeoEllipFrustumEntity* p) => Get(p, "BottomYRadius", 0.0);
    internal static void aggu(GSGeoEllipFrustumEntity* p, double v) => Set(p, "BottomYRadius", v);
    internal static double aggt(GSGeoEllipFrustumEntity* p) => Get(p, "TopXRadius", 0.0);
    internal static void aggs(GSGeoEllipFrustumEntity* p, double v) => Set(p, "TopXRadius", v);
    internal static double aggr(GSGeoEllipFrustumEntity* p) => Get(p, "TopYRadius", 0.0);
    internal static void aggq(GSGeoEllipFrustumEntity* p, double v) => Set(p, "TopYRadius", v);
    internal static double aggp(GSGeoEllipFrustumEntity* p) => Get(p, "Length", 0.0);
    internal static void aggo(GSGeoEllipFrustumEntity* p, double v) => Set(p, "Length", v);
    internal static int aggn(GSGeoEllipFrustumEntity* p) => Get(p, "Slices", 0);
    internal static void aggm(GSGeoEllipFrustumEntity* p, int v) => Set(p, "Slices", v);

    internal static double agtq(GSGeoRangeEllipFrustumEntity* p) => Get(p, "StartAngle", 0.0);
    internal static void agtp(GSGeoRangeEllipFrustumEntity* p, double v) => Set(p, "StartAngle", v);
    internal static double agto(GSGeoRangeEllipFrustumEntity* p) => Get(p, "EndAngle", 0.0);
    internal static void agtn(GSGeoRangeEllipFrustumEntity* p, double v) => Set(p, "EndAngle", v);

    internal static double agtl(GSGeoRangeEllipCylinderEntity* p) => Get(p, "StartAngle", 0.0);
    internal static void agtk(GSGeoRangeEllipCylinderEntity* p, double v) => Set(p, "StartAngle", v);
    internal static double agtj(GSGeoRangeEllipCylinderEntity* p) => Get(p, "EndAngle", 0.0);
    internal static void agti(GSGeoRangeEllipCylinderEntity* p, double v) => Set(p, "EndAngle", v);

    internal static double agtz(GSGeoRangeEllipsoidEntity* p) => Get(p, "StartLon", 0.0);
    internal static void agty(GSGeoRangeEllipsoidEntity* p, double v) => Set(p, "StartLon", v);
    internal static double agtv(GSGeoRangeEllipsoidEntity* p) => Get(p, "EndLon", 0.0);
    internal static void agtu(GSGeoRangeEllipsoidEntity* p, double v) => Set(p, "EndLon", v);
    internal static double agtx(GSGeoRangeEllipsoidEntity* p) => Get(p, "StartLat", 0.0);
    internal static void agtw(GSGeoRangeEllipsoidEntity* p, double v) => Set(p, "StartLat", v);
    internal static double agtt(GSGeoRangeEllipsoidEntity* p) => Get(p, "EndLat", 0.0);
    internal static void agts(GSGeoRangeEllipsoidEntity* p, double v) => Set(p, "EndLat", v);
}
