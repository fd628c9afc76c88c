// Plain stand-in of the native globe engine (see README): memory blocks of the engine's allocator, as NativeModule's callers name them.
internal static unsafe partial class NativeModule
{
    internal static void* @new(ulong size) => NativeCore.Alloc(size);
    internal static void delete(void* p, ulong size) => NativeCore.Free(p);
}
