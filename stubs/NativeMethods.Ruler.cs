// Plain stand-in of the native globe engine (see README): the distance, area and height rulers, the sun, ocean and clouds renderers and the visibility analysis keep what callers set; nothing in this code hands one out, so a null handle reads defaults and ignores writes.
using System;
using static NativeCore;

public static unsafe partial class NativeCore
{
    public enum DistanceMeasureMode { Space, Sphere, Ground }
    public enum DistanceUnitMode { }
    public enum AreaMeasureMode { Space, Sphere, Ground }
    public enum AreaUnitMode { }
    public partial struct GSRulerDistance { }
    public partial struct GSRulerDistanceElem { }
    public partial struct GSRulerArea { }
    public partial struct GSRulerAreaElem { }
    public partial struct GSRulerHeight { }
    public partial struct GSSunRenderer { }
    public partial struct GSOceanRenderer { }
    public partial struct GSCloudsRenderer { }
    public partial struct GSVisibilityAnalysis { }
}

internal static unsafe partial class NativeMethods
{
    internal static void gscSetDistanceTotalLenMarkerStyle(GSRulerDistance* p, GSMarkerStyle3D* s) => SetPtr(p, "TotalLenMarkerStyle", s);
    internal static void gscSetDistanceLineStyle(GSRulerDistance* p, GSSimpleLineStyle3D* s) => SetPtr(p, "LineStyle", s);
    internal static DistanceMeasureMode gscGetDistanceMeasureMode(GSRulerDistance* p) => Get(p, "MeasureMode", DistanceMeasureMode.Space);
    internal static void gscSetDistanceMeasureMode(GSRulerDistance* p, DistanceMeasureMode v) => Set(p, "MeasureMode", v);
    internal static DistanceUnitMode gscGetDistanceUnitMode(GSRulerDistance* p) => Get(p, "UnitMode", default(DistanceUnitMode));
    internal static void gscSetDistanceUnitMode(GSRulerDistance* p, DistanceUnitMode v) => Set(p, "UnitMode", v);
    internal static double gscGetDistanceCurSpaceLength(GSRulerDistance* p) => Get(p, "CurSpaceLength", 0.0);
    internal static double gscGetDistanceTotalSpaceLength(GSRulerDistance* p) => Get(p, "TotalSpaceLength", 0.0);
    internal static double gscGetDistanceCurSphereLength(GSRulerDistance* p) => Get(p, "CurSphereLength", 0.0);
    internal static double gscGetDistanceTotalSphereLength(GSRulerDistance* p) => Get(p, "TotalSphereLength", 0.0);
    internal static double gscGetDistanceCurGroundLength(GSRulerDistance* p) => Get(p, "CurGroundLength", 0.0);
    internal static double gscGetDistanceTotalGroundLength(GSRulerDistance* p) => Get(p, "TotalGroundLength", 0.0);
    internal static double gscGetDistanceHoriLength(GSRulerDistance* p) => Get(p, "HoriLength", 0.0);
    internal static double gscGetDistanceVertiLength(GSRulerDistance* p) => Get(p, "VertiLength", 0.0);
    internal static void gscSetDistSlopeVisible(GSRulerDistance* p, byte v) => Set(p, "SlopeVisible", v != 0);
    internal static byte gscIsDistSlopeVisible(GSRulerDistance* p) => (byte)Flag(p, "SlopeVisible");
    internal static void gscSetDistAngleVisible(GSRulerDistance* p, byte v) => Set(p, "AngleVisible", v != 0);
    internal static byte gscIsDistAngleVisible(GSRulerDistance* p) => (byte)Flag(p, "AngleVisible");
    internal static void gscSetDistSlopeAngleVisible(GSRulerDistance* p, byte v) => Set(p, "SlopeAngleVisible", v != 0);
    internal static byte gscIsDistSlopeAngleVisible(GSRulerDistance* p) => (byte)Flag(p, "SlopeAngleVisible");
    internal static GSEditLineSetting* gscGetDistanceEditLineSetting(GSRulerDistance* p) => (GSEditLineSetting*)Ptr(p, "EditLineSetting");
    internal static void gscClearDistance(GSRulerDistance* p) => St(p)?.Bag.Clear();
    internal static GSRulerDistanceElem* gscComputeDistance(GSRulerDistance* p, GSGeoPolyline3D* line, DistanceMeasureMode mode) => null;
    internal static double gscGetDistDistanceValueFromElem(GSRulerDistance* p, GSRulerDistanceElem* e, DistanceMeasureMode mode) => Get(e, mode.ToString(), 0.0);
    internal static void gscDestroyDistanceResult(GSRulerDistanceElem* e) => St(e)?.Bag.Clear();
    internal static void gscDeleteDistanceResult(GSRulerDistanceElem* e) => Free(e);

