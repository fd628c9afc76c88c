/*
 * Wraps native globe tools (distance, area and height rulers, the sun, ocean, clouds, rain and
 * snow particles, and visibility analysis) as managed classes that each hold a raw pointer to a
 * native object and forward property reads, writes and method calls to NativeMethods entry points
 * with that pointer. Most calls are followed by GC.KeepAlive(this), so the wrapper stays reachable
 * until the native call has returned. The rulers and the sun carry an m_bDisposable ownership flag
 * that Dispose checks before freeing through Module1.delete. Rain and snow set the same kind of
 * flag in their constructors, depending on whether they cloned the native geometry. Ocean, clouds
 * and visibility analysis only hold a pointer and expose no disposal, while ComputeDistance and
 * ComputeArea create a temporary native result, read one number from it and release it before
 * returning.
 */
using System;
using ZalveTia.Data;
using System.Drawing;
using static NativeCore;

#pragma warning disable 1591,414

namespace ZalveTia.Globe
{
    public partial class BELMEVANDistanceRuler : IDisposable
    {
        /// <summary>
        /// Native distance ruler that every member forwards to. DestroyNative frees it only when
        /// m_bDisposable is set and nulls it in all cases, so after Dispose the properties pass a
        /// null handle and ComputeDistance returns 0.
        /// </summary>
        private protected unsafe GSRulerDistance* m_pRulerDistance;
        /// <summary>
        /// True when this wrapper owns the native ruler and must delete it. When false the pointer
        /// is borrowed, and disposing only forgets it.
        /// </summary>
        private protected bool m_bDisposable;

        /// <summary>
        /// Internal read-only view of the pointer for code that hands this ruler to other native
        /// calls. It returns the field as it stands, including null after disposal.
        /// </summary>
        unsafe internal GSRulerDistance* gscHandle => m_pRulerDistance;

