// Plain stand-in of the native globe engine (see README): the engine-wide manager that the workspace releases.
using static NativeCore;

internal static unsafe partial class NativeModule
{
    internal static BELMEVANProjectManager* GetManager() => BELMEVANProjectManager.getInstance();
    internal static void ManagerReleaseResource(BELMEVANProjectManager* p) => BELMEVANProjectManager.ReleaseResource(p);
}
