// Plain stand-in of the native globe engine (see README): point vectors keep their points as one flat x,y,z array.
using System;
using System.Linq;
using static NativeCore;

internal static partial class NativeLayout { internal partial struct NativeVectorBase { } }

internal unsafe partial class Module1
{
    internal static void stl(NativeLayout.NativeVectorBase* v, ulong capacity) => Set(v, "Capacity", capacity);
    internal static void syq(NativeLayout.NativeVectorBase* v) => Set(v, "Points", new double[0]);
    internal static void unz(NativeLayout.NativeVectorBase* v) => Set(v, "Points", new double[0]);
    internal static void sxq(NativePoint3dVector* v) => Set(v, "Capacity", 0ul);
    internal static int unf(NativePoint3dVector* v, int index, int count)
    {
        double[] a = Get<double[]>(v, "Points") ?? new double[0];
        int n = index < 0 || index >= a.Length / 3 ? 0 : Math.Max(0, Math.Min(count, a.Length / 3 - index));
        Set(v, "Points", a.Take(3 * index).Concat(a.Skip(3 * (index + n))).ToArray());
        return n;
    }
}
