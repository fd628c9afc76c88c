/*
 * Runs the globe control inside a real Windows Forms form. xUnit builds a new instance per test,
 * so each test gets a fresh form, shown in the constructor with the control filling it, and
 * disposes it afterwards. TestGlobeControl only opens the protected focus and message handlers so
 * tests can drive them directly. Window reaches the native window behind the globe so tests can
 * read what the control wrote there. The assembly attribute disables parallel runs, so these forms
 * never overlap.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class GlobeControlTests : IDisposable
    {
        private class TestGlobeControl : BELMEVANGlobeControl
        {
            public void GiveFocus() => OnGotFocus(EventArgs.Empty);
            public void Send(ref Message m) => WndProc(ref m);
        }

        private readonly Form form = new Form();
        private readonly TestGlobeControl control = new TestGlobeControl { Dock = DockStyle.Fill };

        public GlobeControlTests()
        {
            form.Controls.Add(control);
            form.Show();
        }

        public void Dispose() => form.Dispose();

        private NativeCore.GS3DWindow* Window => control.Globe.GetGSGlobeWindow();

        [Fact]
        public void HostedControlRendersAndClosesItsScene()
        {
            // Pumps Windows messages for up to 5 seconds until two after-render events arrive.
            // Closing the form must then release the native window, so the globe kept from before
            // returns null.
            int before = 0, after = 0;
            control.BeforeSceneRenderEvent += (s, e) => before++;
            control.AfterSceneRenderEvent += (s, e) => after++;
            Assert.NotNull(control.Globe);
            Stopwatch watch = Stopwatch.StartNew();
            while (after < 2 && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(before >= 2 && after >= 2);
            BELMEVANGlobe globe = control.Globe;
            form.Close();
            Assert.True(globe.GetGSGlobeWindow() == null);
        }

        [Fact]
        public void NavigationOptionsReachTheWindow()
        {
            // On the hosted control, the rotate option and inertia read back for every navigation
            // type. bare is never added to a form, and there the same calls are expected to have
            // no effect.
            control.IsRotateDirAccordWithNavi = true;
            Assert.True(control.IsRotateDirAccordWithNavi);
            foreach (BELMEVANGlobeControl.EnumWindowNaviType type in Enum.GetValues(typeof(BELMEVANGlobeControl.EnumWindowNaviType)))
            {
                control.SetNaviInertia(type, true);
                Assert.True(control.HasNaviInertia(type));
                control.SetNaviInertia(type, false);
                Assert.False(control.HasNaviInertia(type));
            }
            var bare = new BELMEVANGlobeControl();
            bare.IsRotateDirAccordWithNavi = true;
            Assert.False(bare.IsRotateDirAccordWithNavi);
            bare.SetNaviInertia(BELMEVANGlobeControl.EnumWindowNaviType.Pan, true);
            Assert.False(bare.HasNaviInertia(BELMEVANGlobeControl.EnumWindowNaviType.Pan));
        }

        [Fact]
        public void EllipsoidTypeReadsBack()
        {
            control.EllipsoidType = EnumEllipsoidType.Sphere;
            Assert.Equal(EnumEllipsoidType.Sphere, control.EllipsoidType);
            control.EllipsoidType = EnumEllipsoidType.WGS84;
            Assert.Equal(EnumEllipsoidType.WGS84, control.EllipsoidType);
        }

        [Fact]
        public void FocusTurnsActiveRenderOnAndRefreshFlagsTheScene()
        {
            // ActiveRender is cleared first, and focus turns it on only while IsOnlyActiveRender
            // is true.
            NativeCore.Set(Window, "ActiveRender", false);
            control.IsOnlyActiveRender = false;
            control.GiveFocus();
            Assert.False(NativeCore.Get(Window, "ActiveRender", false));
            control.IsOnlyActiveRender = true;
            control.GiveFocus();
            Assert.True(NativeCore.Get(Window, "ActiveRender", false));
            control.SetNeedRefresh();
            Assert.True(NativeCore.Get(control.Globe.GetGSGlobe(), "NeedRefresh", false));
        }

        [Fact]
        public void TouchPointsReachTheWindow()
        {
            // Two touch inputs are passed to WndProc as a pointer to stack memory. The window
            // stores them as flat x, y pairs: 10, 0 and 0, 20.
            tagTOUCHINPUT* inputs = stackalloc tagTOUCHINPUT[2];
            inputs[0].x = 10;
            inputs[1].y = 20;
            Message m = Message.Create(control.Handle, 0x0240, (IntPtr)0x00010002, (IntPtr)inputs);
            control.Send(ref m);
            Assert.Equal(new[] { 10, 0, 0, 20 }, NativeCore.Get<int[]>(Window, "TouchPoints"));
        }

        [Fact]
        public void EngineCallbacksReachSubscribers()
        {
            NativeCore.GSLayer* layer = NativeCore.Make<NativeCore.GSLayer>("GSMemoryLayer");
            // When the handler sets IsCancled, the callback returns false, so ID 7 is cancelled
            // and ID 8 goes ahead.
            control.BeforeKeyDownDeleteFeatureEvent += (s, e) => e.IsCancled = e.ID == 7;
            Assert.False(control.OnBeforeKeyDownDeleteFeature(layer, 7, 0));
            Assert.True(control.OnBeforeKeyDownDeleteFeature(layer, 8, 0));

            control.GenVideoProgressEvent += (s, e) => e.Escape = e.ProgressRadio > 0.5;
            byte escape = 0;
            // Setting Escape in the handler writes 1 into the engine's escape byte for progress
            // 0.75.
            control.OnGenVideoProgress(0.75, null, &escape);
            Assert.Equal(1, escape);

            BELMEVANLayer added = null;
            control.AfterLayerAddEvent += (s, e) => added = e.Layer;
            // Native objects passed to callbacks reach subscribers wrapped in their concrete
            // classes: a memory layer as BELMEVANMemoryLayer and a polygon as
            // BELMEVANGeoPolygon3D.
            control.OnAfterLayerAdd(layer);
            Assert.IsType<BELMEVANMemoryLayer>(added);

            BELMEVANTerrain terrain = null;
            control.AfterTerrainAddEvent += (s, e) => terrain = e.Terrain;
            control.OnAfterTerrainAdd(NativeCore.Make<NativeCore.GSTerrain>("GSTerrain"));
            Assert.NotNull(terrain);

            BELMEVANGeometry node = null;
            control.DrawAddNodeEvent += (s, e) => node = e.Geometry;
            control.OnDrawAddNode((NativeCore.GSGeometry*)new BELMEVANGeoPolygon3D().gscHandle, 0, new BELMEVANPoint3d(), 0);
            Assert.IsType<BELMEVANGeoPolygon3D>(node);
        }
    }
}
