// Plain stand-in of the native globe engine (see README): the data manager's data sources, made from and found by their connection.
using System;
using System.Collections.Generic;
using static NativeCore;

internal static unsafe partial class BELMEVANCore
{
    static bool DataManagerSameCnn(GSDataSourceCnn* a, GSDataSourceCnn* b)
    {
        if (St(a) == null || St(b) == null || a->m_nType != b->m_nType || St(a).Bag.Count != St(b).Bag.Count) return false;
        foreach (KeyValuePair<string, object> e in St(a).Bag) if (!St(b).Bag.TryGetValue(e.Key, out object v) || !Equals(e.Value, v)) return false;
        return true;
    }

    internal static int GX_GSDataManager_GetDataSourceCount(GSDataManager* p) => List(p, "DataSources").Count;

    internal static GSDataSource* GX_GSDataManager_CreateDataSource(GSDataManager* p, GSDataSourceCnn* cnn, int* status)
    {
        *status = St(p) != null && St(cnn) != null ? 0 : 1;
        if (*status != 0) return null;
        GSDataSource* ds = Make<GSDataSource>("GSDataSource");
        SetPtr(ds, "Connection", Module1.DataSourceCnnCopy(cnn));
        List(p, "DataSources").Add((IntPtr)ds);
        return ds;
    }

    internal static GSDataSource* GX_GSDataManager_OpenDataSource(GSDataManager* p, GSDataSourceCnn* cnn, int* status)
    {
        foreach (IntPtr ds in List(p, "DataSources")) if (DataManagerSameCnn((GSDataSourceCnn*)Ptr((void*)ds, "Connection"), cnn)) { *status = 0; return (GSDataSource*)ds; }
        *status = 1;
        return null;
    }

    internal static void GX_GSDataSourceCnn_Set(GSDataSourceCnn* p, string server, string port, string driver, string database, string user, string password)
    {
        Set(p, "Server", server); Set(p, "Port", port); Set(p, "Driver", driver); Set(p, "DataBase", database); Set(p, "User", user); Set(p, "Password", password);
    }
}
