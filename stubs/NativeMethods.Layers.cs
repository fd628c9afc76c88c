// Plain stand-in of the native globe engine (see README): the ordered layer and terrain collections, their IDs and removal with or without the dataset.
using System;
using System.Collections.Generic;
using static NativeCore;

internal static unsafe partial class NativeMethods
{
    static int layersLastID;

    static int LayersIndexOfID(void* c, string key, int id) => List(c, key).FindIndex(x => Get((void*)x, "ID", 0) == id);

    static void* LayersPut(void* c, string key, void* item, void* dataset)
    {
        if (St(c) == null || St(item) == null) return null;
        if (dataset != null) SetPtr(item, "Dataset", dataset);
        if (Get(item, "ID", 0) == 0) Set(item, "ID", ++layersLastID);
        if (!List(c, key).Contains((IntPtr)item)) List(c, key).Add((IntPtr)item);
        return item;
    }

    static int LayersDropAt(void* c, string key, int i, int withDataset)
    {
        List<IntPtr> l = List(c, key);
        if (i < 0 || i >= l.Count) return 0;
        void* d = Ptr((void*)l[i], "Dataset");
        l.RemoveAt(i);
        if (withDataset != 0 && d != null) { List(Ptr(d, "Owner"), "Datasets").Remove((IntPtr)d); SetPtr(d, "Owner", null); }
        return 1;
    }

    internal static GSLayer* LayersGetAt(GSLayers* p, int i) => (GSLayer*)At(p, "Layers", i);
    internal static GSLayer* LayersGetByID(GSLayers* p, int id) => (GSLayer*)At(p, "Layers", LayersIndexOfID(p, "Layers", id));
    internal static int LayersGetIndex(GSLayers* p, GSLayer* l) => List(p, "Layers").IndexOf((IntPtr)l);
    internal static GSLayer* LayersAdd(GSLayers* p, GSDataset* d) => St(p) == null ? null : (GSLayer*)LayersPut(p, "Layers", Make(Is(d, "GSFeatureDataset") ? "GSFeatureLayer" : Is(d, "GSRasterDataset") ? "GSImageLayer" : "GSLayer"), d);
    internal static GSLayer* LayersFindGeLayer(GSLayers* p) => null;
    internal static int LayersRemove(GSLayers* p, GSLayer* l, byte withDataset) => LayersDropAt(p, "Layers", List(p, "Layers").IndexOf((IntPtr)l), withDataset);
    internal static int LayersRemove(GSLayers* p, int i) => LayersDropAt(p, "Layers", i, 0);
    internal static int LayersRemoveByID(GSLayers* p, int id, int withDataset) => LayersDropAt(p, "Layers", LayersIndexOfID(p, "Layers", id), withDataset);
    internal static void LayersRemoveAll(GSLayers* p, int withDataset) { while (LayersDropAt(p, "Layers", 0, withDataset) != 0) { } }
    internal static void LayersMoveUp(GSLayers* p, int i) => LayerListMove(List(p, "Layers"), i, i - 1);
    internal static void LayersMoveDown(GSLayers* p, int i) => LayerListMove(List(p, "Layers"), i, i + 1);
    internal static void LayersMoveTo(GSLayers* p, int from, int to) => LayerListMove(List(p, "Layers"), from, to);

    internal static GSTerrain* TerrainsGetAt(GSTerrains* p, int i) => (GSTerrain*)At(p, "Terrains", i);
    internal static GSTerrain* TerrainsGetByID(GSTerrains* p, int id) => (GSTerrain*)At(p, "Terrains", LayersIndexOfID(p, "Terrains", id));
    internal static int TerrainsGetIndex(GSTerrains* p, GSTerrain* t) => List(p, "Terrains").IndexOf((IntPtr)t);
    internal static GSTerrain* TerrainsAdd(GSTerrains* p, GSTerrain* t) => (GSTerrain*)LayersPut(p, "Terrains", t, null);
    internal static GSTerrain* TerrainsAdd(GSTerrains* p, GSDataset* d) => St(p) == null ? null : (GSTerrain*)LayersPut(p, "Terrains", Make("GSTerrain"), d);
    internal static int TerrainsRemove(GSTerrains* p, GSTerrain* t, byte withDataset) => LayersDropAt(p, "Terrains", List(p, "Terrains").IndexOf((IntPtr)t), withDataset);
    internal static int TerrainsRemove(GSTerrains* p, int i) => LayersDropAt(p, "Terrains", i, 0);
    internal static int TerrainsRemoveByID(GSTerrains* p, int id, int withDataset) => LayersDropAt(p, "Terrains", LayersIndexOfID(p, "Terrains", id), withDataset);
    internal static void TerrainsRemoveAll(GSTerrains* p, int withDataset) { while (LayersDropAt(p, "Terrains", 0, withDataset) != 0) { } }
    internal static void TerrainsMoveUp(GSTerrains* p, int i) => LayerListMove(List(p, "Terrains"), i, i - 1);
    internal static void TerrainsMoveDown(GSTerrains* p, int i) => LayerListMove(List(p, "Terrains"), i, i + 1);
    internal static void TerrainsMoveTo(GSTerrains* p, int from, int to) => LayerListMove(List(p, "Terrains"), from, to);
}
