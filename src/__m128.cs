/*
 * Opaque 16-byte native C++ value type with hidden contents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct __m128
{
	[FieldOffset(0)]
	private long data;
}
