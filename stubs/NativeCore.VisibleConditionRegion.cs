// Plain stand-in of the native globe engine (see README): visible condition regions, made new or copied, and released.
public static unsafe partial class NativeCore
{
    internal static partial class DLLImport
    {
        internal static GSVisibleConditionRegion* gsvisiblecondtionregion_new() => Make<GSVisibleConditionRegion>("GSVisibleConditionRegion");
        internal static GSVisibleConditionRegion* gsvisiblecondtionregion_new(GSVisibleConditionRegion* p) => St(p) == null ? gsvisiblecondtionregion_new() : Clone(p);
        internal static void gsvisiblecondtionregion_delete(GSVisibleConditionRegion* p) => Free(p);
    }
}
