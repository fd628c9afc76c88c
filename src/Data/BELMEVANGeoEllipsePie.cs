/*
 * Exposes the start and end angles of a native ellipse pie. Each property casts m_pGeometry to the
 * pie type and calls the matching native getter or setter. A null native pointer makes the getters
 * return 0.0 and the setters do nothing. The constructors create, deep-copy or wrap a native
 * object, and m_bDisposable records whether this wrapper owns it.
 */
namespace ZalveTia.Data
{
    using System;
    using System.Reflection;


    /// <summary>
    /// <para> 椭圆饼（包括椭圆外边框和椭圆内部区域）。 </para>
    /// <para/>
    /// <para> 设置角度： StartAngle 和 EndAngle 定义扇形的起始角度和终止角度。 </para>
    /// </summary>
    [DefaultMember("Item")]
    public partial class BELMEVANGeoEllipsePie : BELMEVANGeoEllipse
    {
        public unsafe double StartAngle
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                // With no native object there is no angle to read, so 0.0 is returned. Callers
                // cannot tell this apart from a real zero angle.
                if (pGSGeometry == null) return 0.0;
                double startAngle = NativeCore.GSGeoEllipsePie_StartAngle_Get((NativeCore.GSGeoEllipsePie*)pGSGeometry);
                GC.KeepAlive(this);
                return startAngle;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The value goes straight to native code; no range check or normalisation
                    // happens here.
                    NativeCore.GSGeoEllipsePie_StartAngle_Set((NativeCore.GSGeoEllipsePie*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        public unsafe double EndAngle
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry == null)  return 0.0;
                double endAngle = NativeCore.GSGeoEllipsePie_EndAngle_Get((NativeCore.GSGeoEllipsePie*)pGSGeometry);
                GC.KeepAlive(this);
                return endAngle;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry != null)
                {
                    // StartAngle and EndAngle are set independently, so setting one never adjusts
                    // the other from this side.
                    NativeCore.GSGeoEllipsePie_EndAngle_Set((NativeCore.GSGeoEllipsePie*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Constructs a new ellipse pie.
        /// </summary>
        public unsafe BELMEVANGeoEllipsePie()
        {
            // The wrapper owns the newly created native ellipse pie.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoEllipsePie);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given ellipse pie.
        /// </summary>
        public unsafe BELMEVANGeoEllipsePie(BELMEVANGeoEllipsePie geometry)
        {
            // A null source gives a wrapper with a null pointer, and every angle then reads as
            // 0.0.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native ellipse pie; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoEllipsePie(NativeCore.GSGeoEllipsePie* pGeometry, bool bClone)
        {
            // Only a cloned pointer is owned. A borrowed one stays with whoever passed it in.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoEllipsePie(this);
        }
    }
}
