// Plain stand-in of the native globe engine (see README): the screen display's HUD controls, made per kind; they keep their settings, children, layers and image size; the overview control keeps its size and eagle-eye bounds.
using System;

public static unsafe partial class NativeCore
{
    public partial struct GSHudControl { public enum HudType { Control, SliderBar, HistoryDataBar, LayerSwipeBar, Panel, Button, WebView, ImgWebView, Overview } }
    public partial struct GSHudSliderBar { }
    public partial struct GSHudHistoryDataBar { }
    public partial struct GSHudLayerSwipeBar { }
    public partial struct GSHudPanel { }
    public partial struct GSHudButton { }
    public partial struct GSHudWebView { }
    public partial struct GSHudImgWebView { }
    public partial struct GSOverviewControl
    {
        internal float getWidth() => Get<float>(Self(ref this), "Width");
        internal void setWidth(float v) => Set(Self(ref this), "Width", v);
        internal float getHeight() => Get<float>(Self(ref this), "Height");
        internal void setHeight(float v) => Set(Self(ref this), "Height", v);
        internal int widthFixed() => Get<byte>(Self(ref this), "WidthFixed");
        internal void setWidthFixed(byte v) => Set(Self(ref this), "WidthFixed", v);
        internal int heightFixed() => Get<byte>(Self(ref this), "HeightFixed");
        internal void setHeightFixed(byte v) => Set(Self(ref this), "HeightFixed", v);
        internal void setEagleEyeBounds(float l, float r, float t, float b) => Set(Self(ref this), "EagleEyeBounds", new[] { l, r, t, b });
    }

    public enum GSEnumAlign { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum enumPixelFormat { Unknown, BGR24, BGRX32, BGRA32 }

    internal static GSHudControl* GSScreenDisplay_CreateHudControl(GSHudControl.HudType t) => Make<GSHudControl>("GSHud" + t);
    internal static GSHudControl.HudType GSScreenDisplay_GetHudControlType(GSHudControl* p) => Enum.TryParse(KindOf(p)?.Replace("GSHud", ""), out GSHudControl.HudType t) ? t : GSHudControl.HudType.Control;
    internal static void GSScreenDisplay_DeleteHudControl(GSHudControl* p) => Free(p);

    internal static GSEnumAlign GSScreenDisplay_GetHudControlAlign(GSHudControl* p) => Get(p, "Align", GSEnumAlign.TopLeft);
    internal static void GSScreenDisplay_SetHudControlAlign(GSHudControl* p, GSEnumAlign v) => Set(p, "Align", v);
    internal static float GSScreenDisplay_GetHudControlMaxOpaque(GSHudControl* p) => Get<float>(p, "MaxOpaque");
    internal static void GSScreenDisplay_SetHudControlMaxOpaque(GSHudControl* p, float v) => Set(p, "MaxOpaque", v);
    internal static float GSScreenDisplay_GetHudControlMinOpaque(GSHudControl* p) => Get<float>(p, "MinOpaque");
    internal static void GSScreenDisplay_SetHudControlMinOpaque(GSHudControl* p, float v) => Set(p, "MinOpaque", v);
    internal static byte GSScreenDisplay_GetHudControlFadeOut(GSHudControl* p) => Get<byte>(p, "FadeOut");
    internal static void GSScreenDisplay_SetHudControlFadeOut(GSHudControl* p, byte v) => Set(p, "FadeOut", v);
    internal static byte GSScreenDisplay_GetHudControlOffsetFixed(GSHudControl* p) => Get<byte>(p, "OffsetFixed");
    internal static void GSScreenDisplay_SetHudControlOffsetFixed(GSHudControl* p, byte v) => Set(p, "OffsetFixed", v);
    internal static GSEnumAlign GSScreenDisplay_GetHudControlTextAlign(GSHudControl* p) => Get(p, "TextAlign", GSEnumAlign.TopLeft);
    internal static void GSScreenDisplay_SetHudControlTextAlign(GSHudControl* p, GSEnumAlign v) => Set(p, "TextAlign", v);
    internal static GSTextStyle* GSScreenDisplay_GetHudControlTextStyle(GSHudControl* p) => (GSTextStyle*)Ptr(p, "TextStyle");
    internal static void GSScreenDisplay_SetHudControlTextStyle(GSHudControl* p, GSTextStyle* v) => SetPtr(p, "TextStyle", v);
    internal static GSTextStyle* GSScreenDisplay_GetHudControlHighLightTextStyle(GSHudControl* p) => (GSTextStyle*)Ptr(p, "HighLightTextStyle");
    internal static void GSScreenDisplay_SetHudControlHighLightTextStyle(GSHudControl* p, GSTextStyle* v) => SetPtr(p, "HighLightTextStyle", v);
    internal static uint GSScreenDisplay_GetHudControlHighlightRectColor(GSHudControl* p) => Get<uint>(p, "HighlightRectColor");
    internal static uint GSScreenDisplay_GetHudControlRectColor(GSHudControl* p) => Get<uint>(p, "RectColor");
    internal static uint GSScreenDisplay_GetHudControlRectOutlineColor(GSHudControl* p) => Get<uint>(p, "RectOutlineColor");
    internal static byte GSScreenDisplay_GetHudControlRectVisible(GSHudControl* p) => Get<byte>(p, "RectVisible");
    internal static void GSScreenDisplay_SetHudControlRectVisible(GSHudControl* p, byte v) => Set(p, "RectVisible", v);
    internal static void GSScreenDisplay_SetHudControlOffset(GSHudControl* p, double x, double y) { Set(p, "OffsetX", x); Set(p, "OffsetY", y); }

