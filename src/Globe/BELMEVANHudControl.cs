/*
 * Wraps an engine HUD control pointer in a managed object and forwards each property to a
 * NativeCore screen-display function: alignment, opacity range, fade-out, fixed offset, text
 * alignment and styles, rectangle colors and rectangle visibility. CreateManagedInstance reads a
 * native pointer's kind and builds the matching subclass as a borrowed wrapper. Subclasses that
 * create a control themselves pass true instead, so that Dispose deletes it. Every accessor first
 * checks m_pHudControl. With no handle, getters return a fixed default (TopLeft, 0, false, White
 * or null) and setters do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using ZalveTia.Data;
using static NativeCore;

namespace ZalveTia.Globe
{
    public partial class BELMEVANHudControl : IDisposable
    {
        /// <summary>
        /// With this constructor the handle is null and m_bDisposable keeps its default of false.
        /// Every getter then returns its fallback value and every setter is a no-op until a
        /// subclass stores a pointer in m_pHudControl.
        /// </summary>
        public unsafe BELMEVANHudControl()
        {
            m_pHudControl = null;
        }

        /// <summary>
        /// Wraps an engine HUD control; bDisposable says whether this wrapper releases it.
        /// </summary>
        internal unsafe BELMEVANHudControl(GSHudControl* pHudControl, bool bDisposable)
        {
            m_pHudControl = pHudControl;
            m_bDisposable = bDisposable;
        }

        /// <summary>
        /// Wraps an engine HUD control in the class of its kind; the wrapper borrows the handle.
        /// </summary>
        internal static unsafe BELMEVANHudControl CreateManagedInstance(GSHudControl* pHudControl)
        {
            // A null native pointer yields a null wrapper rather than an empty one, so callers can
            // test the result directly.
            if (pHudControl == null)
                return null;

            // The native kind picks the concrete wrapper. For example, a pointer whose type is
            // Button becomes a BELMEVANHudButton. Every branch passes false, so disposing the
            // returned wrapper never deletes the engine control. Kinds not listed fall back to the
            // base class, which exposes only the common properties.
            switch (NativeCore.GSScreenDisplay_GetHudControlType(pHudControl))
            {
                case GSHudControl.HudType.SliderBar:
                    return new BELMEVANHudSliderBar(pHudControl, false);
                case GSHudControl.HudType.HistoryDataBar:
                    return new BELMEVANHudHistoryDataBar(pHudControl, false);
                case GSHudControl.HudType.LayerSwipeBar:
                    return new BELMEVANHudLayerSwipeBar(pHudControl, false);
                case GSHudControl.HudType.Panel:
                    return new BELMEVANHudPanel(pHudControl, false);
                case GSHudControl.HudType.Button:
                    return new BELMEVANHudButton(pHudControl, false);
                case GSHudControl.HudType.WebView:
                    return new BELMEVANHudWebView(pHudControl, false);
                case GSHudControl.HudType.ImgWebView:
                    return new BELMEVANHudImgWebView(pHudControl, false);
                case GSHudControl.HudType.Overview:
                    return new BELMEVANOverviewControl(pHudControl, false);
                default:
                    return new BELMEVANHudControl(pHudControl, false);
            }
        }

        /// <summary>
        /// Releases the engine HUD control if this wrapper made it; a borrowed handle is only cleared.
        /// </summary>
        private unsafe void DestroyHandle()
        {
            // Deletion needs both ownership and a live pointer, so borrowed handles from
            // CreateManagedInstance are left alone. The pointer is cleared either way, so a second
            // call finds null and deletes nothing twice.
            if (this.m_bDisposable && this.m_pHudControl != null)
            {
                NativeCore.GSScreenDisplay_DeleteHudControl(this.m_pHudControl);
            }
            this.m_pHudControl = null;
        }
    
        /// <summary>
        /// 释放HudControl
        /// </summary>
        private void DestroyHudControl()
        {
            // Exists so the disposing branch of Dispose has its own entry point; it currently does
            // the same work as the other branch.
            this.DestroyHandle();
        }

        #region 属性

        /// <summary>
        /// 对齐方式
        /// </summary>
        public EnumAlign Align
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The native enum is cast to EnumAlign by numeric value, so the two enums
                        // must keep matching member values.
                        GSEnumAlign eValue = NativeCore.GSScreenDisplay_GetHudControlAlign(this.m_pHudControl);
                        // KeepAlive holds this wrapper reachable until the native call has
                        // returned, so it cannot be collected while its raw pointer is still in
                        // use.
                        GC.KeepAlive(this);
                        return (EnumAlign)eValue;
                    }
                }
                GC.KeepAlive(this);
                // Without a handle the getter reports TopLeft, which is indistinguishable from a
                // real TopLeft alignment.
                return EnumAlign.TopLeft;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The managed value is cast back to the native enum by number, mirroring
                        // the getter.
                        NativeCore.GSScreenDisplay_SetHudControlAlign(this.m_pHudControl, (GSEnumAlign)value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// HUD控件中允许的最大透明度(0% 完全透明，100% 不透明)
        /// </summary>
        public float MaxOpaque
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float fValue = NativeCore.GSScreenDisplay_GetHudControlMaxOpaque(this.m_pHudControl);
                        GC.KeepAlive(this);
                        return fValue;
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
                        // The value is passed on unchanged; no range check on the 0 to 100 scale
                        // happens in this wrapper.
                        NativeCore.GSScreenDisplay_SetHudControlMaxOpaque(this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// HUD控件中允许的最小透明度(0% 完全透明，100% 不透明)
        /// </summary>
        public float MinOpaque
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        float fValue = NativeCore.GSScreenDisplay_GetHudControlMinOpaque(this.m_pHudControl);
                        GC.KeepAlive(this);
                        return fValue;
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
                        // Like MaxOpaque, this is forwarded unchecked, and nothing here keeps the
                        // minimum below the maximum.
                        NativeCore.GSScreenDisplay_SetHudControlMinOpaque(this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 是否支持HUD控件的淡出效果
        /// </summary>
        public bool FadeOut
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The native flag is a byte, and any nonzero value reads as true. For
                        // example, 1 or 255 both give true.
                        bool fadeOut = NativeCore.GSScreenDisplay_GetHudControlFadeOut(this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return fadeOut;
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
                        // true is sent as 1 and false as 0, so a value written here reads back as
                        // the same bool.
                        NativeCore.GSScreenDisplay_SetHudControlFadeOut(this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// HUD控件偏移是否固定
        /// </summary>
        public bool OffsetFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Same byte convention as FadeOut: nonzero means the offset is fixed.
                        bool offsetFixed = NativeCore.GSScreenDisplay_GetHudControlOffsetFixed(this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return offsetFixed;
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
                        NativeCore.GSScreenDisplay_SetHudControlOffsetFixed(this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// 文字对齐
        /// </summary>
        public EnumAlign TextAlign
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Uses the same numeric cast between GSEnumAlign and EnumAlign as Align.
                        GSEnumAlign eValue = NativeCore.GSScreenDisplay_GetHudControlTextAlign(this.m_pHudControl);
                        GC.KeepAlive(this);
                        return (EnumAlign)eValue;
                    }
                }
                GC.KeepAlive(this);
                return EnumAlign.TopLeft;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        NativeCore.GSScreenDisplay_SetHudControlTextAlign(this.m_pHudControl, (GSEnumAlign)value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Each read builds a new BELMEVANTextStyle over the native pointer, so two reads return
        /// distinct objects for the same native style. The getter gives null when there is no
        /// handle or the engine reports no style.
        /// </summary>
        public BELMEVANTextStyle TextStyle
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        GSTextStyle* pTextStyle = NativeCore.GSScreenDisplay_GetHudControlTextStyle(this.m_pHudControl);
                        if (pTextStyle != null)
                        {
                            GC.KeepAlive(this);
                            // The second argument 0 is passed to the BELMEVANTextStyle constructor as
                            // it stands; any ownership meaning it has lives in that constructor.
                            return new BELMEVANTextStyle(pTextStyle, 0);
                        }
                    }
                }
                return null;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // A null style, or one without a native handle, is silently ignored, so
                        // this property cannot clear the text style. HighlightTextStyle differs:
                        // it passes null on.
                        if (value != null && value.gscHandle != null)
                        {
                            // If the engine already holds this exact native style, the setter
                            // returns early without calling the native setter again.
                            if (NativeCore.GSScreenDisplay_GetHudControlTextStyle(this.m_pHudControl) == value.gscHandle)
                            {
                                GC.KeepAlive(this);
                                return;
                            }

                            NativeCore.GSScreenDisplay_SetHudControlTextStyle(this.m_pHudControl, value.gscHandle);
                        }
                    }
                }

                GC.KeepAlive(this);
            }
        }

        public BELMEVANTextStyle HighlightTextStyle
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Same pattern as TextStyle: a fresh wrapper per read, or null when there
                        // is no handle or no native highlight style.
                        GSTextStyle* pTextStyle = NativeCore.GSScreenDisplay_GetHudControlHighLightTextStyle(this.m_pHudControl);
                        if (pTextStyle != null)
                        {
                            GC.KeepAlive(this);
                            return new BELMEVANTextStyle(pTextStyle, 0);
                        }
                    }
                }
                return null;
            }
            set
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // A null value is forwarded as a null native pointer instead of being
                        // ignored, unlike the TextStyle setter.
                        if (value == null)
                            NativeCore.GSScreenDisplay_SetHudControlHighLightTextStyle(this.m_pHudControl, null);
                        else
                            NativeCore.GSScreenDisplay_SetHudControlHighLightTextStyle(this.m_pHudControl, value.gscHandle);
                    }
                }
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// 鼠标选中控件高亮区域的颜色
        /// </summary>
        public System.Drawing.Color HighlightRectColor
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The native color is converted via BELMEVANConverter; with no handle the
                        // getter falls back to White.
                        Color manageValue = BELMEVANConverter.ToColor(NativeCore.GSScreenDisplay_GetHudControlHighlightRectColor(this.m_pHudControl));
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return Color.White;
            }
        }

        /// <summary>
        /// Read-only, using the same conversion and White fallback as HighlightRectColor.
        /// </summary>
        public System.Drawing.Color RectColor
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        Color manageValue = BELMEVANConverter.ToColor(NativeCore.GSScreenDisplay_GetHudControlRectColor(this.m_pHudControl));
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return Color.White;
            }
        }

        /// <summary>
        /// Read-only as well, with the same BELMEVANConverter conversion and White fallback.
        /// </summary>
        public System.Drawing.Color RectOutlineColor
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        Color manageValue = BELMEVANConverter.ToColor(NativeCore.GSScreenDisplay_GetHudControlRectOutlineColor(this.m_pHudControl));
                        GC.KeepAlive(this);
                        return manageValue;
                    }
                }
                GC.KeepAlive(this);
                return Color.White;
            }
        }

        public bool IsRectVisible
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Any nonzero native byte counts as visible.
                        bool rectVisible = NativeCore.GSScreenDisplay_GetHudControlRectVisible(this.m_pHudControl) != 0;
                        GC.KeepAlive(this);
                        return rectVisible;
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
                        // Written as 1 or 0 so the getter's nonzero test returns the same bool.
                        NativeCore.GSScreenDisplay_SetHudControlRectVisible(this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 设置控件偏移量
        /// </summary>
        public void SetOffset(double dX, double dY)
        {
            unsafe
            {
                if (this.m_pHudControl != null)
                {
                    // Both offsets go to the engine as given in one call. Without a handle the
                    // call is skipped and no error is raised.
                    NativeCore.GSScreenDisplay_SetHudControlOffset(this.m_pHudControl, dX, dY);
                }
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region BELMEVANHudControl成员

        /// <summary>
        /// Raw native pointer for other wrappers, such as BELMEVANHudPanel.AddControl; it is null until
        /// a handle is attached.
        /// </summary>
        internal unsafe GSHudControl* gscHandle
        {
            get 
            {
                return this.m_pHudControl;
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Both branches end in DestroyHandle, so explicit disposal and the non-disposing path
        /// release the native control in the same way: deleted only when owned, then cleared.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DestroyHudControl();
            }
            else
            {
                this.DestroyHandle();
            }
        }

        /// <summary>
        /// After releasing, SuppressFinalize tells the runtime not to run a finalizer for this
        /// object, and KeepAlive holds it reachable until the release has finished.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// Shared with subclasses, which cast it to their own native types. A null value means no
        /// engine control is attached, and every accessor checks for it.
        /// </summary>
        private protected unsafe GSHudControl* m_pHudControl;

        // 是否需要销毁
        private protected bool m_bDisposable;

    }
}
