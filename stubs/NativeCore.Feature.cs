// Plain stand-in of the native globe engine (see README): copies of features.
public static unsafe partial class NativeCore
{
    public static GSFeature* GSFeature_Clone(GSFeature* p) => Clone(p);
    public static GSFeature* GSFeature_New() => Make<GSFeature>("GSFeature");
}
