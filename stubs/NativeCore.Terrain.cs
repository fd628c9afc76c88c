// Plain stand-in of the native globe engine (see README): copies of terrains.
public static unsafe partial class NativeCore
{
    public static GSTerrain* GSTerrain_Clone(GSTerrain* p) => Clone(p);
}