    internal static float GSScreenDisplay_GetHudSliderBarBarLength(GSHudSliderBar* p) => Get<float>(p, "BarLength");
    internal static void GSScreenDisplay_SetHudSliderBarBarLength(GSHudSliderBar* p, float v) => Set(p, "BarLength", v);
    internal static float GSScreenDisplay_GetHudSliderBarSliderValue(GSHudSliderBar* p) => Get<float>(p, "SliderValue");
    internal static void GSScreenDisplay_SetHudSliderBarSliderValue(GSHudSliderBar* p, float v) => Set(p, "SliderValue", v);
    internal static byte GSScreenDisplay_GetHudSliderBarBarLengthFixed(GSHudSliderBar* p) => Get<byte>(p, "BarLengthFixed");
    internal static void GSScreenDisplay_SetHudSliderBarBarLengthFixed(GSHudSliderBar* p, byte v) => Set(p, "BarLengthFixed", v);

    internal static GSLayer* GSScreenDisplay_GetHudHistroyDataBarHistroyDataLayer(GSHudHistoryDataBar* p) => (GSLayer*)Ptr(p, "HistroyDataLayer");
    internal static void GSScreenDisplay_SetHudHistroyDataBarHistroyDataLayer(GSHudHistoryDataBar* p, GSLayer* v) => SetPtr(p, "HistroyDataLayer", v);

    internal static void GSScreenDisplay_AddHudLayerSwipeBarLayer(GSHudLayerSwipeBar* p, GSLayer* v) => List(p, "Layers").Add((IntPtr)v);
    internal static void GSScreenDisplay_RemoveHudLayerSwipeBarLayer(GSHudLayerSwipeBar* p, GSLayer* v) => List(p, "Layers").Remove((IntPtr)v);

    internal static float GSScreenDisplay_GetHudPanelWidth(GSHudPanel* p) => Get<float>(p, "Width");
    internal static void GSScreenDisplay_SetHudPanelWidth(GSHudPanel* p, float v) => Set(p, "Width", v);
    internal static float GSScreenDisplay_GetHudPanelHeight(GSHudPanel* p) => Get<float>(p, "Height");
    internal static void GSScreenDisplay_SetHudPanelHeight(GSHudPanel* p, float v) => Set(p, "Height", v);
    internal static byte GSScreenDisplay_GetHudPanelWidthFixed(GSHudPanel* p) => Get<byte>(p, "WidthFixed");
    internal static void GSScreenDisplay_SetHudPanelWidthFixed(GSHudPanel* p, byte v) => Set(p, "WidthFixed", v);
    internal static byte GSScreenDisplay_GetHudPanelHeightFixed(GSHudPanel* p) => Get<byte>(p, "HeightFixed");
    internal static void GSScreenDisplay_SetHudPanelHeightFixed(GSHudPanel* p, byte v) => Set(p, "HeightFixed", v);
    internal static byte GSScreenDisplay_GetHudPanelCloseButtonVisible(GSHudPanel* p) => Get<byte>(p, "CloseButtonVisible");
    internal static void GSScreenDisplay_SetHudPanelCloseButtonVisible(GSHudPanel* p, byte v) => Set(p, "CloseButtonVisible", v);
    internal static void GSScreenDisplay_AddHudPanelHud(GSHudPanel* p, GSHudControl* v) => List(p, "Controls").Add((IntPtr)v);

