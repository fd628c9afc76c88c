/*
 * Tests the managed layer, dataset, terrain, data-source and feature-folder wrappers. Native
 * objects are built with NativeCore.Make, wired into native lists, and read back through the
 * wrappers. HandOut mimics the engine handing out a layer: it appends a native layer to a shared
 * list and returns the wrapper the BELMEVANLayers indexer builds for that slot, so each test sees
 * the class chosen from the native kind. Settings are checked across boundaries. Values written
 * through one wrapper are read through a second wrapper over the same handle, and values written
 * natively are read through a wrapper.
 */
using System;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Engine;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class LayerTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so this list starts empty every
        /// time. Index 0 is therefore the first layer HandOut added.
        /// </summary>
        private readonly NativeCore.GSLayers* engineLayers = NativeCore.Make<NativeCore.GSLayers>("GSLayers");

        /// <summary>
        /// The layer is appended before indexing, so Count - 1 is the new layer. The raw pointer
        /// comes back through out, so tests can set native fields directly.
        /// </summary>
        private BELMEVANLayer HandOut(string kind, out NativeCore.GSLayer* p)
        {
            p = NativeCore.Make<NativeCore.GSLayer>(kind);
            NativeCore.List(engineLayers, "Layers").Add((IntPtr)p);
            return new BELMEVANLayers(engineLayers)[NativeCore.List(engineLayers, "Layers").Count - 1];
        }

        /// <summary>
        /// Wraps a newly made native feature. Each call gives a distinct handle.
        /// </summary>
        private static BELMEVANFeature EngineFeature() => new BELMEVANFeature(NativeCore.Make<NativeCore.GSFeature>("GSFeature"), 0);

        [Fact]
        public void EachEngineLayerKindReachesItsClass()
        {
            Assert.IsType<BELMEVANFeatureLayer>(HandOut("GSFeatureLayer", out _));
            Assert.IsType<BELMEVANMemoryLayer>(HandOut("GSMemoryLayer", out _));
            Assert.IsType<BELMEVANImageLayer>(HandOut("GSImageLayer", out _));
            Assert.IsType<BELMEVANPageLODFeatureLayer>(HandOut("GSPageLODFeatureLayer", out _));
            Assert.IsType<BELMEVAN3DTilesLayer>(HandOut("GS3DTilesLayer", out _));
            Assert.IsType<BELMEVANLayerGroup>(HandOut("GSLayerGroup", out _));
            // A null pointer gives null instead of a wrapper.
            Assert.Null(BELMEVANLayer.CreateInstance(null, false));
            var layers = new BELMEVANLayers(engineLayers);
            var raster = BELMEVANDataset.CreateManagedInstance((NativeCore.GSDataset*)NativeCore.Make("GSRasterDataset"));
            // Adding a raster dataset to the layer list must produce an image layer.
            Assert.IsType<BELMEVANImageLayer>(layers.Add(raster));
        }

        [Fact]
        public void LayerSettingsRoundTrip()
        {
            BELMEVANLayer layer = HandOut("GSFeatureLayer", out NativeCore.GSLayer* p);
            // A new feature layer starts visible, selectable and valid.
            Assert.True(layer.Visible && layer.Selectable && layer.Valid);
            layer.Selectable = false;
            layer.Editable = layer.Snapable = layer.Collidable = layer.Override = true;
            layer.HistroyDataUsed = layer.OnlyShowMostNearRange = true;
            // A second wrapper over slot 0 is used for reads, so they reflect the stored native
            // state rather than a value cached in the first wrapper.
            BELMEVANLayer again = new BELMEVANLayers(engineLayers)[0];
            Assert.True(again.IsSameInnerObject(layer));
            Assert.False(again.Selectable);
            Assert.True(again.Editable && again.Snapable && again.Collidable && again.Override && again.HistroyDataUsed && again.OnlyShowMostNearRange);
            // The wrapper uses a 0 to 100 scale and the native side 0 to 1. Setting 40 stores 0.4
            // and reads back as 40, to four decimal places.
            layer.Opaque = 40;
            Assert.Equal(0.4f, NativeCore.GSLayer.globePlus_GSLayer_get_Opaque(p));
            Assert.Equal(40, again.Opaque, 4);
            // Levels and altitude mode are written natively and read through the wrapper. Native
            // Absolute must map to EnumAltitudeMode.Absolute.
            NativeCore.Set(p, "BeginLevel", 3);
            NativeCore.Set(p, "EndLevel", 12);
            NativeCore.Set(p, "AltitudeMode", NativeCore.AltitudeMode.Absolute);
            Assert.Equal(new[] { 3, 12 }, new[] { again.BeginLevel, again.EndLevel });
            Assert.Equal(EnumAltitudeMode.Absolute, again.AltitudeMode);
            // Parent is null until the native Parent pointer is set, and then it wraps that same
            // group.
            Assert.Null(again.Parent);
            BELMEVANLayer group = HandOut("GSLayerGroup", out NativeCore.GSLayer* g);
            NativeCore.SetPtr(p, "Parent", g);
            Assert.True(again.Parent.IsSameInnerObject(group));
        }

        [Fact]
        public void LayerKeepsItsOwnStyleAndThemeLabel()
        {
            BELMEVANLayer layer = HandOut("GSFeatureLayer", out _);
            var style = new BELMEVANIconPointStyle3D();
            // Assigning a style stores a copy: the getter returns the same class over a different
            // handle.
            layer.Style = style;
            Assert.IsType<BELMEVANIconPointStyle3D>(layer.Style);
            Assert.True(layer.Style.gscHandle != style.gscHandle);
            // The same style object is also accepted as the highlight style.
            layer.HighLightStyle = style;
            Assert.IsType<BELMEVANIconPointStyle3D>(layer.HighLightStyle);
            layer.ThemeLabel = new BELMEVANThemeLabel(NativeCore.Make<NativeCore.GSThemeLabel>("GSThemeLabel"), false);
            Assert.NotNull(layer.ThemeLabel);
            // Setting Style to null is expected to clear it.
            layer.Style = null;
            Assert.Null(layer.Style);
        }

        [Fact]
        public void MemoryLayerListsTheEngineFeatures()
        {
            var layer = (BELMEVANMemoryLayer)HandOut("GSMemoryLayer", out NativeCore.GSLayer* p);
            // Two engine features are appended straight to the native Features list, and the
            // wrapper must list both.
            NativeCore.List(p, "Features").Add((IntPtr)EngineFeature().gscHandle);
            NativeCore.List(p, "Features").Add((IntPtr)EngineFeature().gscHandle);
            using (BELMEVANFeatures features = layer.GetAllFeatures())
            {
                Assert.Equal(2, features.Length);
                // Removing from the returned collection drops its own Length to 1. Afterwards the
                // layer still reports 2, so the collection is separate from the layer's list.
                Assert.True(features.Remove(0));
                Assert.Equal(1, features.Length);
            }
            Assert.Equal(2, layer.GetAllFeatures(true).Length);
            layer.FadeInLoaded = true;
            Assert.True(layer.FadeInLoaded);
        }

        [Fact]
        public void FeatureLayerListsItsDatasetFeatures()
        {
            var dataset = (BELMEVANFeatureDataset)BELMEVANDataset.CreateManagedInstance((NativeCore.GSDataset*)NativeCore.Make("GSFeatureDataset"));
            NativeCore.List(dataset.gscHandle, "Features").Add((IntPtr)EngineFeature().gscHandle);
            // Adding a feature dataset gives a feature layer. The layer and the dataset each
            // report the one feature.
            BELMEVANLayer layer = new BELMEVANLayers(engineLayers).Add(dataset);
            Assert.IsType<BELMEVANFeatureLayer>(layer);
            Assert.Equal(1, layer.GetAllFeatures().Length);
            Assert.Equal(1, dataset.GetAllFeatures().Length);
        }

        [Fact]
        public void PageLODLayerKeepsEnablesCountsAndRemovesRegions()
        {
            var layer = (BELMEVANPageLODFeatureLayer)HandOut("GSPageLODFeatureLayer", out NativeCore.GSLayer* p);
            // Setting index 0 twice leaves one region, because the second call replaces the first.
            Assert.True(layer.SetFlattenRegionByIndex(new BELMEVANGeoPolygon3D(), 0, false));
            Assert.True(layer.SetFlattenRegionByIndex(new BELMEVANGeoPolygon3D(), 0, false));
            // Index 5 with true adds a second region, which makes the count 2. A null polygon is
            // rejected.
            Assert.True(layer.SetFlattenRegionByIndex(new BELMEVANGeoPolygon3D(), 5, true));
            Assert.False(layer.SetFlattenRegionByIndex(null, 0, false));
            Assert.Equal(2, layer.FlattenPolygon3DCount);
            Assert.True(layer.SetFlattenPolygon3DEnable(1, false));
            // Index 2 is past the two regions, so enabling fails and the enable check reads false.
            Assert.False(layer.SetFlattenPolygon3DEnable(2, false));
            Assert.True(layer.IsFlattenPolygon3DEnable(0));
            Assert.False(layer.IsFlattenPolygon3DEnable(1));
            Assert.False(layer.IsFlattenPolygon3DEnable(2));
            // Removing index 0 shifts the disabled region down to index 0. That is why removing
            // index 1 fails and index 0 then reads as disabled.
            Assert.True(layer.RemoveFlattenPolygon3D(0));
            Assert.False(layer.RemoveFlattenPolygon3D(1));
            Assert.False(layer.IsFlattenPolygon3DEnable(0));
            layer.ClearFlattenPolygon3Ds();
            Assert.Equal(0, layer.FlattenPolygon3DCount);

            // Clip regions are added natively and both start enabled.
            NativeCore.List(p, "ClipRegions").Add((IntPtr)new BELMEVANGeoPolygon3D().gscHandle);
            NativeCore.List(p, "ClipRegions").Add((IntPtr)new BELMEVANGeoPolygon3D().gscHandle);
            Assert.Equal(2, layer.ClipPolygon3DCount);
            Assert.True(layer.SetClipPolygon3DEnable(0, false));
            Assert.False(layer.IsClipPolygon3DEnable(0));
            Assert.True(layer.IsClipPolygon3DEnable(1));
            // Disabling 0 and then removing it leaves the enabled former index 1 at 0. An index of
            // -1 is rejected.
            Assert.True(layer.RemoveClipPolygon3D(0));
            Assert.False(layer.RemoveClipPolygon3D(-1));
            Assert.True(layer.IsClipPolygon3DEnable(0));
            layer.ClearClipPolygon3Ds();
            Assert.Equal(0, layer.ClipPolygon3DCount);
        }

        [Fact]
        public void ImageLayerKeepsItsColorDictionary()
        {
            var layer = (BELMEVANImageLayer)HandOut("GSImageLayer", out _);
            // The colour dictionary starts null. Assigning null then leaves a dictionary in place,
            // and another wrapper over the same layer sees it.
            Assert.Null(layer.ColorDictionary);
            layer.ColorDictionary = null;
            var again = (BELMEVANImageLayer)new BELMEVANLayers(engineLayers)[0];
            Assert.NotNull(again.ColorDictionary);
            Assert.True(again.ColorDictionary.gscHandle == layer.ColorDictionary.gscHandle);
            // Assigning the layer's own dictionary keeps the same handle.
            again.ColorDictionary = layer.ColorDictionary;
            Assert.True(again.ColorDictionary.gscHandle == layer.ColorDictionary.gscHandle);
        }

        [Fact]
        public void TerrainLeadsToItsDatasetAndDataSource()
        {
            var terrains = new BELMEVANTerrains(NativeCore.Make<NativeCore.GSTerrains>("GSTerrains"));
            var raster = BELMEVANDataset.CreateManagedInstance((NativeCore.GSDataset*)NativeCore.Make("GSRasterDataset"));
            // Adding a raster dataset gives a terrain with a nonzero ID, and GetTerrainByID finds
            // that same terrain.
            BELMEVANTerrain terrain = terrains.Add(raster);
            Assert.NotEqual(0, terrain.ID);
            Assert.True(terrains.GetTerrainByID(terrain.ID).IsSameInnerObject(terrain));
            // NodataValue starts at -9999. Writing -1 is visible through the collection's indexer.
            Assert.Equal(-9999.0, terrain.NodataValue);
            terrain.NodataValue = -1;
            Assert.Equal(-1, terrains[0].NodataValue);
            Assert.Null(terrain.Parent);
            var group = NativeCore.Make<NativeCore.GSTerrain>("GSTerrainGroup");
            NativeCore.SetPtr(terrain.gscHandle, "Parent", group);
            Assert.True(terrain.Parent.gscHandle == group);
            Assert.True(terrain.Dataset.gscHandle == raster.gscHandle);
            Assert.Null(terrain.Dataset.DataSource);

            var source = new BELMEVANDataSource(NativeCore.Make<NativeCore.GSDataSource>("GSDataSource"));
            var network = BELMEVANDataset.CreateManagedInstance((NativeCore.GSDataset*)NativeCore.Make("GSNetworkDataset"));
            Assert.IsType<BELMEVANNetworkDataset>(network);
            // The first network add succeeds with error code 0. Adding the same network again sets
            // a nonzero code.
            source.AddDataset(terrain.Dataset);
            source.AddDataset(network);
            Assert.Equal(0, source.GetLastErrorCode());
            source.AddDataset(network);
            Assert.NotEqual(0, source.GetLastErrorCode());
            // The terrain's dataset now reports this source, which lists the raster at 0 and the
            // network at 1. Index 2 gives null.
            BELMEVANDataSource owner = terrain.Dataset.DataSource;
            Assert.Equal(2, owner.DatasetCount);
            Assert.IsType<BELMEVANRasterDataset>(owner[0]);
            Assert.IsType<BELMEVANNetworkDataset>(owner.GetDatasetAt(1));
            Assert.Null(owner.GetDatasetAt(2));
            // Removing the raster clears its DataSource and shifts the network down to index 0.
            owner.RemoveDataset(terrain.Dataset);
            Assert.Null(terrain.Dataset.DataSource);
            Assert.IsType<BELMEVANNetworkDataset>(owner[0]);
            // Index 3 is out of range, so the call is expected to set a nonzero error code.
            owner.RemoveDatasetAt(3);
            Assert.NotEqual(0, owner.GetLastErrorCode());
            source.AddDataset(terrain.Dataset);
            // RemoveAllDatasets empties the source and clears each removed dataset's DataSource.
            source.RemoveAllDatasets();
            Assert.Equal(0, source.DatasetCount);
            Assert.Null(network.DataSource);
            Assert.Null(BELMEVANDataset.CreateManagedInstance(null));
        }

        [Fact]
        public void DataSourceConnectionKeepsItsTypeAndCopiesIndependently()
        {
            using (var connection = new BELMEVANDataSourceCnn())
            {
                // A new connection is Undefined.
                Assert.Equal(EnumDataSourceType.Undefined, connection.Type);
                connection.Type = EnumDataSourceType.Oracle;
                // The copy constructor takes a snapshot, so changing the original to SqlServer
                // leaves the copy at Oracle.
                using (var copy = new BELMEVANDataSourceCnn(connection))
                {
                    connection.Type = EnumDataSourceType.SqlServer;
                    Assert.Equal(EnumDataSourceType.Oracle, copy.Type);
                    Assert.Equal(EnumDataSourceType.SqlServer, connection.Type);
                }
            }
        }

        [Fact]
        public void FeatureFolderHoldsFeaturesInOrder()
        {
            var folder = new BELMEVANFeatureFolder();
            BELMEVANFeature a = EngineFeature(), b = EngineFeature(), c = EngineFeature(), d = EngineFeature();
            Assert.True(folder.Add(a));
            Assert.True(folder.Add(b));
            // Inserting c at 0 gives the order c, a, b. Inserting at 3 fails, because an index
            // equal to the count is rejected. Adding null also fails.
            Assert.True(folder.Insert(0, c));
            Assert.False(folder.Insert(3, d));
            Assert.False(folder.Add(null));
            Func<int[]> order = () => new[] { folder.GetFeatureIndex(a), folder.GetFeatureIndex(b), folder.GetFeatureIndex(c) };
            Assert.Equal(new[] { 1, 2, 0 }, order());
            // MoveUp(2) swaps b with the item above it, giving c, b, a. MoveDown(0) then moves c
            // down one, giving b, c, a.
            folder.MoveUp(2);
            Assert.Equal(new[] { 2, 1, 0 }, order());
            folder.MoveDown(0);
            Assert.Equal(new[] { 2, 0, 1 }, order());
            // MoveTo(2, 0) moves a to the front, giving a, b, c, which read as 0, 1, 2.
            folder.MoveTo(2, 0);
            Assert.Equal(new[] { 0, 1, 2 }, order());
            // Moving the first item up and the last item down leave the order unchanged.
            folder.MoveUp(0);
            folder.MoveDown(2);
            Assert.Equal(new[] { 0, 1, 2 }, order());
            Assert.Equal(-1, folder.GetFeatureIndex(d));
            Assert.Equal(-1, folder.GetFeatureIndex(null));
            // The clone has its own list, so d appended to the copy lands at 3 there and stays
            // absent from the original.
            var copy = (BELMEVANFeatureFolder)folder.Clone();
            Assert.True(copy.Add(d));
            Assert.Equal(3, copy.GetFeatureIndex(d));
            Assert.Equal(-1, folder.GetFeatureIndex(d));
            folder.Dispose();
            copy.Dispose();
        }
    }
}
