// Plain stand-in of the native globe engine (see README): copies of features; feature folders, each holding its own ordered feature list.
public static unsafe partial class NativeCore
{
    public static GSFeature* GSFeature_Clone(GSFeature* p) => Clone(p);
    public static GSFeature* GSFeature_New() => Make<GSFeature>("GSFeature");

    public static GSFeatureFolder* GSFeatureFolder_new() => Make<GSFeatureFolder>("GSFeatureFolder");

    public partial struct GSFeatureFolder
    {
        public GSFeatureList* GetFeatureList() => Is(Self(ref this), "GSFeatureFolder") ? (GSFeatureList*)Self(ref this) : null;
    }

    public partial struct GSFeatureList
    {
        public int GetCount() => List(Self(ref this), "Features").Count;
    }
}
