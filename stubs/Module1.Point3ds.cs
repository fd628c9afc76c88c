// Plain stand-in of the native globe engine (see README): point vectors, their ordered points, capacity, removal and copies.
using System;
using System.Collections.Generic;
using static NativeCore;

internal static unsafe partial class NativeLayout
{
    public partial struct NativeVectorBase { }
}

internal unsafe partial class Module1
{
    static void Point3dsFreeAll(void* p) { List<IntPtr> l = List(p, "Points"); foreach (IntPtr q in l) Free((void*)q); l.Clear(); }

    internal static NativePoint3dVector* Point3dsClone(NativePoint3dVector* p)
    {
        NativePoint3dVector* c = Clone(p);
        List<IntPtr> l = List(c, "Points");
        for (int i = 0; i < l.Count; i++) l[i] = (IntPtr)Clone((void*)l[i]);
        return c;
    }

    internal static void syq(NativeLayout.NativeVectorBase* p) => Point3dsFreeAll(p);
    internal static void stl(NativeLayout.NativeVectorBase* p, ulong n) => Set(p, "Capacity", n);
    internal static void unz(NativeLayout.NativeVectorBase* p) => Point3dsFreeAll(p);
    internal static void sxq(NativePoint3dVector* p) => Set(p, "Capacity", 0ul);

    internal static int unf(NativePoint3dVector* p, int index, int count)
    {
        List<IntPtr> l = List(p, "Points");
        if (index < 0 || index >= l.Count || count <= 0) return 0;
        count = Math.Min(count, l.Count - index);
        for (int i = index; i < index + count; i++) Free((void*)l[i]);
        l.RemoveRange(index, count);
        return count;
    }
}
