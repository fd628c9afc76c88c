// Plain stand-in of the native globe engine (see README): new camera states.
using static NativeCore;

internal static unsafe partial class BELMEVANCore
{
    internal static GSCameraState* GX_GSCreateCameraState() => Make<GSCameraState>("GSCameraState");
}
