/*
 * Wraps a native overview HUD control and exposes its size, whether each dimension is fixed, and
 * its eagle-eye bounds. Every member casts the base class's m_pHudControl to the overview type.
 * When that pointer is null, each member does nothing or returns 0 or false. The public
 * constructor creates a new native control and owns it; the internal one wraps an existing pointer
 * with the ownership the caller passes.
 */
using System;
using System.Runtime.InteropServices;

using GSC = NativeCore;


namespace ZalveTia.Globe
{
    public class BELMEVANOverviewControl : BELMEVANHudControl
    {
        /// <summary>
        /// Makes a new engine overview control, owned by this wrapper.
        /// </summary>
        public unsafe BELMEVANOverviewControl() : base(GSC.GSScreenDisplay_CreateHudControl(GSC.GSHudControl.HudType.Overview), true)
        {
        }

        /// <summary>
        /// bDisposable is passed to the base constructor unchanged, whereas the public constructor
        /// always passes true.
        /// </summary>
        internal unsafe BELMEVANOverviewControl(GSC.GSHudControl* pHudControl, bool bDisposable) : base(pHudControl, bDisposable)
        {
        }

        public unsafe float Width
        {
            get
            {
                // The pointer is copied to a local before the null check and the call.
                // GC.KeepAlive then holds the wrapper until the native call returns, so it cannot
                // be finalized mid-call.
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    var ret = ((GSC.GSOverviewControl*)p)->getWidth();
                    GC.KeepAlive(this);
                    return ret;
                }
                GC.KeepAlive(this);
                // A wrapper with no native control reports zero width.
                return 0;
            }
            set
            {
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    ((GSC.GSOverviewControl*)p)->setWidth(value);
                }
                // Setting a size on a wrapper with no native control is silently ignored.
                GC.KeepAlive(this);
            }
        }

        public unsafe float Height
        {
            get
            {
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    var ret = ((GSC.GSOverviewControl*)p)->getHeight();
                    GC.KeepAlive(this);
                    return ret;
                }
                GC.KeepAlive(this);
                return 0;
            }
            set
            {
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    ((GSC.GSOverviewControl*)p)->setHeight(value);
                }
                GC.KeepAlive(this);
            }
        }
        public unsafe bool WidthFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    // The native flag is a byte; any nonzero value reads as true, and the setter
                    // writes exactly 1 or 0.
                    bool widthFixed = ((GSC.GSOverviewControl*)p)->widthFixed() != 0;
                    GC.KeepAlive(this);
                    return widthFixed;
                }
                GC.KeepAlive(this);
                return false;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {

                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    ((GSC.GSOverviewControl*)p)->setWidthFixed((byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe bool HeightFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    bool heightFixed = ((GSC.GSOverviewControl*)p)->heightFixed() != 0;
                    GC.KeepAlive(this);
                    return heightFixed;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GSC.GSHudControl* p = m_pHudControl;
                if (p != null)
                {
                    ((GSC.GSOverviewControl*)p)->setHeightFixed((byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The doubles are narrowed to float, whose spacing near 100 is about 7.6e-6, so bounds
        /// closer together than that collapse to the same value. Arguments go in left, right, top,
        /// bottom order.
        /// </summary>
        public unsafe void SetEagleEyeBounds(double fLeft, double fRight, double fTop, double fBottom)
        {
            GSC.GSHudControl* p = m_pHudControl;
            if (p != null)
            {
                ((GSC.GSOverviewControl*)p)->setEagleEyeBounds((float)fLeft, (float)fRight, (float)fTop, (float)fBottom);
            }
            GC.KeepAlive(this);
        }
    }
}
