/*
 * Wraps a native page-LOD feature layer and manages two separate indexed lists on it: flatten
 * polygons and clip polygons. Each list has a count, a clear, removal by index and a per-index
 * enable flag. Native byte results become bool when nonzero, and bools are passed down as 1 or 0.
 * SupportProjection is a static switch not tied to any instance.
 */
using System;
using GSC = NativeCore;
using System.Runtime.InteropServices;
namespace ZalveTia.Globe
{
    public class BELMEVANPageLODFeatureLayer : BELMEVANFeatureLayer
    {
        internal unsafe BELMEVANPageLODFeatureLayer(GSC.GSFeatureLayer* pFeatureLayer, bool bCloned)
        {
            bool bConstructionSucceeded = false;
            try
            {
                // With bCloned the constructor returns straight away without setting m_pLayer.
                if (bCloned)
                {
                    bConstructionSucceeded = true;
                    return;
                }

                // The layer pointer is borrowed, hence m_bDisposable is false.
                m_pLayer = (GSC.GSLayer*)pFeatureLayer;

                m_bDisposable = false;
                bConstructionSucceeded = true;
            }
            finally
            {
                if (!bConstructionSucceeded)
                {
                    Dispose(true);
                }
            }
        }

        public unsafe int FlattenPolygon3DCount
        {
            get
            {
                // This and the other instance members below dereference m_pLayer without a null
                // check, so they need a wrapper whose constructor stored a layer pointer.
                var ret = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->GetFlattenPolygon3DCount();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe int ClipPolygon3DCount
        {
            get
            {
                var ret = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->GetClipPolygon3DCount();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public static bool SupportProjection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Static, so reading or setting it goes through the native class as a whole rather
                // than this layer; the native byte maps to true when nonzero.
                return GSC.GSPageLODFeatureLayer.GetSupportProjection() != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GSC.GSPageLODFeatureLayer.SetSupportProjection((byte)(value ? 1 : 0));
            }
            
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetFlattenRegionByIndex(ZalveTia.Data.BELMEVANGeoPolygon3D geoPolygon, int nIndex, [param: MarshalAs(UnmanagedType.U1)] bool bModifyName)
        {
            // A null polygon, or one whose gscHandle is null, returns false without calling native
            // code. Otherwise the handle is passed as a native 3D polygon, together with nIndex
            // and bModifyName as 1 or 0.
            if (geoPolygon != null && geoPolygon.gscHandle != null)
            {
                bool result = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->SetFlattenRegion((GSC.GSGeoPolygon3D*)geoPolygon.gscHandle, nIndex, (byte)(bModifyName ? 1 : 0)) != 0;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        public unsafe void ClearFlattenPolygon3Ds()
        {
            ((GSC.GSPageLODFeatureLayer*)m_pLayer)->ClearFlattenPolygon3Ds();
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveFlattenPolygon3D(int index)
        {
            // Range checking of the index is left to the native side; its nonzero result becomes
            // true.
            bool result = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->RemoveFlattenPolygon3D(index) != 0;
            GC.KeepAlive(this);
            return result;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetFlattenPolygon3DEnable(int index, [param: MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // Affects the flatten list only; clip polygons use SetClipPolygon3DEnable and their
            // own indices.
            bool result = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->SetFlattenPolygon3DEnable(index, (byte)(flag ? 1 : 0)) != 0;
            GC.KeepAlive(this);
            return result;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsFlattenPolygon3DEnable(int index)
        {
            bool enabled = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->IsFlattenPolygon3DEnable(index) != 0;
            GC.KeepAlive(this);
            return enabled;
        }


        public unsafe void ClearClipPolygon3Ds()
        {
            ((GSC.GSPageLODFeatureLayer*)m_pLayer)->ClearClipPolygon3Ds();
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveClipPolygon3D(int index)
        {
            bool result = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->RemoveClipPolygon3D(index) != 0;
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetClipPolygon3DEnable(int index, [param: MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // The index refers to the clip list, counted by ClipPolygon3DCount, not to the flatten
            // list.
            bool result = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->SetClipPolygon3DEnable(index, (byte)(flag ? 1 : 0)) != 0;
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsClipPolygon3DEnable(int index)
        {
            bool enabled = ((GSC.GSPageLODFeatureLayer*)m_pLayer)->IsClipPolygon3DEnable(index) != 0;
            GC.KeepAlive(this);
            return enabled;
        }
    }
}