    internal static AreaMeasureMode gscGetAreaMeasureMode(GSRulerArea* p) => Get(p, "MeasureMode", AreaMeasureMode.Space);
    internal static void gscSetAreaMeasureMode(GSRulerArea* p, AreaMeasureMode v) => Set(p, "MeasureMode", v);
    internal static AreaUnitMode gscGetAreaUnitMode(GSRulerArea* p) => Get(p, "UnitMode", default(AreaUnitMode));
    internal static void gscSetAreaUnitMode(GSRulerArea* p, AreaUnitMode v) => Set(p, "UnitMode", v);
    internal static double gscGetAreaSphereArea(GSRulerArea* p) => Get(p, "SphereArea", 0.0);
    internal static double gscGetAreaGroundArea(GSRulerArea* p) => Get(p, "GroundArea", 0.0);
    internal static double gscGetAreaSpaceArea(GSRulerArea* p) => Get(p, "SpaceArea", 0.0);
    internal static void gscSetAreaLengthVisible(GSRulerArea* p, byte v) => Set(p, "LengthVisible", v != 0);
    internal static byte gscIsAreaLengthVisible(GSRulerArea* p) => (byte)Flag(p, "LengthVisible");
    internal static void gscSetAreaAngleVisible(GSRulerArea* p, byte v) => Set(p, "AngleVisible", v != 0);
    internal static byte gscIsAreaAngleVisible(GSRulerArea* p) => (byte)Flag(p, "AngleVisible");
    internal static GSEditPolygonSetting* gscGetAreaEditPolygonSetting(GSRulerArea* p) => (GSEditPolygonSetting*)Ptr(p, "EditPolygonSetting");
    internal static void gscClearArea(GSRulerArea* p) => St(p)?.Bag.Clear();
    internal static GSRulerAreaElem* gscComputeArea(GSRulerArea* p, GSGeoPolygon3D* polygon, AreaMeasureMode mode) => null;
    internal static double gscGetAreaAreaValueFromElem(GSRulerArea* p, GSRulerAreaElem* e, AreaMeasureMode mode) => Get(e, mode.ToString(), 0.0);
    internal static void gscDestroyAreaResult(GSRulerAreaElem* e) => St(e)?.Bag.Clear();
    internal static void gscDeleteAreaResult(GSRulerAreaElem* e) => Free(e);

    internal static byte gscGetHeightSpaceMeasure(GSRulerHeight* p) => (byte)Flag(p, "SpaceMeasure");
    internal static void gscSetHeightSpaceMeasure(GSRulerHeight* p, byte v) => Set(p, "SpaceMeasure", v != 0);
    internal static double gscGetHeightSpaceHeight(GSRulerHeight* p) => Get(p, "SpaceHeight", 0.0);
    internal static double gscGetHeightHeightToGround(GSRulerHeight* p) => Get(p, "HeightToGround", 0.0);
    internal static double gscGetHeightHeightToSea(GSRulerHeight* p) => Get(p, "HeightToSea", 0.0);
    internal static void gscClearHeight(GSRulerHeight* p) => St(p)?.Bag.Clear();

    internal static byte gscIsSunRealTimePos(GSSunRenderer* p) => (byte)Flag(p, "RealTimePos");
    internal static void gscSetSunRealTimePosFlag(GSSunRenderer* p, byte v) => Set(p, "RealTimePos", v != 0);
    internal static double gscGetSunDistanceToEarth(GSSunRenderer* p) => Get(p, "DistanceToEarth", 0.0);
    internal static void gscSetSunDistanceToEarth(GSSunRenderer* p, double v) => Set(p, "DistanceToEarth", v);
    internal static double gscGetSunRadius(GSSunRenderer* p) => Get(p, "Radius", 0.0);
    internal static void gscSetSunRadius(GSSunRenderer* p, double v) => Set(p, "Radius", v);
    internal static void gscSetSunPositionByTime(GSSunRenderer* p, int year, int month, int date, int hour, int minute, int second) => Set(p, "PositionTime", new[] { year, month, date, hour, minute, second });

    internal static double gscGetOceanSeaLevel(GSOceanRenderer* p) => Get(p, "SeaLevel", 0.0);
    internal static void gscSetOceanSeaLevel(GSOceanRenderer* p, double v) => Set(p, "SeaLevel", v);
    internal static void gscSimulateSeaState(GSOceanRenderer* p, double beaufort, double windDirection) => Set(p, "SeaState", new[] { beaufort, windDirection });
    internal static void gscRemoveAllShipWake(GSOceanRenderer* p) => List(p, "ShipWakes").Clear();
    internal static void gscRemoveAllRotorWash(GSOceanRenderer* p) => List(p, "RotorWashes").Clear();

    internal static double gscGetCloudsMaxVisibleAlt(GSCloudsRenderer* p) => Get(p, "MaxVisibleAlt", 0.0);
    internal static void gscSetCloudsMaxVisibleAlt(GSCloudsRenderer* p, double v) => Set(p, "MaxVisibleAlt", v);
    internal static double gscGetCumulusCongestusCloudsAlt(GSCloudsRenderer* p) => Get(p, "CumulusCongestusCloudsAlt", 0.0);
    internal static void gscSetCumulusCongestusCloudsAlt(GSCloudsRenderer* p, double v) => Set(p, "CumulusCongestusCloudsAlt", v);
    internal static double gscGetCirrusCloudsAlt(GSCloudsRenderer* p) => Get(p, "CirrusCloudsAlt", 0.0);
    internal static void gscSetCirrusCloudsAlt(GSCloudsRenderer* p, double v) => Set(p, "CirrusCloudsAlt", v);

    internal static uint gscGetVisibilityAnalysisVisibleAreaColor(GSVisibilityAnalysis* p) => Get(p, "VisibleAreaColor", 0u);
    internal static uint gscGetVisibilityAnalysisHiddenAreaColor(GSVisibilityAnalysis* p) => Get(p, "HiddenAreaColor", 0u);
}
