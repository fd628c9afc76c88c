/*
 * Exercises the managed HUD control wrappers against the native core, checking both values and who
 * owns each native object. Each test builds a wrapper in one of two ways: directly, so the wrapper
 * owns its native object, or from a raw engine pointer, so the wrapper borrows it. The test then
 * sets properties and reads them back, either through the wrapper or straight off the native
 * handle with NativeCore.Get and NativeCore.List. Hosted supplies a shown globe control, so engine
 * callbacks can be raised and their event arguments captured. Ownership is checked by disposing a
 * wrapper and then inspecting the handle it wrapped.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class HudTests
    {
        /// <summary>
        /// Shows the form before running the action, so the docked globe control has been created
        /// when callbacks are raised. Disposing the form when the action returns also disposes the
        /// control.
        /// </summary>
        private static void Hosted(Action<BELMEVANGlobeControl> act)
        {
            using (var form = new Form())
            {
                var control = new BELMEVANGlobeControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                act(control);
            }
        }

        /// <summary>
        /// Wraps a newly made native memory layer. Tests use it where only a distinct layer handle
        /// is needed.
        /// </summary>
        private static BELMEVANLayer NewLayer() => BELMEVANLayer.CreateManagedInstance(NativeCore.Make<NativeCore.GSLayer>("GSMemoryLayer"));

        /// <summary>
        /// Each call makes a new native text style, so two calls give handles that the identity
        /// checks can tell apart.
        /// </summary>
        private static BELMEVANTextStyle NewTextStyle() => new BELMEVANTextStyle(NativeCore.Make<NativeCore.GSTextStyle>("GSTextStyle"), 0);

        /// <summary>
        /// Sets every property shared by HUD controls, then asserts each one reads back. Offsets
        /// are checked on the native handle, not through the wrapper. The highlight rectangle
        /// colour goes the other way: it is written natively as packed ARGB and read through the
        /// wrapper.
        /// </summary>
        private static void AssertCommonSettings(BELMEVANHudControl hud)
        {
            hud.Align = EnumAlign.BottomRight;
            hud.MaxOpaque = 80;
            hud.MinOpaque = 20;
            hud.FadeOut = true;
            hud.OffsetFixed = true;
            hud.SetOffset(3, 4);
            hud.TextAlign = EnumAlign.MiddleCenter;
            BELMEVANTextStyle text = NewTextStyle(), highlight = NewTextStyle();
            hud.TextStyle = text;
            hud.HighlightTextStyle = highlight;
            hud.IsRectVisible = true;
            // 0xFF102030 should read back as alpha 255, red 0x10, green 0x20 and blue 0x30, which
            // the Color.FromArgb check below expects.
            NativeCore.Set(hud.gscHandle, "HighlightRectColor", 0xFF102030u);

            Assert.Equal(EnumAlign.BottomRight, hud.Align);
            // Comparing two arrays checks both opacities in one assertion, with 80 and 20 kept
            // exactly as floats.
            Assert.Equal(new[] { 80f, 20f }, new[] { hud.MaxOpaque, hud.MinOpaque });
            Assert.True(hud.FadeOut && hud.OffsetFixed && hud.IsRectVisible);
            Assert.Equal(new[] { 3.0, 4.0 }, new[] { NativeCore.Get<double>(hud.gscHandle, "OffsetX"), NativeCore.Get<double>(hud.gscHandle, "OffsetY") });
            Assert.Equal(EnumAlign.MiddleCenter, hud.TextAlign);
            // Handles are compared rather than wrapper objects, because the getter may return a
            // different wrapper over the same native style.
            Assert.True(hud.TextStyle.gscHandle == text.gscHandle);
            Assert.True(hud.HighlightTextStyle.gscHandle == highlight.gscHandle);
            Assert.Equal(Color.FromArgb(255, 0x10, 0x20, 0x30), hud.HighlightRectColor);

            // Clearing the two styles is expected to differ. TextStyle still returns a style after
            // being set to null, while HighlightTextStyle becomes null.
            hud.TextStyle = null;
            hud.HighlightTextStyle = null;
            Assert.NotNull(hud.TextStyle);
            Assert.Null(hud.HighlightTextStyle);
        }

        [Fact]
        public void CommonSettingsRoundTripOnACallerControl()
        {
            // A button made by the caller owns its native object, and the using block releases it
            // once the round trip is done.
            using (var button = new BELMEVANHudButton())
                AssertCommonSettings(button);
        }

        [Fact]
        public void GlobeCallbackHandsOutABorrowedControlOfItsKind()
        {
            // Creates the native slider bar with no managed wrapper, so the wrapper the callback
            // hands out is the first managed view of it.
            NativeCore.GSHudControl* p = NativeCore.GSScreenDisplay_CreateHudControl(NativeCore.GSHudControl.HudType.SliderBar);
            BELMEVANHudControl got = null;
            Hosted(control =>
            {
                control.HudControlMouseDownEvent += (s, e) => got = e.HudControl;
                // The raw pointer goes through the mouse-down callback, and the subscribed handler
                // keeps the HudControl from the event arguments.
                control.OnHudControlMouseDown(p);
            });
            // The callback must choose the slider-bar class from the native kind, not hand out the
            // base HUD class.
            Assert.IsType<BELMEVANHudSliderBar>(got);
            AssertCommonSettings(got);
            got.Dispose();
            Assert.NotNull(NativeCore.St(p));
            // A fresh non-owning wrapper over the same pointer must still read BottomRight. This
            // shows that the settings made through the borrowed wrapper landed on the native
            // object and outlived its Dispose.
            Assert.Equal(EnumAlign.BottomRight, new BELMEVANHudControl(p, false).Align);
        }

        [Fact]
        public void EachEngineKindGetsItsClass()
        {
            // Pairs each native HUD kind with the wrapper class that CreateManagedInstance must
            // pick. A new kind needs a row here.
            var kinds = new (NativeCore.GSHudControl.HudType, Type)[]
            {
                (NativeCore.GSHudControl.HudType.Control, typeof(BELMEVANHudControl)),
                (NativeCore.GSHudControl.HudType.SliderBar, typeof(BELMEVANHudSliderBar)),
                (NativeCore.GSHudControl.HudType.HistoryDataBar, typeof(BELMEVANHudHistoryDataBar)),
                (NativeCore.GSHudControl.HudType.LayerSwipeBar, typeof(BELMEVANHudLayerSwipeBar)),
                (NativeCore.GSHudControl.HudType.Panel, typeof(BELMEVANHudPanel)),
                (NativeCore.GSHudControl.HudType.Button, typeof(BELMEVANHudButton)),
                (NativeCore.GSHudControl.HudType.WebView, typeof(BELMEVANHudWebView)),
                (NativeCore.GSHudControl.HudType.ImgWebView, typeof(BELMEVANHudImgWebView)),
                (NativeCore.GSHudControl.HudType.Overview, typeof(BELMEVANOverviewControl)),
            };
            foreach (var (kind, type) in kinds)
                Assert.IsType(type, BELMEVANHudControl.CreateManagedInstance(NativeCore.GSScreenDisplay_CreateHudControl(kind)));
            // A null pointer gives null rather than a wrapper. A handle taken from an existing
            // panel maps back to the panel class.
            Assert.Null(BELMEVANHudControl.CreateManagedInstance(null));
            using (var panel = new BELMEVANHudPanel())
                Assert.IsType<BELMEVANHudPanel>(BELMEVANHudControl.CreateManagedInstance(panel.gscHandle));
        }

        [Fact]
        public void DisposeReleasesOnlyWhatTheWrapperMade()
        {
            // The wrapper made this web view itself, so Dispose is expected to release the native
            // object and clear gscHandle.
            var web = new BELMEVANHudWebView();
            NativeCore.GSHudControl* p = web.gscHandle;
            web.Dispose();
            Assert.Null(NativeCore.St(p));
            Assert.True(web.gscHandle == null);
            // After Dispose, Width reads 0 rather than throwing, so getters must tolerate a null
            // handle.
            Assert.Equal(0f, web.Width);
        }

        [Fact]
        public void SliderAndHistoryBarsKeepValuesAndLayer()
        {
            // The initializer runs the three setters, and the tuple compares all three values in
            // one assertion.
            using (var slider = new BELMEVANHudSliderBar { BarLength = 120, SliderValue = 0.25f, BarLengthFixed = true })
                Assert.Equal((120f, 0.25f, true), (slider.BarLength, slider.SliderValue, slider.BarLengthFixed));

            BELMEVANLayer layer = NewLayer();
            using (var history = new BELMEVANHudHistoryDataBar { SliderValue = 0.5f })
            {
                // The layer starts null. Assigning a layer and then null keeps the first layer, so
                // the null assignment is expected to be ignored.
                Assert.Null(history.HistroyDataLayer);
                history.HistroyDataLayer = layer;
                history.HistroyDataLayer = null;
                // The getter returns a memory-layer wrapper because NewLayer made a native memory
                // layer, and it points at the same handle.
                Assert.IsType<BELMEVANMemoryLayer>(history.HistroyDataLayer);
                Assert.True(history.HistroyDataLayer.gscHandle == layer.gscHandle);
                Assert.Equal(0.5f, history.SliderValue);
            }
        }

        [Fact]
        public void SwipeBarKeepsItsLayers()
        {
            BELMEVANLayer a = NewLayer(), b = NewLayer();
            using (var swipe = new BELMEVANHudLayerSwipeBar())
            {
                // Adding null is expected to be ignored, and removing a leaves only b, so the
                // native list holds exactly one pointer.
                swipe.AddLayer(a);
                swipe.AddLayer(b);
                swipe.AddLayer(null);
                swipe.RemoveLayer(a);
                Assert.Equal(new[] { (IntPtr)b.gscHandle }, NativeCore.List(swipe.gscHandle, "Layers"));
            }
        }

        [Fact]
        public void PanelKeepsSizeAndChildControls()
        {
            using (var panel = new BELMEVANHudPanel { Width = 300, Height = 200, WidthFixed = true, HeightFixed = true, CloseButtonVisible = true })
            using (var button = new BELMEVANHudButton())
            using (var web = new BELMEVANHudWebView())
            {
                // Only the button and the web view are expected to land in Controls. The plain
                // BELMEVANHudControl and the null are both left out, so the native list is button
                // then web, in the order added.
                panel.AddControl(button);
                panel.AddControl(new BELMEVANHudControl());
                panel.AddControl(null);
                panel.AddControl(web);
                Assert.Equal((300f, 200f, true, true, true), (panel.Width, panel.Height, panel.WidthFixed, panel.HeightFixed, panel.CloseButtonVisible));
                Assert.Equal(new[] { (IntPtr)button.gscHandle, (IntPtr)web.gscHandle }, NativeCore.List(panel.gscHandle, "Controls"));
            }
        }

        [Fact]
        public void ButtonAndWebViewKeepTheirSizes()
        {
            // The web view sets WidthFixed true but HeightFixed false, showing that the two flags
            // are stored separately.
            using (var button = new BELMEVANHudButton { Width = 40, Height = 20, WidthFixed = true, HeightFixed = true })
            using (var web = new BELMEVANHudWebView { Width = 640, Height = 480, WidthFixed = true, HeightFixed = false })
            {
                Assert.Equal((40f, 20f, true, true), (button.Width, button.Height, button.WidthFixed, button.HeightFixed));
                Assert.Equal((640f, 480f, true, false), (web.Width, web.Height, web.WidthFixed, web.HeightFixed));
            }
        }

        [Fact]
        public void ImageWebViewReportsItsBitmapSize()
        {
            using (var view = new BELMEVANHudImgWebView { Width = 100, Height = 50, AutoImgScale = true })
            using (var bitmap = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
            {
                // ActualWidth and ActualHeight report the bitmap's pixel size. They are 0 by 0
                // before any image and stay so after SetImgData(null).
                Assert.Equal((0, 0), (view.ActualWidth, view.ActualHeight));
                view.SetImgData(null);
                view.SetImgData(bitmap);
                // The 3 by 2 bitmap gives (3, 2), while Width and Height keep the 100 by 50 set on
                // the view.
                Assert.Equal((3, 2), (view.ActualWidth, view.ActualHeight));
                Assert.Equal((100f, 50f, true), (view.Width, view.Height, view.AutoImgScale));
            }
        }

        [Fact]
        public void OverviewKeepsSizeFlagsAndEagleEyeBounds()
        {
            using (var overview = new BELMEVANOverviewControl { Width = 256, Height = 128, WidthFixed = true, HeightFixed = true })
            {
                // The four bounds are expected to be stored in the order given, in a four-float
                // native array that is read raw below.
                overview.SetEagleEyeBounds(-180, 180, 90, -90);
                Assert.Equal((256f, 128f, true, true), (overview.Width, overview.Height, overview.WidthFixed, overview.HeightFixed));
                Assert.Equal(new[] { -180f, 180f, 90f, -90f }, NativeCore.Get<float[]>(overview.gscHandle, "EagleEyeBounds"));
                // Clearing WidthFixed after setting it checks that the flag can be turned off as
                // well as on.
                overview.WidthFixed = false;
                Assert.False(overview.WidthFixed);
            }
        }

        /// <summary>
        /// Reads the native Type field, with -1 as the default so that a missing field cannot match
        /// any real item type.
        /// </summary>
        private static NativeCore.StatusBarItemType TypeOf(BELMEVANStatusBarItem item) => NativeCore.Get(item.gscHandle, "Type", (NativeCore.StatusBarItemType)(-1));

        [Fact]
        public void StatusBarItemIsMadePerTypeAndCopied()
        {
            // Each managed enum value must map to the native type with the same integer.
            foreach (EnumStatusBarItemType type in Enum.GetValues(typeof(EnumStatusBarItemType)))
                using (var item = new BELMEVANStatusBarItem(type))
                    Assert.Equal((NativeCore.StatusBarItemType)(int)type, TypeOf(item));
            // A value outside the enum, such as 99, is expected to fall back to the
            // screen-coordinate item.
            using (var unlisted = new BELMEVANStatusBarItem((EnumStatusBarItemType)99))
                Assert.Equal(NativeCore.StatusBarItemType.StatusBarItemScrCoord, TypeOf(unlisted));

            var fps = new BELMEVANStatusBarItem(EnumStatusBarItemType.FPS);
            // The copy constructor must make a new native item, so disposing fps below leaves the
            // copy's FPS type readable.
            var copy = new BELMEVANStatusBarItem(fps);
            Assert.False(copy.gscHandle == fps.gscHandle);
            fps.Dispose();
            Assert.Equal(NativeCore.StatusBarItemType.StatusBarItemFPS, TypeOf(copy));
            copy.Dispose();
            // Copying from a null item gives a wrapper with a null handle rather than throwing.
            Assert.True(new BELMEVANStatusBarItem((BELMEVANStatusBarItem)null).gscHandle == null);
        }

        [Fact]
        public void DisposingLeavesABorrowedStatusBarItemAlone()
        {
            var owned = new BELMEVANStatusBarItem(EnumStatusBarItemType.Level);
            NativeCore.GSStatusBarItem* p = owned.gscHandle;

            // A wrapper built from a raw pointer borrows the item owned by owned. Its Dispose is
            // expected to throw InvalidOperationException instead of releasing the item.
            var borrowed = new BELMEVANStatusBarItem(p);
            Assert.Throws<InvalidOperationException>(() => borrowed.Dispose());
            BELMEVANStatusBarItem clicked = null;
            Hosted(control =>
            {
                control.StatusBarItemClickEvent += (s, e) => clicked = e.Item;
                control.OnClickStatusBarItem(p);
            });
            // The click callback hands out a separate item with its own handle but the same Level
            // type. Disposing that item leaves owned unchanged.
            Assert.False(clicked.gscHandle == p);
            Assert.Equal(NativeCore.StatusBarItemType.StatusBarItemLevel, TypeOf(clicked));
            clicked.Dispose();
            Assert.Equal(NativeCore.StatusBarItemType.StatusBarItemLevel, TypeOf(owned));

            // Only disposing the owning wrapper is expected to release the native item behind p.
            owned.Dispose();
            Assert.Null(NativeCore.St(p));
        }
    }
}
