// Plain stand-in of the native globe engine (see README): the two-DEM contrast; the SDK gives it no DEMs, so its analysis compares no cells and its eight totals come to 0.
using static NativeCore;

internal static unsafe partial class NativeModule
{
    static readonly string[] demContrastTotals = { "TotalDigVolum", "TotalFillVolum", "TotalDigArea", "TotalFillArea", "TotalDigVolum1", "TotalFillVolum1", "TotalDigArea1", "TotalFillArea1" };

    internal static GSTwoDemContrastAnalyse* TwoDemContrastAnalyseConstruct(GSTwoDemContrastAnalyse* p) { if (St(p) is State s) s.Kind = "GSTwoDemContrastAnalyse"; return p; }
    internal static void TwoDemContrastAnalyseDestruct(GSTwoDemContrastAnalyse* p) => St(p)?.Bag.Clear();
    internal static void TwoDemContrastAnalyseAnalyse(GSTwoDemContrastAnalyse* p) { foreach (string k in demContrastTotals) Set(p, k, 0.0); }
    internal static double TwoDemContrastAnalyseGetTotalDigVolum(GSTwoDemContrastAnalyse* p) => Get(p, "TotalDigVolum", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalFillVolum(GSTwoDemContrastAnalyse* p) => Get(p, "TotalFillVolum", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalDigArea(GSTwoDemContrastAnalyse* p) => Get(p, "TotalDigArea", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalFillArea(GSTwoDemContrastAnalyse* p) => Get(p, "TotalFillArea", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalDigVolum1(GSTwoDemContrastAnalyse* p) => Get(p, "TotalDigVolum1", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalFillVolum1(GSTwoDemContrastAnalyse* p) => Get(p, "TotalFillVolum1", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalDigArea1(GSTwoDemContrastAnalyse* p) => Get(p, "TotalDigArea1", 0.0);
    internal static double TwoDemContrastAnalyseGetTotalFillArea1(GSTwoDemContrastAnalyse* p) => Get(p, "TotalFillArea1", 0.0);
}