        /// <summary>
        /// The style wrapper's handle is cast to the native marker-style type and passed on. The
        /// style argument is dereferenced directly, so a null style throws NullReferenceException
        /// before any native call.
        /// </summary>
        public unsafe void SetTotalLenMarkerStyle(BELMEVANMarkerStyle3D style3D)
        {
            NativeMethods.gscSetDistanceTotalLenMarkerStyle(this.gscHandle, (GSMarkerStyle3D*)style3D.gscHandle);
            // Reading gscHandle happens before the native call, so KeepAlive here keeps the
            // wrapper from becoming eligible for collection while the native function is still
            // using that pointer.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same pattern as SetTotalLenMarkerStyle: the line style's handle is cast to the native
        /// simple-line-style type and passed through unchanged.
        /// </summary>
        public unsafe void SetLineStyle(BELMEVANSimpleLineStyle3D style3D)
        {
            NativeMethods.gscSetDistanceLineStyle(this.gscHandle, (GSSimpleLineStyle3D*)style3D.gscHandle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The public enum and the native DistanceMeasureMode are converted by numeric value in
        /// both directions. No check is made that the value is defined on the other side, so an
        /// out-of-range number passes through unchanged.
        /// </summary>
        public unsafe EnumDistanceMeasureMode MeasureMode
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceMeasureMode(this.gscHandle);
                GC.KeepAlive(this);
                return (EnumDistanceMeasureMode) retVal;
            }

            set
            {
                NativeMethods.gscSetDistanceMeasureMode(this.gscHandle, (DistanceMeasureMode)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unit mode converts the same way as MeasureMode, number for number, with no validation in
        /// managed code.
        /// </summary>
        public unsafe EnumDistanceUnitMode UnitMode
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceUnitMode(this.gscHandle);
                GC.KeepAlive(this);
                return (EnumDistanceUnitMode) retVal;
            }

            set
            {
                NativeMethods.gscSetDistanceUnitMode(this.gscHandle, (DistanceUnitMode)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The length getters from here down are plain reads of doubles held by the native ruler.
        /// Nothing is computed in managed code, and each value is returned exactly as the native
        /// side reports it.
        /// </summary>
        public unsafe double CurrentSpaceLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceCurSpaceLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double TotalSpaceLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceTotalSpaceLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double CurrentSphereLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceCurSphereLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double TotalSphereLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceTotalSphereLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double CurrentGroundLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceCurGroundLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double TotalGroundLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceTotalGroundLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double HoriLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceHoriLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double VertiLength
        {
            get
            {
                var retVal = NativeMethods.gscGetDistanceVertiLength(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe bool SlopeVisible
        {
            set
            {
                // The flag crosses the native boundary as a byte, true as 1 and false as 0. The
                // getter below treats any nonzero byte as true, so a native 2 would also read back
                // as true.
                NativeMethods.gscSetDistSlopeVisible(this.gscHandle, (byte) (value ? 1 : 0));
            }
            get
            {
                var retVal = (0 != NativeMethods.gscIsDistSlopeVisible(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe bool AngleVisible
        {
            set
            {
                NativeMethods.gscSetDistAngleVisible(this.gscHandle, (byte) (value ? 1 : 0));
            }
            get
            {
                var retVal = (0 != NativeMethods.gscIsDistAngleVisible(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe bool SlopeAngleVisible
        {
            set
            {
                NativeMethods.gscSetDistSlopeAngleVisible(this.gscHandle, (byte) (value ? 1 : 0));
            }
            get
            {
                var retVal = (0 != NativeMethods.gscIsDistSlopeAngleVisible(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Each read wraps the native setting pointer in a new BELMEVANEditLineSetting, so two
        /// reads give two distinct managed objects over whatever the native getter returns.
        /// </summary>
        public unsafe BELMEVANEditLineSetting EditLineSetting
        {
            get
            {
                BELMEVANEditLineSetting retVal = new BELMEVANEditLineSetting(NativeMethods.gscGetDistanceEditLineSetting(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Forwards to the native clear for this ruler. The wrapper keeps its pointer and ownership
        /// flag, so the same object stays usable afterwards.
        /// </summary>
        public unsafe void Clear()
        {
            NativeMethods.gscClearDistance(this.gscHandle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Measures a given polyline rather than reading the ruler's stored lengths. Native code
        /// computes a result element for the polyline in the chosen mode, the value for that mode
        /// is read from the element, and the element is released before returning.
        /// </summary>
        public unsafe double ComputeDistance(BELMEVANGeoPolyline3D polyline, EnumDistanceMeasureMode measureMode)
        {
            // Stays 0 when any of the null checks below fails, so a skipped computation cannot be
            // told apart from a genuine zero length.
            double retVal = 0;

            // The ruler's handle, the polyline and the polyline's handle must all be non-null. If
            // any is null, no native function is called at all.
            if (this.gscHandle != null
                    && polyline != null && polyline.gscHandle != null)
            {
                // This method is responsible for the returned element: it reads the value from it
                // and then releases it in the block below, so the pointer never leaves this
                // method.
                GSRulerDistanceElem* eleValue = NativeMethods.gscComputeDistance(this.gscHandle, (GSGeoPolyline3D*)polyline.gscHandle, (DistanceMeasureMode)measureMode);
                // The same measureMode is passed to both calls, so the value is read for the mode
                // the element was computed with.
                retVal = NativeMethods.gscGetDistDistanceValueFromElem(this.gscHandle, eleValue, (DistanceMeasureMode)measureMode);

                if (eleValue != null)
                {
                    // Two native calls release the element, gscDestroyDistanceResult first and
                    // gscDeleteDistanceResult second. retVal already holds a copy of the double,
                    // so nothing reads the element after this point.
                    NativeMethods.gscDestroyDistanceResult(eleValue);
                    NativeMethods.gscDeleteDistanceResult(eleValue);
                }
            }

            // Placed after the if block, so the wrapper stays reachable whether or not the native
            // calls ran.
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Frees the native object only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void DestroyNative()
        {
            // Only an owned, non-null pointer is deleted. A borrowed pointer belongs to other code
            // and is left alone.
            if (m_bDisposable && m_pRulerDistance != null)
            {
                Module1.delete(m_pRulerDistance);
            }
            // Cleared in every case, so a second Dispose finds null and deletes nothing, and a
            // borrowed pointer is simply dropped.
            m_pRulerDistance = null;
        }

        /// <summary>
        /// In this method nothing is released when disposing is false. An override that wants the
        /// native delete to happen has to reach DestroyNative through this base version.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After the explicit release, SuppressFinalize tells the runtime that no finalizer run
            // is needed for this object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANAreaRuler : IDisposable
    {
        /// <summary>
        /// Native area ruler. Ownership, deletion and nulling follow the same rules as the distance
        /// ruler's pointer.
        /// </summary>
        private protected unsafe GSRulerArea* m_pRulerArea;
        private protected bool m_bDisposable;

        unsafe internal GSRulerArea* gscHandle => m_pRulerArea;

        /// <summary>
        /// Enum values map to and from AreaMeasureMode by number, with no check that the value is
        /// defined.
        /// </summary>
        public unsafe EnumAreaMeasureMode MeasureMode
        {
            get
            {
                var retVal = NativeMethods.gscGetAreaMeasureMode(this.gscHandle);
                GC.KeepAlive(this);
                return (EnumAreaMeasureMode) retVal;
            }

            set
            {
                NativeMethods.gscSetAreaMeasureMode(this.gscHandle, (AreaMeasureMode)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Area unit mode converts the same way, number for number.
        /// </summary>
        public unsafe EnumAreaUnitMode UnitMode
        {
            get
            {
                var retVal = NativeMethods.gscGetAreaUnitMode(this.gscHandle);
                GC.KeepAlive(this);
                return (EnumAreaUnitMode) retVal;
            }

            set
            {
                NativeMethods.gscSetAreaUnitMode(this.gscHandle, (AreaUnitMode)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SphereArea, GroundArea and SpaceArea are direct native reads with no managed computation
        /// or caching.
        /// </summary>
        public unsafe double SphereArea
        {
            get
            {
                var retVal = NativeMethods.gscGetAreaSphereArea(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double GroundArea
        {
            get
            {
                var retVal = NativeMethods.gscGetAreaGroundArea(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double SpaceArea
        {
            get
            {
                var retVal = NativeMethods.gscGetAreaSpaceArea(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// As with the distance flags, true is sent as byte 1 and false as 0, and any nonzero
        /// native value reads back as true.
        /// </summary>
        public unsafe bool LengthVisible
        {
            set
            {
                NativeMethods.gscSetAreaLengthVisible(this.gscHandle, (byte) (value ? 1 : 0));
            }
            get
            {
                var retVal = (0 != NativeMethods.gscIsAreaLengthVisible(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe bool AngleVisible
        {
            set
            {
                NativeMethods.gscSetAreaAngleVisible(this.gscHandle, (byte) (value ? 1 : 0));
            }
            get
            {
                var retVal = (0 != NativeMethods.gscIsAreaAngleVisible(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe BELMEVANEditPolygonSetting EditPolygonSetting
        {
            get
            {
                // Each read wraps the native setting pointer in a fresh BELMEVANEditPolygonSetting
                // object.
                BELMEVANEditPolygonSetting retVal = new BELMEVANEditPolygonSetting(NativeMethods.gscGetAreaEditPolygonSetting(this.gscHandle));                
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Forwards to the native area clear. The pointer and ownership flag are kept.
        /// </summary>
        public unsafe void Clear()
        {
            NativeMethods.gscClearArea(this.gscHandle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 0 without any native call when the ruler, the polygon or the polygon's handle is
        /// null. Otherwise native code computes a result element for the polygon in the given mode,
        /// the area for that mode is read from it, and the element is released.
        /// </summary>
        public unsafe double ComputeArea(BELMEVANGeoPolygon3D polygon, EnumAreaMeasureMode mode)
        {
            double retVal = 0;

            if (this.gscHandle != null
                    && polygon != null && polygon.gscHandle != null)
            {
                // The element is created here and released a few lines below, so the pointer must
                // not be stored anywhere that outlives this call.
                GSRulerAreaElem* eleValue = NativeMethods.gscComputeArea(this.gscHandle, (GSGeoPolygon3D*)polygon.gscHandle, (AreaMeasureMode)mode);
                retVal = NativeMethods.gscGetAreaAreaValueFromElem(this.gscHandle, eleValue, (AreaMeasureMode)mode);

                if (eleValue != null)
                {
                    // Release order matches the distance ruler: gscDestroyAreaResult, then
                    // gscDeleteAreaResult, both after the value has been copied into retVal.
                    NativeMethods.gscDestroyAreaResult(eleValue);
                    NativeMethods.gscDeleteAreaResult(eleValue);
                }
            }
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Frees the native object only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void DestroyNative()
        {
            // Deletes only an owned, non-null pointer, then forgets it, so repeated Dispose calls
            // are harmless here.
            if (m_bDisposable && m_pRulerArea != null)
            {
                Module1.delete(m_pRulerArea);
            }
            m_pRulerArea = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANHeightRuler : IDisposable
    {
        /// <summary>
        /// Native height ruler. When m_bDisposable is false the pointer is borrowed, and
        /// DestroyNative only nulls it.
        /// </summary>
        private protected unsafe GSRulerHeight* m_pRulerHeight;
        private protected bool m_bDisposable;

        unsafe internal GSRulerHeight* gscHandle => m_pRulerHeight;

        /// <summary>
        /// A switch on the native height ruler carried as a byte. Writing sends 1 or 0, and reading
        /// turns any nonzero byte into true.
        /// </summary>
        public unsafe bool SpaceMeasure
        {
            get
            {
                byte retVal = NativeMethods.gscGetHeightSpaceMeasure(this.gscHandle);
                GC.KeepAlive(this);
                return 0 != retVal;
            }

            set
            {
                NativeMethods.gscSetHeightSpaceMeasure(this.gscHandle, (byte) (value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SpaceHeight, HeightAboveGround and HeightAboveSea return native doubles unchanged. Which
        /// native getter backs each name is fixed here; for example, HeightAboveGround reads
        /// gscGetHeightHeightToGround.
        /// </summary>
        public unsafe double SpaceHeight
        {
            get
            {
                var retVal = NativeMethods.gscGetHeightSpaceHeight(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double HeightAboveGround
        {
            get
            {
                var retVal = NativeMethods.gscGetHeightHeightToGround(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        public unsafe double HeightAboveSea
        {
            get
            {
                var retVal = NativeMethods.gscGetHeightHeightToSea(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Forwards to the native height clear without touching the pointer or the ownership flag.
        /// </summary>
        public unsafe void Clear()
        {
            NativeMethods.gscClearHeight(this.gscHandle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Frees the native object only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void DestroyNative()
        {
            // Same ownership rule as the other rulers: delete only when owned and non-null, then
            // null the field.
            if (m_bDisposable && m_pRulerHeight != null)
            {
                Module1.delete(m_pRulerHeight);
            }
            m_pRulerHeight = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANSun : IDisposable
    {
        /// <summary>
        /// Native sun renderer, owned or borrowed according to m_bDisposable, exactly as with the
        /// rulers.
        /// </summary>
        private protected unsafe GSSunRenderer* m_pSunRenderer;
        private protected bool m_bDisposable;

        unsafe internal GSSunRenderer* gscHandle => m_pSunRenderer;

        /// <summary>
        /// Both directions convert through a byte, 1 for true and 0 for false. Any nonzero native
        /// value reads as true.
        /// </summary>
        public unsafe bool IsRealTimePos
        {
            get
            {
                var retVal = (0 != NativeMethods.gscIsSunRealTimePos(this.gscHandle));
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                NativeMethods.gscSetSunRealTimePosFlag(this.gscHandle, (byte) (value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DistanceToEarth and Radius go to and from native code without range checks, so zero or
        /// negative values reach the renderer unchanged.
        /// </summary>
        public unsafe double DistanceToEarth
        {
            get
            {
                var retVal = NativeMethods.gscGetSunDistanceToEarth(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                NativeMethods.gscSetSunDistanceToEarth(this.gscHandle, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe double Radius
        {
            get
            {
                var retVal = NativeMethods.gscGetSunRadius(this.gscHandle);
                GC.KeepAlive(this);
                return retVal;
            }

            set
            {
                NativeMethods.gscSetSunRadius(this.gscHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The six integers are forwarded in year, month, date, hour, minute, second order with no
        /// validation in managed code. An impossible combination such as month 13 is left for the
        /// native side to handle.
        /// </summary>
        public unsafe void SetPositionByTime(int nYear, int nMonth, int nDate, int nHour, int nMinitus, int nSeconds)
        {
            NativeMethods.gscSetSunPositionByTime(this.gscHandle, nYear, nMonth, nDate, nHour, nMinitus, nSeconds);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Frees the native object only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void DestroyNative()
        {
            // Frees the sun renderer only when owned and non-null. The field is nulled either way,
            // so a repeated Dispose does nothing.
            if (m_bDisposable && m_pSunRenderer != null)
            {
                Module1.delete(m_pSunRenderer);
            }
            m_pSunRenderer = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    
    /// <summary>
    /// Holds a native ocean renderer pointer but has no ownership flag and no Dispose, so this
    /// class never frees the renderer. The internal constructor wraps a pointer supplied by other
    /// code.
    /// </summary>
    public class BELMEVANOcean
    {
        private protected unsafe GSOceanRenderer* m_pOceanRenderer;

        unsafe internal GSOceanRenderer* gscHandle => m_pOceanRenderer;

		/// <summary>
		/// Leaves the handle null, so every member of an instance made this way passes a null
		/// pointer to native code.
		/// </summary>
		public unsafe BELMEVANOcean()
		{
			m_pOceanRenderer = null;
		}

		/// <summary>
		/// Stores the given pointer as is, including null, without copying it or taking ownership.
		/// </summary>
		unsafe internal BELMEVANOcean(GSOceanRenderer* pOceanRenderer)
		{
			m_pOceanRenderer = pOceanRenderer;
		}

        /// <summary>
        /// Sea level is read and written as a native double with no managed range check.
        /// </summary>
        public unsafe double SeaLevel
        {
            get
            {
                double retValue = NativeMethods.gscGetOceanSeaLevel(this.gscHandle);
				GC.KeepAlive(this);
				return retValue;
            }
            set
            {
                NativeMethods.gscSetOceanSeaLevel(this.gscHandle, value);
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// The Beaufort value and wind direction are forwarded unchanged as doubles, and no range
        /// is enforced in managed code.
        /// </summary>
        public unsafe void SimulateSeaState(double dBeaufortScale, double dWindDirection)
        {
			NativeMethods.gscSimulateSeaState(this.gscHandle, dBeaufortScale, dWindDirection);
			GC.KeepAlive(this);
		}

        /// <summary>
        /// Forwards directly. The wrapper keeps no managed record of wakes or rotor wash that would
        /// need updating alongside.
        /// </summary>
        public unsafe void RemoveAllShipWake()
        {
			NativeMethods.gscRemoveAllShipWake(this.gscHandle);
			GC.KeepAlive(this);
		}

        public unsafe void RemoveAllRotorWash()
        {
			NativeMethods.gscRemoveAllRotorWash(this.gscHandle);
			GC.KeepAlive(this);
		}
    };
    
    /// <summary>
    /// A non-owning pointer holder without Dispose, like BELMEVANOcean. Its three altitude
    /// properties read and write native doubles directly through gscHandle.
    /// </summary>
    public class BELMEVANClouds
    {
        private protected unsafe GSCloudsRenderer* m_pCloudsRenderer;

        unsafe internal GSCloudsRenderer* gscHandle => m_pCloudsRenderer;

		/// <summary>
		/// As with BELMEVANOcean, the default constructor leaves the handle null.
		/// </summary>
		public unsafe BELMEVANClouds()
		{
			m_pCloudsRenderer = null;
		}

		/// <summary>
		/// Wraps the given renderer pointer without copying it or taking ownership.
		/// </summary>
		unsafe internal BELMEVANClouds(GSCloudsRenderer* pCloudsRenderer)
		{
			m_pCloudsRenderer = pCloudsRenderer;
		}

        // 云能见度
        public unsafe double MaxVisibleAlt
        {
            get
            {
                double retValue = NativeMethods.gscGetCloudsMaxVisibleAlt(gscHandle);
				GC.KeepAlive(this);
				return retValue;
            }
            set
            {
                NativeMethods.gscSetCloudsMaxVisibleAlt(gscHandle, value);
				GC.KeepAlive(this);
			}
        }

        // 积雨云高度
        public unsafe double CumulusCongestusCloudsAlt
        {
            get
            {
                double retValue = NativeMethods.gscGetCumulusCongestusCloudsAlt(gscHandle);
				GC.KeepAlive(this);
				return retValue;
            }
            set
            {
                NativeMethods.gscSetCumulusCongestusCloudsAlt(gscHandle, value);
				GC.KeepAlive(this);
			}
        }
    
        // 卷云高度
        public unsafe double CirrusCloudsAlt 
        {
            get
            {
                double retValue = NativeMethods.gscGetCirrusCloudsAlt(gscHandle);
				GC.KeepAlive(this);
				return retValue;
            }
            set
            {
                NativeMethods.gscSetCirrusCloudsAlt(gscHandle, value);
				GC.KeepAlive(this);
			}
        }
    };


    /// <summary>
    /// Rain particle geometry whose native object lives in the inherited m_pGeometry. Every
    /// property checks that pointer for null first, so a wrapper with no native geometry returns 0
    /// or null from getters and ignores setters.
    /// </summary>
    public unsafe class BELMEVANGeoRain : BELMEVANGeoParticle
    {
        /// <summary>
        /// Constructs a new rain geometry.
        /// </summary>
        public BELMEVANGeoRain()
        {
            // Creates a fresh native rain through the generic geometry factory with the rain type
            // tag, and marks the result as owned.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoRain);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given rain geometry.
        /// </summary>
        public BELMEVANGeoRain(BELMEVANGeoRain geometry)
        {
            // A null source leaves m_pGeometry null while still marking the wrapper as owning. All
            // properties then fall back to their null-pointer behaviour.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native rain; otherwise it borrows the pointer.
        /// </summary>
        internal BELMEVANGeoRain(GSGeoRain* pGeometry, bool bClone)
        {
            // With bClone false, the wrapper points at the caller's native rain and m_bDisposable
            // is false, marking it as borrowed. With true, gsgeometry_clone yields a separate
            // pointer that this wrapper owns.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((GSGeometry*)pGeometry) : (GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns a copy of the rain along with its settings.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            // Goes through the copying constructor, so the result holds its own pointer from
            // gsgeometry_clone and is marked as owning it, whether or not this wrapper owns its
            // own pointer.
            return new BELMEVANGeoRain(this);
        }

        public float EmitPerSec
        {
            get
            {
                // Returned as 0 when there is no native geometry, which looks the same as a real
                // emission rate of 0.
                float retValue = 0;

                // The pointer is copied into a local, so the null test and the native call use the
                // same value.
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    // The base geometry pointer is cast to the rain type. The constructors in this
                    // class only place rain geometry in m_pGeometry, which is what the cast relies
                    // on.
                    retValue = NativeMethods.gscGetGeoRainEmitPerSec((GSGeoRain*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            // Without native geometry the assignment is dropped silently, and a later read returns
            // 0.
            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoRainEmitPerSec((GSGeoRain*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Integer count read from and written to the native rain. With no native geometry, reads
        /// give 0 and writes are ignored.
        /// </summary>
        public int MaxCount
        {
            get
            {
                int retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoRainMaxCount((GSGeoRain*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoRainMaxCount((GSGeoRain*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DirectionFix and DirectionRnd are separate native floats, forwarded as given with no
        /// range checks.
        /// </summary>
        public float DirectionFix
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoRainDirectionFix((GSGeoRain*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoRainDirectionFix((GSGeoRain*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        public float DirectionRnd
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoRainDirectionRnd((GSGeoRain*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoRainDirectionRnd((GSGeoRain*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwarded as a float unchanged. The wrapper does not normalise or clamp the angle.
        /// </summary>
        public float EmitterXZAngleFix
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoRainEmitterXZAngleFix((GSGeoRain*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoRainEmitterXZAngleFix((GSGeoRain*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Write-only: there is no getter, so a value set here cannot be read back through this
        /// wrapper.
        /// </summary>
        public BELMEVANPoint2d SizeFix
        {
            set
            {
                if (this.m_pGeometry != null)
                {
                    // X and Y are each cast to float and sent as two arguments; for example, a
                    // point of (0.5, 2.0) arrives as 0.5f and 2.0f.
                    NativeMethods.gscSetGeoRainSizeFix((GSGeoRain*)this.m_pGeometry, (float)value.X, (float)value.Y);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Write-only counterpart of SizeFix, sending X and Y as two floats to the separate native
        /// SizeRnd setter.
        /// </summary>
        public BELMEVANPoint2d SizeRnd
        {
            set
            {
                if (this.m_pGeometry != null)
                {
                    NativeMethods.gscSetGeoRainSizeRnd((GSGeoRain*)this.m_pGeometry, (float)value.X, (float)value.Y);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Each read builds a new BELMEVANGeoPolygon3D over the pointer the native getter returns,
        /// passing false as its second argument. With no native rain the result is null.
        /// </summary>
        public BELMEVANGeoPolygon3D Area
        {
            get
            {
                BELMEVANGeoPolygon3D retValue = null;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = new BELMEVANGeoPolygon3D(NativeMethods.gscGetGeoRainArea((GSGeoRain*)pGeometry), false);
					GC.KeepAlive(this);
					return retValue;
                }

				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    // The polygon's inherited m_pGeometry is cast and handed to native code. The
                    // value itself is dereferenced, so a null polygon throws
                    // NullReferenceException once the rain has native geometry.
                    NativeMethods.gscSetGeoRainArea((GSGeoRain*)pGeometry, (GSGeoPolygon3D*)value.m_pGeometry);
                }
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Snow particle geometry. It mirrors BELMEVANGeoRain member for member, but uses the snow entry
    /// points.
    /// </summary>
    public unsafe class BELMEVANGeoSnow : BELMEVANGeoParticle
    {
        /// <summary>
        /// Constructs a new snow geometry.
        /// </summary>
        public BELMEVANGeoSnow()
        {
            // Uses the same factory as rain but with the snow type tag, and marks the new geometry
            // as owned.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoSnow);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given snow geometry.
        /// </summary>
        public BELMEVANGeoSnow(BELMEVANGeoSnow geometry)
        {
            // A null source gives a null pointer marked as owning, so every property falls back to
            // 0, null or a no-op.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native snow; otherwise it borrows the pointer.
        /// </summary>
        internal BELMEVANGeoSnow(GSGeoSnow* pGeometry, bool bClone)
        {
            // bClone false borrows the caller's snow and leaves m_bDisposable false. True makes an
            // owned copy through gsgeometry_clone.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((GSGeometry*)pGeometry) : (GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns a copy of the snow along with its settings.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            // Copies through the copying constructor, so the new wrapper owns its own clone
            // regardless of this one's ownership.
            return new BELMEVANGeoSnow(this);
        }

        /// <summary>
        /// Returns 0 when there is no native snow, just as with rain. Setters below likewise do
        /// nothing in that case.
        /// </summary>
        public float EmitPerSec
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoSnowEmitPerSec((GSGeoSnow*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowEmitPerSec((GSGeoSnow*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Integer count forwarded to the native snow, read as 0 without native geometry.
        /// </summary>
        public int MaxCount
        {
            get
            {
                int retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoSnowMaxCount((GSGeoSnow*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowMaxCount((GSGeoSnow*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        public float DirectionFix
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoSnowDirectionFix((GSGeoSnow*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowDirectionFix((GSGeoSnow*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        public float DirectionRnd
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoSnowDirectionRnd((GSGeoSnow*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowDirectionRnd((GSGeoSnow*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        public float EmitterXZAngleFix
        {
            get
            {
                float retValue = 0;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    retValue = NativeMethods.gscGetGeoSnowEmitterXZAngleFix((GSGeoSnow*)pGeometry);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowEmitterXZAngleFix((GSGeoSnow*)pGeometry, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Write-only like rain's SizeFix. X and Y are cast to float separately before the native
        /// call.
        /// </summary>
        public BELMEVANPoint2d SizeFix
        {
            set
            {
                if (this.m_pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowSizeFix((GSGeoSnow*)this.m_pGeometry, (float)value.X, (float)value.Y);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Write-only. Each coordinate is narrowed to float and sent to the snow's SizeRnd setter.
        /// </summary>
        public BELMEVANPoint2d SizeRnd
        {
            set
            {
                if (this.m_pGeometry != null)
                {
                    NativeMethods.gscSetGeoSnowSizeRnd((GSGeoSnow*)this.m_pGeometry, (float)value.X, (float)value.Y);
                }
                GC.KeepAlive(this);
            }
        }

        public BELMEVANGeoPolygon3D Area
        {
            get
            {
                BELMEVANGeoPolygon3D retValue = null;

                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    // A new polygon wrapper is built on every read with false as its second
                    // argument, so repeated reads give distinct objects over whatever native
                    // pointer is returned.
                    retValue = new BELMEVANGeoPolygon3D(NativeMethods.gscGetGeoSnowArea((GSGeoSnow*)pGeometry), false);
					GC.KeepAlive(this);
					return retValue;
                }
				GC.KeepAlive(this);
				return retValue;
			}

            set
            {
                GSGeometry* pGeometry = this.m_pGeometry;
                if (pGeometry != null)
                {
                    // Dereferences value, so a null polygon throws NullReferenceException when the
                    // snow has native geometry.
                    NativeMethods.gscSetGeoSnowArea((GSGeoSnow*)pGeometry, (GSGeoPolygon3D*)value.m_pGeometry);
                }
                GC.KeepAlive(this);
            }
        }
    };

    /// <summary>
    /// Holds a native visibility-analysis pointer without owning it and exposes only two colour
    /// reads.
    /// </summary>
    public unsafe class BELMEVANVisibilityAnalysis
    {
        private protected GSVisibilityAnalysis* m_pVisibilityAnalysis;

        unsafe internal GSVisibilityAnalysis* gscHandle => m_pVisibilityAnalysis;

		/// <summary>
		/// Leaves the pointer null, so both colour getters pass null to native code for an instance
		/// made this way.
		/// </summary>
		public unsafe BELMEVANVisibilityAnalysis()
		{
			m_pVisibilityAnalysis = null;
		}

		/// <summary>
		/// Stores the given pointer without copying it or taking ownership.
		/// </summary>
		unsafe internal BELMEVANVisibilityAnalysis(GSVisibilityAnalysis* pVisibilityAnalysis)
		{
			m_pVisibilityAnalysis = pVisibilityAnalysis;
		}

        /// <summary>
        /// Reads m_pVisibilityAnalysis directly rather than through gscHandle. Both yield the same
        /// pointer.
        /// </summary>
        public Color VisibleAreaColor
        {
            get
            {
                // The native colour value is converted to System.Drawing.Color by BELMEVANConverter.
                Color retColor = BELMEVANConverter.ToColor(NativeMethods.gscGetVisibilityAnalysisVisibleAreaColor(m_pVisibilityAnalysis));
				GC.KeepAlive(this);
				return retColor;
            }
        }

        public Color HiddenAreaColor
        {
            get
            {
                // Same conversion path as VisibleAreaColor, reading the hidden-area colour from
                // the native analysis.
                Color retColor = BELMEVANConverter.ToColor(NativeMethods.gscGetVisibilityAnalysisHiddenAreaColor(m_pVisibilityAnalysis));
				GC.KeepAlive(this);
				return retColor;
            }
        }
    }
}
