/*
 * Wraps several kinds of engine HUD control around the handle held in the base BELMEVANHudControl:
 * history data bar, layer swipe bar, panel, button, web view and image web view. Each public
 * constructor asks the engine for a new control of its HudType and passes true for bDisposable.
 * Each internal constructor passes an existing handle and the caller's bDisposable to the base.
 * Every member casts m_pHudControl to the matching native type and skips the call when the handle
 * is null, returning 0, false or null; setters then do nothing. GC.KeepAlive(this) runs on every
 * path, so the wrapper stays reachable until the native call has returned.
 */
using System;
using System.Drawing;
using ZalveTia.Data;
using static NativeCore;

namespace ZalveTia.Globe
{
    /// <summary>
    /// Reuses the slider members by casting the same handle to the history-bar native type.
    /// </summary>
    public class BELMEVANHudHistoryDataBar: BELMEVANHudSliderBar
    {
         
        /// <summary>
        /// Makes a new engine history data bar, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudHistoryDataBar() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.HistoryDataBar), true)
        {
        }

        /// <summary>
        /// Wraps an existing native handle with the caller's bDisposable. The handle is treated as
        /// a history data bar only through the casts in its members.
        /// </summary>
        internal unsafe BELMEVANHudHistoryDataBar(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region Property
        /// <summary>
        /// 历史数据 图层
        /// </summary>
        public unsafe BELMEVANLayer HistroyDataLayer
        {
            get
            {
                // Unlike the other getters, there is no null check on m_pHudControl, so the native
                // getter is called even when no handle exists.
                GSLayer* pGSLayer = NativeCore.GSScreenDisplay_GetHudHistroyDataBarHistroyDataLayer((GSHudHistoryDataBar*)this.m_pHudControl);
                // A null native layer yields null, so a bar with no history layer set reads back
                // as null.
                if (pGSLayer != null)
                {
                    // A new managed layer wrapper is made around the native layer on every read.
                    BELMEVANLayer geosLayer = BELMEVANLayer.CreateManagedInstance(pGSLayer);
                    // KeepAlive comes after the wrapper is built, so this object stays reachable
                    // through both the native call and CreateManagedInstance.
                    GC.KeepAlive(this);
                    return geosLayer;
                }
                GC.KeepAlive(this);
                return null;
            }
            // Only writes; the wrapper keeps no copy of the layer, so the getter always asks
            // native again.
            set
            {
                unsafe
                {
                    // Null or handle-less layers are ignored, so the history layer cannot be
                    // cleared through this setter.
                    if (value != null)
                    {
                        // Only the layer's raw gscHandle pointer reaches the bar; the managed
                        // layer wrapper itself is not passed.
                        GSLayer* pGSLayer = value.gscHandle;
                        // The bar's own handle is checked here, unlike in the getter, so the
                        // setter never calls native without one.
                        if (pGSLayer != null && this.m_pHudControl != null)
                        {
                            NativeCore.GSScreenDisplay_SetHudHistroyDataBarHistroyDataLayer((GSHudHistoryDataBar*)this.m_pHudControl, pGSLayer);
                        }
                    }
                }
                // Runs after the native set on every path, including the ignored null case.
                GC.KeepAlive(this);
            }
        }
        #endregion
           
    }

    /// <summary>
    /// 图层切换
    /// </summary>
    public class BELMEVANHudLayerSwipeBar : BELMEVANHudControl
    {
        /// <summary>
        /// Makes a new engine layer swipe bar, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudLayerSwipeBar() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.LayerSwipeBar), true)
        {
        }

