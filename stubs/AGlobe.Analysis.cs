// Plain stand-in of the native globe engine (see README): skyline, viewshed, view-envelope and 3D viewshed analyses keep their settings; a 3D viewshed keeps the analyses attached to it; profile points are released.
using System;
using static NativeCore;

internal static unsafe partial class AGlobe
{
    internal static int GSSkylineGetLineWidth(GSSkylineRenderer* p) => Get<int>(p, "LineWidth");
    internal static void GSSkylineSetLineWidth(GSSkylineRenderer* p, int v) => Set(p, "LineWidth", v);
    internal static uint GSSkylineGetLineColor(GSSkylineRenderer* p) => Get<uint>(p, "LineColor");

    internal static double GSViewshedAnalysisGetCenterHeight(GSViewshedAnalysis* p) => Get<double>(p, "CenterHeight");
    internal static void GSViewshedAnalysisSetCenterHeight(GSViewshedAnalysis* p, double v) => Set(p, "CenterHeight", v);
    internal static uint GSViewshedAnalysisGetVisibleAreaColor(GSViewshedAnalysis* p) => Get<uint>(p, "VisibleAreaColor");
    internal static uint GSViewshedAnalysisGetHiddenAreaColor(GSViewshedAnalysis* p) => Get<uint>(p, "HiddenAreaColor");

    internal static double GSViewEnvelopeAnalysisGetCenterHeight(GSViewEnvelopeAnalysis* p) => Get<double>(p, "CenterHeight");
    internal static void GSViewEnvelopeAnalysisSetCenterHeight(GSViewEnvelopeAnalysis* p, double v) => Set(p, "CenterHeight", v);
    internal static uint GSViewEnvelopeAnalysisGetVisibleAreaColor(GSViewEnvelopeAnalysis* p) => Get<uint>(p, "VisibleAreaColor");
    internal static uint GSViewEnvelopeAnalysisGetHiddenAreaColor(GSViewEnvelopeAnalysis* p) => Get<uint>(p, "HiddenAreaColor");
    internal static byte GSViewEnvelopeAnalysisIsFill(GSViewEnvelopeAnalysis* p) => Get<byte>(p, "Fill");
    internal static void GSViewEnvelopeAnalysisSetFill(GSViewEnvelopeAnalysis* p, byte v) => Set(p, "Fill", v);
    internal static byte GSViewEnvelopeAnalysisIsLineVisible(GSViewEnvelopeAnalysis* p) => Get<byte>(p, "LineVisible");
    internal static void GSViewEnvelopeAnalysisSetLineVisible(GSViewEnvelopeAnalysis* p, byte v) => Set(p, "LineVisible", v);
    internal static byte GSViewEnvelopeAnalysisIsCalcVisible(GSViewEnvelopeAnalysis* p) => Get<byte>(p, "CalcVisible");
    internal static void GSViewEnvelopeAnalysisSetCalcVisible(GSViewEnvelopeAnalysis* p, byte v) => Set(p, "CalcVisible", v);
    internal static byte GSViewEnvelopeAnalysisIsHori0LineVisible(GSViewEnvelopeAnalysis* p) => Get<byte>(p, "Hori0LineVisible");
    internal static void GSViewEnvelopeAnalysisSetHori0LineVisible(GSViewEnvelopeAnalysis* p, byte v) => Set(p, "Hori0LineVisible", v);
    internal static float GSViewEnvelopeAnalysisGetLineWidth(GSViewEnvelopeAnalysis* p) => Get<float>(p, "LineWidth");
    internal static void GSViewEnvelopeAnalysisSetLineWidth(GSViewEnvelopeAnalysis* p, float v) => Set(p, "LineWidth", v);
    internal static float GSViewEnvelopeAnalysisGetHoriOLineWidth(GSViewEnvelopeAnalysis* p) => Get<float>(p, "HoriOLineWidth");
    internal static void GSViewEnvelopeAnalysisSetHoriOLineWidth(GSViewEnvelopeAnalysis* p, float v) => Set(p, "HoriOLineWidth", v);
    internal static int GSViewEnvelopeAnalysisGetSampleNum(GSViewEnvelopeAnalysis* p) => Get<int>(p, "SampleNum");
    internal static void GSViewEnvelopeAnalysisSetSampleNum(GSViewEnvelopeAnalysis* p, int v) => Set(p, "SampleNum", v);
    internal static void GSViewEnvelopeAnalysisRemoveAnalyzeByIndex(GSViewEnvelopeAnalysis* p, int i) { var l = List(p, "Analyses"); if (i >= 0 && i < l.Count) l.RemoveAt(i); }
    internal static int GSViewEnvelopeAnalysisGetAnalyzeCount(GSViewEnvelopeAnalysis* p) => List(p, "Analyses").Count;

    internal static double GSViewshed3DAnalysisGetDirection(GSViewshed3DAnalysis* p) => Get<double>(p, "Direction");
    internal static void GSViewshed3DAnalysisSetDirection(GSViewshed3DAnalysis* p, double v) => Set(p, "Direction", v);
    internal static double GSViewshed3DAnalysisGetPitch(GSViewshed3DAnalysis* p) => Get<double>(p, "Pitch");
    internal static void GSViewshed3DAnalysisSetPitch(GSViewshed3DAnalysis* p, double v) => Set(p, "Pitch", v);
    internal static double GSViewshed3DAnalysisGetHorizontalFov(GSViewshed3DAnalysis* p) => Get<double>(p, "HorizontalFov");
    internal static void GSViewshed3DAnalysisSetHorizontalFov(GSViewshed3DAnalysis* p, double v) => Set(p, "HorizontalFov", v);
    internal static double GSViewshed3DAnalysisGetVerticalFov(GSViewshed3DAnalysis* p) => Get<double>(p, "VerticalFov");
    internal static void GSViewshed3DAnalysisSetVerticalFov(GSViewshed3DAnalysis* p, double v) => Set(p, "VerticalFov", v);
    internal static double GSViewshed3DAnalysisGetDistance(GSViewshed3DAnalysis* p) => Get<double>(p, "Distance");
    internal static void GSViewshed3DAnalysisSetDistance(GSViewshed3DAnalysis* p, double v) => Set(p, "Distance", v);
    internal static uint GSViewshed3DAnalysisGetVisibleAreaColor(GSViewshed3DAnalysis* p) => Get<uint>(p, "VisibleAreaColor");
    internal static uint GSViewshed3DAnalysisGetHiddenAreaColor(GSViewshed3DAnalysis* p) => Get<uint>(p, "HiddenAreaColor");
    internal static bool GSViewshed3DAnalysisSet(GSViewshed3DAnalysis* p, GSViewshed3DAnalysis* o) { var l = List(p, "Attached"); if (St(p) == null || o == null || l.Contains((IntPtr)o)) return false; l.Add((IntPtr)o); return true; }
    internal static bool GSViewshed3DAnalysisUnset(GSViewshed3DAnalysis* p, GSViewshed3DAnalysis* o) => List(p, "Attached").Remove((IntPtr)o);

    internal static void GSPoint3dFree(GSPoint3d* p) => St(p)?.Bag.Clear();
}
