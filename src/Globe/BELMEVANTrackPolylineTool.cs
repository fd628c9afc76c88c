/*
 * Adds a vertical-line visibility switch to a track tool by passing a byte flag to the native
 * polyline track tool.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalveTia.Globe
{
    public class BELMEVANTrackPolylineTool : BELMEVANTrackTool
    {
        public bool VerticalLineVisible
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    var pTrackTool = m_pTrackTool;
                    if (pTrackTool != null)
                    {
                        // Writes 1 or 0 through the tool pointer cast to the polyline type;
                        // ignored when no tool is held.
                        Module1.ajej((NativeCore.GSTrackPolylineTool*)pTrackTool, (byte)(value ? 1 : 0));
                    }
                }
                GC.KeepAlive(this);
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var pTrackTool = m_pTrackTool;
                    if (pTrackTool != null)
                    {
                        // Any nonzero byte reads as true; the getter returns false when there is
                        // no tool.
                        var b = Module1.ajek((NativeCore.GSTrackPolylineTool*)pTrackTool);
                        GC.KeepAlive(this);
                        return b != 0;
                    }
                }
                GC.KeepAlive(this);
                return false;
            }
        }
    }
}
