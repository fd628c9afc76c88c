// Plain stand-in of the native globe engine (see README): terrains, their visibility, ID, dataset, no-data value and parent group.
using static NativeCore;

internal unsafe partial class Module1
{
    internal static int aizv(GSTerrain* p) => Get(p, "Visible", true) ? 1 : 0;
    internal static int aizm(GSTerrain* p) => Get(p, "ID", 0);
    internal static GSDataset* aizo(GSTerrain* p) => (GSDataset*)Ptr(p, "Dataset");
    internal static void aizn(GSTerrain* p, GSDataset* d) => SetPtr(p, "Dataset", d);
    internal static double aizl(GSTerrain* p) => Get(p, "NodataValue", -9999.0);
    internal static void aizk(GSTerrain* p, double v) => Set(p, "NodataValue", v);
    internal static GSTerrain* aizj(GSTerrain* p) => (GSTerrain*)Ptr(p, "Parent");
}
