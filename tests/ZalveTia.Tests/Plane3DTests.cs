/*
 * Tests the plane-3D control and its scene in a live window. xUnit builds a new class instance for
 * each test, so every test gets a freshly shown form with a docked control, and Dispose disposes
 * the form. Features are added with a CustomID written natively. The ID the scene assigns is then
 * read back through IdOf, so lookups by ID, custom ID and index can all be compared by handle.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class Plane3DTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly BELMEVANPlane3DControl control = new BELMEVANPlane3DControl { Dock = DockStyle.Fill };

        public Plane3DTests()
        {
            form.Controls.Add(control);
            form.Show();
        }

        public void Dispose() => form.Dispose();

        private BELMEVANPlane3DScene Scene => control.Plane3DScene;

        /// <summary>
        /// Reads the native ID field, or 0 if it is missing.
        /// </summary>
        private static int IdOf(BELMEVANFeature f) => NativeCore.Get(f.gscHandle, "ID", 0);

        /// <summary>
        /// Returns the feature that AddFeature gives back, which tests compare by handle rather
        /// than by wrapper object.
        /// </summary>
        private BELMEVANFeature Add(int customID)
        {
            var f = new BELMEVANFeature();
            NativeCore.Set(f.gscHandle, "CustomID", customID);
            return Scene.AddFeature(f);
        }

        [Fact]
        public void HostedControlRendersAndClosesItsScene()
        {
            Assert.NotNull(Scene);
            Assert.NotNull(Scene.MemoryLayer);
            control.SetNeedRefresh();
            // SetNeedRefresh must raise the native flag at once.
            Assert.True(NativeCore.Get(Scene.GetGSPlane3DScene(), "NeedRefresh", false));
            Stopwatch watch = Stopwatch.StartNew();
            // Messages are pumped for up to 5 seconds so the control can render and clear the
            // flag. Otherwise the assertion below fails.
            while (NativeCore.Get(Scene.GetGSPlane3DScene(), "NeedRefresh", false) && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(NativeCore.Get(Scene.GetGSPlane3DScene(), "NeedRefresh", false));
            BELMEVANPlane3DScene scene = Scene;
            // The scene is kept across Close. After the form closes, its native window is expected
            // to be null.
            form.Close();
            Assert.True(scene.GetGSPlane3DWindow() == null);
        }

        [Fact]
        public void FeaturesAreFoundAndRemovedEachWay()
        {
            Assert.Null(Scene.AddFeature(null));
            BELMEVANFeature a = Add(11), b = Add(12), c = Add(13), d = Add(14);
            Assert.True(Scene.GetFeatureByID(IdOf(b)).gscHandle == b.gscHandle);
            Assert.True(Scene.GetFeatureByCustomID(13).gscHandle == c.gscHandle);
            Assert.True(Scene.GetFeatureByIndex(3).gscHandle == d.gscHandle);
            Assert.Null(Scene.GetFeatureByID(-1));

            // Four features are removed by four routes: by object, ID, custom ID and index. After
            // a, b and c are gone, d sits at index 0.
            Scene.RemoveFeature(a);
            Assert.Null(Scene.GetFeatureByID(IdOf(a)));
            Scene.RemoveFeatureByID(IdOf(b));
            Assert.Null(Scene.GetFeatureByID(IdOf(b)));
            Scene.RemoveFeatureByCustomID(13);
            Assert.Null(Scene.GetFeatureByCustomID(13));
            Assert.True(Scene.GetFeatureByIndex(0).gscHandle == d.gscHandle);
            Scene.RemoveFeatureByIndex(0);
            Assert.Null(Scene.GetFeatureByIndex(0));

            Add(15);
            Add(16);
            // RemoveAllFeature must empty the scene, so neither index nor custom ID lookups find
            // anything.
            Scene.RemoveAllFeature();
            Assert.Null(Scene.GetFeatureByIndex(0));
            Assert.Null(Scene.GetFeatureByCustomID(16));
        }

        [Fact]
        public void AntialiasingAxisAndGridRoundTrip()
        {
            foreach (bool v in new[] { true, false })
            {
                Scene.Antialiasing = v;
                Scene.SceneAxisVisible = v;
                Scene.SceneGridVisible = v;
                Assert.Equal(v, Scene.Antialiasing);
                Assert.Equal(v, Scene.SceneAxisVisible);
                Assert.Equal(v, Scene.SceneGridVisible);
            }
        }

        [Fact]
        public void EachKnownCursorIdGivesACursor()
        {
            // Resetting to Cursors.No before each load makes a change visible. IDs 1 to 16 must
            // each set a cursor, while 17 leaves it unchanged.
            for (int id = 1; id <= 16; id++)
            {
                control.Cursor = Cursors.No;
                control.OnLoadCursor(id);
                Assert.NotSame(Cursors.No, control.Cursor);
            }
            control.Cursor = Cursors.No;
            control.OnLoadCursor(17);
            Assert.Same(Cursors.No, control.Cursor);
        }

        [Fact]
        public void GotFocusReachesSubscribers()
        {
            int raised = 0;
            control.GotFocus += (s, e) => raised++;
            // OnGotFocus is protected on Control, so reflection raises it. The subscriber must run
            // exactly once.
            typeof(Control).GetMethod("OnGotFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Assert.Equal(1, raised);
        }
    }
}
