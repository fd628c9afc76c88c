// Plain stand-in of the native globe engine (see README): memory blocks of the engine's allocator.
internal unsafe partial class Module1
{
    internal static void* @new(ulong size) => NativeCore.Alloc(size);
    internal static void delete(void* p, ulong size) => NativeCore.Free(p);
    internal static void delete(void* p) => NativeCore.Free(p);
}
