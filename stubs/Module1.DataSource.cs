// Plain stand-in of the native globe engine (see README): data sources with their ordered datasets, flags and last error code; datasets' owner and flags; connections.
using System;
using System.Collections.Generic;
using static NativeCore;

internal unsafe partial class Module1
{
    static int DataSourceDone(GSDataSource* p, bool ok) { Set(p, "ErrorCode", ok ? 0 : 1); return ok ? 1 : 0; }

    static void DataSourceDrop(GSDataSource* p, int i)
    {
        List<IntPtr> l = List(p, "Datasets");
        if (DataSourceDone(p, i >= 0 && i < l.Count) == 0) return;
        SetPtr((void*)l[i], "Owner", null);
        l.RemoveAt(i);
    }

    internal static GSDataSourceCnn* DataSourceCnnCopy(GSDataSourceCnn* src) { GSDataSourceCnn* p = afxa((GSDataSourceCnn*)@new(312)); afwz(p, src); return p; }

    internal static GSDataSourceCnn* afxa(GSDataSourceCnn* p) { if (St(p) != null) St(p).Kind = "GSDataSourceCnn"; return p; }
    internal static void afwz(GSDataSourceCnn* dst, GSDataSourceCnn* src) { if (St(dst) == null || St(src) == null) return; CopyState(dst, src); dst->m_nType = src->m_nType; }
    internal static void afwy(GSDataSourceCnn* p) { }

    internal static GSDataset* afwu(GSDataSource* p, int i) => (GSDataset*)At(p, "Datasets", i);
    internal static int afwt(GSDataSource* p) => List(p, "Datasets").Count;
    internal static int afwq(GSDataSource* p) => Get(p, "IsCloseSaved", true) ? 1 : 0;
    internal static void afwp(GSDataSource* p, byte v) => Set(p, "IsCloseSaved", v != 0);
    internal static int afwo(GSDataSource* p) => Flag(p, "ReadOnly");
    internal static void afwn(GSDataSource* p, byte v) => Set(p, "ReadOnly", v != 0);
    internal static GSDataSourceCnn* afwh(GSDataSource* p) => (GSDataSourceCnn*)Ptr(p, "Connection");
    internal static int afvy(GSDataSource* p) => Get(p, "ErrorCode", 0);

    internal static void afwg(GSDataSource* p, GSDataset* d)
    {
        if (DataSourceDone(p, St(d) != null && !List(p, "Datasets").Contains((IntPtr)d)) == 0) return;
        List(Ptr(d, "Owner"), "Datasets").Remove((IntPtr)d);
        List(p, "Datasets").Add((IntPtr)d);
        SetPtr(d, "Owner", p);
    }

    internal static void afwf(GSDataSource* p, GSDataset* d) => DataSourceDrop(p, List(p, "Datasets").IndexOf((IntPtr)d));
    internal static void afwe(GSDataSource* p, int i) => DataSourceDrop(p, i);
    internal static void afwb(GSDataSource* p) { while (afwt(p) > 0) DataSourceDrop(p, 0); DataSourceDone(p, true); }

    internal static GSDataSource* afvx(GSDataset* p) => (GSDataSource*)Ptr(p, "Owner");
    internal static int afvw(GSDataset* p) => Get(p, "IsOpened", true) ? 1 : 0;
    internal static int afvv(GSDataset* p) => Get(p, "IsCloseSaved", true) ? 1 : 0;
    internal static void afvu(GSDataset* p, byte v) => Set(p, "IsCloseSaved", v != 0);
    internal static void afvs(GSDataset* p) => List(p, "KMZAppendFiles").Clear();
}
