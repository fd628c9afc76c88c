/*
 * Opaque 8-byte native C++ value type with hidden contents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct __m64
{
	[FieldOffset(0)]
	private long data;
}
