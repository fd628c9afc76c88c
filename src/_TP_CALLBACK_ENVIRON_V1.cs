/*
 * Opaque 64-byte native C++ type passed through without managed access.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V1
{
	private long data;
}
