/*
 * Drives engine services through their managed wrappers and checks the results against native
 * state that NativeCore exposes. The areas covered are licence lookup and reloads, the engine-wide
 * project manager, polygon intersection, native blocks freed on disposal, tile download results
 * with their Stepped events, and the JSON and LAS file checks. The helpers build native polygons
 * from flat XY pairs and write a project ID straight into the manager instance, so tests can set
 * up state that the wrappers only read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Engine;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class ServiceTests
    {
        /// <summary>
        /// Subclasses the downloader only to expose m_DataDownLoad, so a test can check that the
        /// block is freed after Dispose.
        /// </summary>
        private class DownLoadProbe : BELMEVANImageDownLoad
        {
            public void* Block => m_DataDownLoad;
        }

        /// <summary>
        /// Turns flat x,y pairs into one part of x,y,z triples with z left at 0, e.g. (0,0, 10,0)
        /// becomes {0,0,0, 10,0,0}. Integer division drops an odd trailing value.
        /// </summary>
        private static BELMEVANGeoPolygon3D Polygon(params double[] xy)
        {
            var polygon = new BELMEVANGeoPolygon3D();
            var part = new double[xy.Length / 2 * 3];
            for (int i = 0; i < xy.Length / 2; i++) { part[3 * i] = xy[2 * i]; part[3 * i + 1] = xy[2 * i + 1]; }
            NativeCore.Set(polygon.gscHandle, "parts", new[] { part });
            return polygon;
        }

        /// <summary>
        /// Sets Projects on the engine-wide manager instance to a list that holds only this ID.
        /// </summary>
        private static void HoldProject(int id) =>
            NativeCore.Set(NativeCore.BELMEVANProjectManager.getInstance(), "Projects", new List<int> { id });

        [Fact]
        public void LicenceCheckRefusesBeforeAndAfterEveryReload()
        {
            // With no licence present, the type is None both before and after every reload path,
            // and validating the globe control throws LicenseException.
            Assert.Equal(EnumLicType.None, BELMEVANLicenseCheck.GetLicType());
            BELMEVANLicenseCheck.ReLoad();
            BELMEVANLicenseCheck.ReLoadFileLic();
            BELMEVANLicenseCheck.ReLoadHardLic();
            BELMEVANLicenseCheck.ReLoadNetLic();
            Assert.Equal(EnumLicType.None, BELMEVANLicenseCheck.GetLicType());
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(BELMEVANGlobeControl)));
        }

        [Fact]
        public void ProjectManagerAnswersForTheProjectsItHolds()
        {
            // 41 was never held, so both calls return false; once 42 is held, removing it succeeds
            // once and a second removal finds nothing.
            Assert.False(BELMEVANProjectManager.SetCurProject(41));
            Assert.False(BELMEVANProjectManager.RemovePorject(41));
            HoldProject(42);
            Assert.True(BELMEVANProjectManager.SetCurProject(42));
            Assert.True(BELMEVANProjectManager.RemovePorject(42));
            Assert.False(BELMEVANProjectManager.RemovePorject(42));
        }

        [Fact]
        public void WorkSpaceReleaseEmptiesTheEngineWideManager()
        {
            HoldProject(7);
            // ReleaseResource must clear the manager's list, so the project held just before is no
            // longer found.
            BELMEVANWorkSpace.ReleaseResource();
            Assert.False(BELMEVANProjectManager.SetCurProject(7));
        }

        [Fact]
        public void PolygonTestComputesOnThePoints()
        {
            var square = Polygon(0, 0, 10, 0, 10, 10, 0, 10);
            // A null or point-less first polygon gives 0. Overlapping squares, or a small square
            // inside the big one in either argument order, give 1. The 20..30 square shares no
            // area with the 0..10 square and gives 0.
            Assert.Equal(0, BELMEVANDataEngineUtility.IsPolygonIntersectOrWithinPolygon(null, square));
            Assert.Equal(0, BELMEVANDataEngineUtility.IsPolygonIntersectOrWithinPolygon(new BELMEVANGeoPolygon3D(), square));
            Assert.Equal(1, BELMEVANDataEngineUtility.IsPolygonIntersectOrWithinPolygon(square, Polygon(5, 5, 15, 5, 15, 15)));
            Assert.Equal(1, BELMEVANDataEngineUtility.IsPolygonIntersectOrWithinPolygon(Polygon(2, 2, 3, 2, 3, 3), square));
            Assert.Equal(1, BELMEVANDataEngineUtility.IsPolygonIntersectOrWithinPolygon(square, Polygon(2, 2, 3, 2, 3, 3)));
            Assert.Equal(0, BELMEVANDataEngineUtility.IsPolygonIntersectOrWithinPolygon(square, Polygon(20, 20, 30, 20, 30, 30)));
        }

        [Fact]
        public void DemContrastAnalysesAndFreesItsOwnBlock()
        {
            var analyse = new BELMEVANTwoDemContrastAnalyse();
            // The handle is copied first because Dispose nulls gscHandle, and the check after
            // Dispose still needs the old pointer.
            NativeCore.GSTwoDemContrastAnalyse* handle = analyse.gscHandle;
            // Nothing is set before Analyse, and all eight totals are expected to be 0.
            analyse.Analyse();
            Assert.Equal(new double[8], new[] { analyse.TotalDigVolum, analyse.TotalFillVolum, analyse.TotalDigArea, analyse.TotalFillArea,
                analyse.TotalDigVolum1, analyse.TotalFillVolum1, analyse.TotalDigArea1, analyse.TotalFillArea1 });
            analyse.Dispose();
            Assert.Null(NativeCore.St(handle));
            Assert.True(analyse.gscHandle == null);
        }

        [Fact]
        public void BorrowedDemContrastRefusesDisposal()
        {
            var owner = new BELMEVANTwoDemContrastAnalyse();
            // The second wrapper is built over the owner's handle without owning it, so its
            // Dispose throws and the block stays alive until the owner disposes it.
            var borrowed = new BELMEVANTwoDemContrastAnalyse(owner.gscHandle);
            Assert.Throws<InvalidOperationException>(() => borrowed.Dispose());
            Assert.NotNull(NativeCore.St(owner.gscHandle));
            owner.Dispose();
        }

        [Fact]
        public void TileDownloadReportsTheEngineResultAndSteps()
        {
            var steps = new List<string>();
            SteppedEventHandler handler = (s, e) => steps.Add(e.Message);
            var download = new DownLoadProbe();
            download.Stepped += handler;
            try
            {
                // The first pair of requests returns NE_FETCH_NOT_FOUND and raises no step. The
                // second pair returns NE_FETCH_CURL_ERROR and raises one step each, whose message
                // is the type name and the three numbers joined by slashes, e.g. 2, 3, 7 gives
                // "DLT_TDTImage 2/3/7".
                Assert.Equal(DownLoadResult.NE_FETCH_NOT_FOUND, download.DownLoadImageToPath(DownLoadType.DLT_TDTImage, 2, 4, 0));
                Assert.Equal(DownLoadResult.NE_FETCH_NOT_FOUND, download.DownLoadTerrainToPath(-1, 0, 0));
                Assert.Empty(steps);
                Assert.Equal(DownLoadResult.NE_FETCH_CURL_ERROR, download.DownLoadImageToPath(DownLoadType.DLT_TDTImage, 2, 3, 7));
                Assert.Equal(DownLoadResult.NE_FETCH_CURL_ERROR, download.DownLoadTerrainToPath(0, 0, 1));
                Assert.Equal(new[] { "DLT_TDTImage 2/3/7", "Terrain 0/0/1" }, steps);
            }
            finally
            {
                // Detaching in finally keeps the handler from staying attached if an assertion
                // throws.
                download.Stepped -= handler;
            }
            // The pointer is read before Dispose so that it can still be checked afterwards.
            void* block = download.Block;
            download.Dispose();
            Assert.Null(NativeCore.St(block));
        }

        [Fact]
        public void FileChecksReportThroughTheirGetters()
        {
            // With no file given, the JSON check reports Undefined and every feature getter
            // returns false; the using block disposes it.
            using (var json = new BELMEVANJsonFileInfo())
            {
                json.startCheck();
                Assert.Equal(EnumLayerType.Undefined, json.getType());
                Assert.False(json.isDJI() || json.isPointCloud() || json.isModel() || json.hasPointCloudRGB()
                    || json.hasPointCloudReturnNumber() || json.hasPointCloudIntensity() || json.hasPointCloudClassification());
            }
            // With no file, the LAS check fails and the EPSG code reads 0. After Dispose the
            // getter is still callable and returns -1.
            var las = new BELMEVANLasFileInfo();
            Assert.False(las.startCheck());
            Assert.False(las.isDJIFile());
            Assert.Equal(0, las.getEPSGCode());
            las.Dispose();
            Assert.Equal(-1, las.getEPSGCode());
        }
    }
}