    internal static float GSScreenDisplay_GetHudButtonWidth(GSHudButton* p) => Get<float>(p, "Width");
    internal static void GSScreenDisplay_SetHudButtonWidth(GSHudButton* p, float v) => Set(p, "Width", v);
    internal static float GSScreenDisplay_GetHudButtonHeight(GSHudButton* p) => Get<float>(p, "Height");
    internal static void GSScreenDisplay_SetHudButtonHeight(GSHudButton* p, float v) => Set(p, "Height", v);
    internal static byte GSScreenDisplay_GetHudButtonWidthFixed(GSHudButton* p) => Get<byte>(p, "WidthFixed");
    internal static void GSScreenDisplay_SetHudButtonWidthFixed(GSHudButton* p, byte v) => Set(p, "WidthFixed", v);
    internal static byte GSScreenDisplay_GetHudButtonHeightFixed(GSHudButton* p) => Get<byte>(p, "HeightFixed");
    internal static void GSScreenDisplay_SetHudButtonHeightFixed(GSHudButton* p, byte v) => Set(p, "HeightFixed", v);

    internal static float GSScreenDisplay_GetHudWebViewWidth(GSHudWebView* p) => Get<float>(p, "Width");
    internal static void GSScreenDisplay_SetHudWebViewWidth(GSHudWebView* p, float v) => Set(p, "Width", v);
    internal static float GSScreenDisplay_GetHudWebViewHeight(GSHudWebView* p) => Get<float>(p, "Height");
    internal static void GSScreenDisplay_SetHudWebViewHeight(GSHudWebView* p, float v) => Set(p, "Height", v);
    internal static byte GSScreenDisplay_GetHudWebViewWidthFixed(GSHudWebView* p) => Get<byte>(p, "WidthFixed");
    internal static void GSScreenDisplay_SetHudWebViewWidthFixed(GSHudWebView* p, byte v) => Set(p, "WidthFixed", v);
    internal static byte GSScreenDisplay_GetHudWebViewHeightFixed(GSHudWebView* p) => Get<byte>(p, "HeightFixed");
    internal static void GSScreenDisplay_SetHudWebViewHeightFixed(GSHudWebView* p, byte v) => Set(p, "HeightFixed", v);

    internal static float GSScreenDisplay_GetHudImgWebViewWidth(GSHudImgWebView* p) => Get<float>(p, "Width");
    internal static void GSScreenDisplay_SetHudImgWebViewWidth(GSHudImgWebView* p, float v) => Set(p, "Width", v);
    internal static float GSScreenDisplay_GetHudImgWebViewHeight(GSHudImgWebView* p) => Get<float>(p, "Height");
    internal static void GSScreenDisplay_SetHudImgWebViewHeight(GSHudImgWebView* p, float v) => Set(p, "Height", v);
    internal static byte GSScreenDisplay_GetHudImgWebViewWidthFixed(GSHudImgWebView* p) => Get<byte>(p, "WidthFixed");
    internal static void GSScreenDisplay_SetHudImgWebViewWidthFixed(GSHudImgWebView* p, byte v) => Set(p, "WidthFixed", v);
    internal static byte GSScreenDisplay_GetHudImgWebViewHeightFixed(GSHudImgWebView* p) => Get<byte>(p, "HeightFixed");
    internal static void GSScreenDisplay_SetHudImgWebViewHeightFixed(GSHudImgWebView* p, byte v) => Set(p, "HeightFixed", v);
    internal static byte GSScreenDisplay_GetHudImgWebViewAutoScale(GSHudImgWebView* p) => Get<byte>(p, "AutoScale");
    internal static void GSScreenDisplay_SetHudImgWebViewAutoScale(GSHudImgWebView* p, byte v) => Set(p, "AutoScale", v);
    internal static int GSScreenDisplay_GetHudImgWebViewActualWidth(GSHudImgWebView* p) => Get<int>(p, "ActualWidth");
    internal static int GSScreenDisplay_GetHudImgWebViewActualHeight(GSHudImgWebView* p) => Get<int>(p, "ActualHeight");
    internal static void GSScreenDisplay_SetHudImgWebViewImgData(GSHudImgWebView* p, byte* data, int w, int h, enumPixelFormat f) { Set(p, "ActualWidth", w); Set(p, "ActualHeight", h); Set(p, "PixelFormat", f); }
}
