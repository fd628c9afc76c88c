/*
 * Passes the native handles of two 3D polygons to the engine for an intersect-or-within test, and
 * holds a progress event for generating a DEM from points. The event's add and remove accessors
 * are instance members but store handlers in one static delegate. Subscriptions made through any
 * instance therefore share a single list, which the internal static raiser invokes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalveTia.Engine
{
    /// <summary>
    /// Static helpers for geometry tests, and the event raised while generating a DEM from points.
    /// </summary>
    public class BELMEVANDataEngineUtility 
    {
        /// <summary>
        /// Static, so handlers added through different instances all land in this one combined
        /// delegate.
        /// </summary>
        protected static ZalveTia.Globe.GenerateDemFromPointsProgressEventHandler m_GenerateDemFromPointsProgressEvent;

        public BELMEVANDataEngineUtility() 
        {
        }

        /// <summary>
        /// Return whether or not the plPolygon1 intersect or within the plPolygon2.
        /// </summary>
        public static unsafe byte IsPolygonIntersectOrWithinPolygon(
            ZalveTia.Data.BELMEVANGeoPolygon3D pPolygon1, 
            ZalveTia.Data.BELMEVANGeoPolygon3D pPolygon2) 
        {
            // Either polygon or its handle being null yields 0 without calling the engine.
            if (pPolygon1 != null && pPolygon2 != null && (pPolygon1.gscHandle != null) && (pPolygon2.gscHandle != null))
            {
                unsafe 
                {
                    var polygon1_ptr = (NativeCore.GSGeoPolygon3D*)pPolygon1.gscHandle;
                    var polygon2_ptr = (NativeCore.GSGeoPolygon3D*)pPolygon2.gscHandle;

                    // The engine's byte result is returned as is, not converted to bool.
                    return GSEngine.IsPolygonIntersectOrWithinPolygon(polygon1_ptr, polygon2_ptr);
                }
            }
            else
            {
                return 0;
            }
        }
        #region event

        /// <summary>
        /// The delegate (event hander) of generate dem from points progress event.
        /// </summary>
        public event ZalveTia.Globe.GenerateDemFromPointsProgressEventHandler GenerateDemFromPointsProgressEvent
        {
            add
            {
                // Delegate.Combine with a null current delegate returns value itself, so the first
                // subscriber needs no special case.
                m_GenerateDemFromPointsProgressEvent = (ZalveTia.Globe.GenerateDemFromPointsProgressEventHandler)
                    System.Delegate.Combine(m_GenerateDemFromPointsProgressEvent, value);
            }
            remove
            {
                // Delegate.Remove returns null once the last handler is removed, which the
                // raiser's null check then skips.
                m_GenerateDemFromPointsProgressEvent = (ZalveTia.Globe.GenerateDemFromPointsProgressEventHandler)
                    System.Delegate.Remove(m_GenerateDemFromPointsProgressEvent, value);
            }
        }
        internal static void OnGenerateDemFromPointsProgress(ZalveTia.Globe.GenerateDemFromPointsProgressEventArgs args)
        {
            if ((m_GenerateDemFromPointsProgressEvent != null))
            {
                // The sender is null because the raiser is static and has no instance to pass.
                m_GenerateDemFromPointsProgressEvent(null, args);
            }
        }
        #endregion
    }
}