        /// <summary>
        /// Adopts an existing swipe bar handle, passing bDisposable to the base unchanged.
        /// </summary>
        internal unsafe BELMEVANHudLayerSwipeBar(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region HUD Property

        /// <summary>
        /// 添加图层
        /// </summary>
        /// <param name="layer">图层</param>
        public unsafe void AddLayer(BELMEVANLayer layer)
        {
            // Null layers, layers without a handle, and a bar without a handle all make the call
            // do nothing, silently.
            if (layer != null)
            {
                // The layer's handle is read before the bar's handle is checked. A layer without a
                // handle is therefore skipped even when the bar has one.
                GSLayer* pGSLayer = layer.gscHandle;
                if (pGSLayer != null)
                {
                    if (this.m_pHudControl != null)
                    {
                        // Whether adding the same layer twice gives duplicates is decided by the
                        // native side; no check is made here.
                        NativeCore.GSScreenDisplay_AddHudLayerSwipeBarLayer((GSHudLayerSwipeBar*)this.m_pHudControl, pGSLayer);
                    }
                }
            }
            // Reached on every path, including the silent skips, so the wrapper stays alive past
            // the native add.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// 删除图层
        /// </summary>
        /// <param name="layer">图层</param>
        public unsafe void RemoveLayer(BELMEVANLayer layer)
        {
            // Makes the same three checks as AddLayer, in the same order: the layer, the layer's
            // handle, then the bar's handle.
            if (layer != null)
            {
                GSLayer* pGSLayer = layer.gscHandle;
                if (pGSLayer != null)
                {
                    if (this.m_pHudControl != null)
                    {
                        // Removing a layer that was never added is passed to native unchanged.
                        NativeCore.GSScreenDisplay_RemoveHudLayerSwipeBarLayer((GSHudLayerSwipeBar*)this.m_pHudControl, pGSLayer);
                    }
                }
            }
            GC.KeepAlive(this);
        }
        #endregion
    }

    /// <summary>
    /// 面板HUD
    /// </summary>
    public class BELMEVANHudPanel : BELMEVANHudControl
    {
        /// <summary>
        /// Makes a new engine panel, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudPanel() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.Panel), true)
        {
        }

        /// <summary>
        /// Adopts an existing panel handle, passing bDisposable to the base unchanged.
        /// </summary>
        internal unsafe BELMEVANHudPanel(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region Property

        /// <summary>
        /// Width is a float passed straight to native. No range check is made, so zero or negative
        /// sizes reach the engine unchanged.
        /// </summary>
        public float Width
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The cast to GSHudPanel* assumes the handle is a panel. The public
                        // constructor ensures this by creating HudType.Panel; the internal one
                        // relies on its caller.
                        float manageValue = NativeCore.GSScreenDisplay_GetHudPanelWidth((GSHudPanel*)this.m_pHudControl);
                        // KeepAlive sits after the native call returns and before the value is
                        // returned. The wrapper therefore cannot be collected while native code
                        // still uses its handle; moving it above the call would lose that
                        // guarantee.
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                // Reached only without a handle. Because native may also report 0, a 0 reading
                // cannot tell a missing control from a zero width.
                GC.KeepAlive(this);
                return 0.0f;
            }
            // With no handle, the assignment is dropped, and a later read still returns 0, not the
            // value set.
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudPanelWidth((GSHudPanel*)this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Height follows Width: it reads 0 without a handle, and assignments are dropped in that
        /// case.
        /// </summary>
        public float Height
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudPanelHeight((GSHudPanel*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The base field is used here without "this."; it refers to the same
                        // handle.
                        NativeCore.GSScreenDisplay_SetHudPanelHeight((GSHudPanel*)m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The wrapper stores nothing; every read asks the native panel again, and every write goes
        /// straight through.
        /// </summary>
        public bool WidthFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Any nonzero value from native becomes true; only 0 reads as false.
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudPanelWidthFixed((GSHudPanel*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The bool is sent as 1 or 0, so native receives only one of those two
                        // values.
                        NativeCore.GSScreenDisplay_SetHudPanelWidthFixed((GSHudPanel*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Fixed flags read false without a handle, the same as an unfixed control, so false alone
        /// does not prove that a control exists.
        /// </summary>
        public bool HeightFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudPanelHeightFixed((GSHudPanel*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudPanelHeightFixed((GSHudPanel*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Uses the same byte flag encoding as WidthFixed, here for whether the panel's close
        /// button is shown.
        /// </summary>
        public bool CloseButtonVisible
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudPanelCloseButtonVisible((GSHudPanel*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudPanelCloseButtonVisible((GSHudPanel*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region Function
        /// <summary>
        /// 在panel控件中添加控件
        /// </summary>
        public unsafe void AddControl(BELMEVANHudControl control)
        {
            // A null child, or a child with no handle, is skipped silently.
            if (this.m_pHudControl != null && control != null)
            {
                // The child's gscHandle is read only after both null checks pass, so a null
                // control never has its handle touched.
                GSHudControl* pHudControl = control.gscHandle;
                if (pHudControl != null)
                {
                    // The native panel now takes the child's handle; the child wrapper keeps its
                    // own handle and its own Dispose.
                    NativeCore.GSScreenDisplay_AddHudPanelHud((GSHudPanel*)this.m_pHudControl, pHudControl);
                }
            }
            GC.KeepAlive(this);
        }
        #endregion
    }

    /// <summary>
    /// 按钮HUD
    /// </summary>
    public class BELMEVANHudButton : BELMEVANHudControl
    {
        /// <summary>
        /// Makes a new engine button, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudButton() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.Button), true)
        {
        }

        /// <summary>
        /// Adopts an existing button handle, passing bDisposable to the base unchanged.
        /// </summary>
        internal unsafe BELMEVANHudButton(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region Property

        /// <summary>
        /// Button sizing follows the panel rules: 0 or false without a handle, with setters ignored
        /// in that case.
        /// </summary>
        public float Width
        {
            get
            {
                unsafe
                {
                    // This check guards every access. With a null handle, the getter falls through
                    // to the 0.0f return below.
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudButtonWidth((GSHudButton*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudButtonWidth((GSHudButton*)this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Height reads and writes the native button height directly, reading 0 and ignoring
        /// assignments when there is no handle.
        /// </summary>
        public float Height
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudButtonHeight((GSHudButton*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudButtonHeight((GSHudButton*)m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public bool WidthFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudButtonWidthFixed((GSHudButton*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudButtonWidthFixed((GSHudButton*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Uses the same 1 or 0 byte encoding as the panel and web view flags.
        /// </summary>
        public bool HeightFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudButtonHeightFixed((GSHudButton*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudButtonHeightFixed((GSHudButton*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
    }

    /// <summary>
    /// WebView HUD
    /// </summary>
    public class BELMEVANHudWebView : BELMEVANHudControl
    {
        /// <summary>
        /// Makes a new engine web view, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudWebView() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.WebView), true)
        {
        }

        /// <summary>
        /// Adopts an existing web view handle, passing bDisposable to the base unchanged.
        /// </summary>
        internal unsafe BELMEVANHudWebView(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region Property

        /// <summary>
        /// The web view size members follow the panel pattern, differing only in their GSHudWebView
        /// casts and accessors.
        /// </summary>
        public float Width
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudWebViewWidth((GSHudWebView*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudWebViewWidth((GSHudWebView*)this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Height is a float sent unchanged to native. It reads 0 when there is no handle.
        /// </summary>
        public float Height
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudWebViewHeight((GSHudWebView*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudWebViewHeight((GSHudWebView*)m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Nonzero from native reads true, and assignments made without a handle are lost.
        /// </summary>
        public bool WidthFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudWebViewWidthFixed((GSHudWebView*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudWebViewWidthFixed((GSHudWebView*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public bool HeightFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudWebViewHeightFixed((GSHudWebView*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudWebViewHeightFixed((GSHudWebView*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
    }

    /// <summary>
    /// ImgWebView HUD
    /// </summary>
    public class BELMEVANHudImgWebView : BELMEVANHudControl
    {
        /// <summary>
        /// Makes a new engine image web view, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudImgWebView() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.ImgWebView), true)
        {
        }

        /// <summary>
        /// Adopts an existing image web view handle, passing bDisposable to the base unchanged.
        /// </summary>
        internal unsafe BELMEVANHudImgWebView(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region Property

        /// <summary>
        /// The view's float size is read and written straight through to native, with no caching in
        /// the wrapper.
        /// </summary>
        public float Width
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewWidth((GSHudImgWebView*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudImgWebViewWidth((GSHudImgWebView*)this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public float Height
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewHeight((GSHudImgWebView*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudImgWebViewHeight((GSHudImgWebView*)m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Fixing the width or height is a separate switch from AutoImgScale; each is sent to
        /// native on its own.
        /// </summary>
        public bool WidthFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewWidthFixed((GSHudImgWebView*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudImgWebViewWidthFixed((GSHudImgWebView*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public bool HeightFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewHeightFixed((GSHudImgWebView*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudImgWebViewHeightFixed((GSHudImgWebView*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A read-write flag with no value held in managed code. It reads false whenever the handle
        /// is null.
        /// </summary>
        public bool AutoImgScale
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // AutoImgScale maps to the native AutoScale accessor.
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewAutoScale((GSHudImgWebView*)this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // As with the other flags, true is sent as 1 and false as 0.
                        NativeCore.GSScreenDisplay_SetHudImgWebViewAutoScale((GSHudImgWebView*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public int ActualWidth
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Reports the size of the shown image in whole pixels, as distinct from
                        // the float Width/Height of the view; with no handle it returns 0.
                        int manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewActualWidth((GSHudImgWebView*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0;
            }
        }

        /// <summary>
        /// The image's height in whole pixels, read-only, and 0 when there is no handle.
        /// </summary>
        public int ActualHeight
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        int manageValue = NativeCore.GSScreenDisplay_GetHudImgWebViewActualHeight((GSHudImgWebView*)this.m_pHudControl);
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return 0;
            }
        }
        #endregion


        #region Function
        /// <summary>
        /// 设置图片Hud的显示内容
        /// </summary>
        public unsafe void SetImgData(Bitmap imgData)
        {
            // A null bitmap or a missing handle skips the update entirely.
            if (this.m_pHudControl != null && imgData != null)
            {
                // 锁定位图，提取位图数据
                Rectangle rectBitmap = new Rectangle(0, 0, imgData.Width, imgData.Height);
                // The lock keeps the pixel buffer fixed and reachable through Scan0 for the length
                // of the native call, which must read it before UnlockBits runs.
                var bmpData = imgData.LockBits(rectBitmap, System.Drawing.Imaging.ImageLockMode.ReadWrite,
                        imgData.PixelFormat);
                // Scan0 points at the first scan line of the locked pixels. The pointer stays
                // valid only until UnlockBits.
                void* vscan0 = bmpData.Scan0.ToPointer();
                // The buffer is passed in the bitmap's own pixel format, converted through
                // GetGSPoxelFormat, and no stride is given, so native must assume rows have no
                // padding. For example, a 3-pixel 24bpp row is 9 bytes but its stride is 12.
                NativeCore.GSScreenDisplay_SetHudImgWebViewImgData((GSHudImgWebView*)this.m_pHudControl, (byte*)vscan0,
                        imgData.Width, imgData.Height, ZalveTia.Data.BELMEVANConverter.GetGSPoxelFormat(imgData.PixelFormat));
                // If the native call throws, the bitmap stays locked, because there is no finally
                // block.
                imgData.UnlockBits(bmpData);
            }
            // Runs whether or not an image was sent, as in every other member.
            GC.KeepAlive(this);
        }
        #endregion
    }
}
