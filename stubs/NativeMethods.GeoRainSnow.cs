// Plain stand-in of the native globe engine (see README): rain and snow geometries keep their emitter settings and their own copy of the area polygon.
using System;
using static NativeCore;

public static unsafe partial class NativeCore
{
    public partial struct GSGeoRain { }
    public partial struct GSGeoSnow { }
}

internal static unsafe partial class NativeMethods
{
    internal static float gscGetGeoRainEmitPerSec(GSGeoRain* p) => Get(p, "EmitPerSec", 0f);
    internal static void gscSetGeoRainEmitPerSec(GSGeoRain* p, float v) => Set(p, "EmitPerSec", v);
    internal static int gscGetGeoRainMaxCount(GSGeoRain* p) => Get(p, "MaxCount", 0);
    internal static void gscSetGeoRainMaxCount(GSGeoRain* p, int v) => Set(p, "MaxCount", v);
    internal static float gscGetGeoRainDirectionFix(GSGeoRain* p) => Get(p, "DirectionFix", 0f);
    internal static void gscSetGeoRainDirectionFix(GSGeoRain* p, float v) => Set(p, "DirectionFix", v);
    internal static float gscGetGeoRainDirectionRnd(GSGeoRain* p) => Get(p, "DirectionRnd", 0f);
    internal static void gscSetGeoRainDirectionRnd(GSGeoRain* p, float v) => Set(p, "DirectionRnd", v);
    internal static float gscGetGeoRainEmitterXZAngleFix(GSGeoRain* p) => Get(p, "EmitterXZAngleFix", 0f);
    internal static void gscSetGeoRainEmitterXZAngleFix(GSGeoRain* p, float v) => Set(p, "EmitterXZAngleFix", v);
    internal static void gscSetGeoRainSizeFix(GSGeoRain* p, float x, float y) => Set(p, "SizeFix", new[] { x, y });
    internal static void gscSetGeoRainSizeRnd(GSGeoRain* p, float x, float y) => Set(p, "SizeRnd", new[] { x, y });
    internal static GSGeoPolygon3D* gscGetGeoRainArea(GSGeoRain* p) => (GSGeoPolygon3D*)Ptr(p, "Area");
    internal static void gscSetGeoRainArea(GSGeoRain* p, GSGeoPolygon3D* v) => DLLImport.GeoOwn(p, "Area", v);

    internal static float gscGetGeoSnowEmitPerSec(GSGeoSnow* p) => Get(p, "EmitPerSec", 0f);
    internal static void gscSetGeoSnowEmitPerSec(GSGeoSnow* p, float v) => Set(p, "EmitPerSec", v);
    internal static int gscGetGeoSnowMaxCount(GSGeoSnow* p) => Get(p, "MaxCount", 0);
    internal static void gscSetGeoSnowMaxCount(GSGeoSnow* p, int v) => Set(p, "MaxCount", v);
    internal static float gscGetGeoSnowDirectionFix(GSGeoSnow* p) => Get(p, "DirectionFix", 0f);
    internal static void gscSetGeoSnowDirectionFix(GSGeoSnow* p, float v) => Set(p, "DirectionFix", v);
    internal static float gscGetGeoSnowDirectionRnd(GSGeoSnow* p) => Get(p, "DirectionRnd", 0f);
    internal static void gscSetGeoSnowDirectionRnd(GSGeoSnow* p, float v) => Set(p, "DirectionRnd", v);
    internal static float gscGetGeoSnowEmitterXZAngleFix(GSGeoSnow* p) => Get(p, "EmitterXZAngleFix", 0f);
    internal static void gscSetGeoSnowEmitterXZAngleFix(GSGeoSnow* p, float v) => Set(p, "EmitterXZAngleFix", v);
    internal static void gscSetGeoSnowSizeFix(GSGeoSnow* p, float x, float y) => Set(p, "SizeFix", new[] { x, y });
    internal static void gscSetGeoSnowSizeRnd(GSGeoSnow* p, float x, float y) => Set(p, "SizeRnd", new[] { x, y });
    internal static GSGeoPolygon3D* gscGetGeoSnowArea(GSGeoSnow* p) => (GSGeoPolygon3D*)Ptr(p, "Area");
    internal static void gscSetGeoSnowArea(GSGeoSnow* p, GSGeoPolygon3D* v) => DLLImport.GeoOwn(p, "Area", v);
}
