/*
 * Opaque 16-byte native C++ type with no fields that managed code can use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct _Dconst
{
	[FieldOffset(0)]
	private long data;
}
