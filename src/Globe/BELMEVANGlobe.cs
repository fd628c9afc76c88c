/*
 * Owns the engine window and scene pointers for one globe control. The constructor creates the
 * window on the control's handle, then asks that window for its scene. DestroyScene tears the
 * window down and clears both pointers. Two static events pass stepped progress from the
 * OutputHighPic and CalcElevationFromScene operations to every subscriber in the process. The
 * internal raise methods fire them with a null sender.
 */
using System;

namespace ZalveTia.Globe
{
    /// <summary>
    /// The engine's globe window and scene behind a BELMEVANGlobeControl.
    /// </summary>
    public unsafe class BELMEVANGlobe
    {
        private NativeCore.GS3DWindow* m_pGlobeWindow;
        private NativeCore.GS3DScene* m_pGlobe;
        /// <summary>
        /// These handler fields are static, so a subscriber hears steps from every globe instance,
        /// not from one globe.
        /// </summary>
        private static SteppedEventHandler m_outputHighPicStepped;
        private static SteppedEventHandler m_calcElevationFromSceneStepped;

        /// <summary>
        /// Creates the engine's globe window on the control's window and hands the control to the
        /// engine as the sink of its events.
        /// </summary>
        internal BELMEVANGlobe(BELMEVANGlobeControl control, NativeWindowHandle* hWnd)
        {
            m_pGlobeWindow = NativeMethods.GSGlobeControl_CreateGlobeWindow(hWnd, control);
            // The scene is fetched from the window created on the line above, so the two calls
            // must stay in this order.
            m_pGlobe = NativeMethods.GSGlobeControl_GetGlobe(m_pGlobeWindow);
        }

        internal NativeCore.GS3DWindow* GetGSGlobeWindow()
        {
            return m_pGlobeWindow;
        }

        internal NativeCore.GS3DScene* GetGSGlobe()
        {
            return m_pGlobe;
        }

        /// <summary>
        /// Destroys the scene and its window; the globe then has neither.
        /// </summary>
        internal void DestroyScene()
        {
            NativeMethods.GSGlobeControl_DestroyGlobeWindow(m_pGlobeWindow);
            // Both pointers are cleared, so GetGSGlobeWindow and GetGSGlobe return null after
            // destruction rather than the old addresses.
            m_pGlobeWindow = null;
            m_pGlobe = null;
        }

        public static event SteppedEventHandler OutputHighPicStepped
        {
            add
            {
                m_outputHighPicStepped = (SteppedEventHandler)Delegate.Combine(m_outputHighPicStepped, value);
            }
            remove
            {
                m_outputHighPicStepped = (SteppedEventHandler)Delegate.Remove(m_outputHighPicStepped, value);
            }
        }

        public static event SteppedEventHandler CalcElevationFromSceneStepped
        {
            add
            {
                m_calcElevationFromSceneStepped = (SteppedEventHandler)Delegate.Combine(m_calcElevationFromSceneStepped, value);
            }
            remove
            {
                m_calcElevationFromSceneStepped = (SteppedEventHandler)Delegate.Remove(m_calcElevationFromSceneStepped, value);
            }
        }

        internal static void OnOutputHighPicStepped(SteppedEventArgs args)
        {
            // There is no globe instance to pass as sender, so handlers always receive null and
            // must not rely on the sender argument.
            if (m_outputHighPicStepped != null)
            {
                m_outputHighPicStepped(null, args);
            }
        }

        /// <summary>
        /// Raises CalcElevationFromSceneStepped even though the method's name differs from the
        /// event's; with no handler attached it does nothing.
        /// </summary>
        internal static void CalcElevationFromSceneInfo(SteppedEventArgs args)
        {
            if (m_calcElevationFromSceneStepped != null)
            {
                m_calcElevationFromSceneStepped(null, args);
            }
        }
    }
}
