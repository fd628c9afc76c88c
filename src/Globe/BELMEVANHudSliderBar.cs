/*
 * Wraps an engine slider-bar HUD control, adding bar length, current value and a fixed-length flag
 * to the inherited HUD properties. The public constructor asks the engine to create a SliderBar
 * control and passes true, so this wrapper deletes it on Dispose. The internal constructor takes
 * an existing pointer, and CreateManagedInstance uses it with false for borrowed handles. Each
 * accessor casts the shared base pointer to GSHudSliderBar*. This relies on the pointer being a
 * slider bar: the public constructor creates one, and CreateManagedInstance chooses this class
 * only for the SliderBar kind.
 */
using System;

using ZalveTia.Data;
using static NativeCore;

namespace ZalveTia.Globe
{
    public class BELMEVANHudSliderBar : BELMEVANHudControl
    {  
        /// <summary>
        /// Makes a new engine slider bar, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANHudSliderBar() : base(NativeCore.GSScreenDisplay_CreateHudControl(GSHudControl.HudType.SliderBar), true)
        {
        }

        /// <summary>
        /// bDisposable decides whether Dispose deletes the engine control. Wrappers made by
        /// CreateManagedInstance pass false.
        /// </summary>
        internal unsafe BELMEVANHudSliderBar(GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        #region Property

        /// <summary>
        /// Slider长度（pixel）
        /// </summary>
        public float BarLength
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The native length is given in pixels; with no handle the getter returns 0.
                        float manageValue = NativeCore.GSScreenDisplay_GetHudSliderBarBarLength((GSHudSliderBar*)this.m_pHudControl);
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
                        // The length is sent unchanged, with no lower bound checked here.
                        NativeCore.GSScreenDisplay_SetHudSliderBarBarLength((GSHudSliderBar*)this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 返回Slider当前值
        /// </summary>
        public float SliderValue
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // The value comes straight from the engine. Without a handle the getter
                        // reports 0, the same as a genuine zero value.
                        float manageValue = NativeCore.GSScreenDisplay_GetHudSliderBarSliderValue((GSHudSliderBar*)this.m_pHudControl);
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
                        // No clamping is applied before the value reaches the engine.
                        NativeCore.GSScreenDisplay_SetHudSliderBarSliderValue((GSHudSliderBar*)this.m_pHudControl, value);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Slider 长度是否固定
        /// </summary>
        public bool BarLengthFixed
        {
            get
            {
                unsafe
                {
                    if (this.m_pHudControl != null)
                    {
                        // Any nonzero native byte means the length is fixed.
                        bool manageValue = NativeCore.GSScreenDisplay_GetHudSliderBarBarLengthFixed((GSHudSliderBar*)this.m_pHudControl) != 0;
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
                        // Encoded as 1 or 0, matching the getter's nonzero test.
                        NativeCore.GSScreenDisplay_SetHudSliderBarBarLengthFixed((GSHudSliderBar*)this.m_pHudControl, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
    }
}
