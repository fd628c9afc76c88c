/*
 * Exposes the start and end angles of a native pie, a circle cut to a sector. Each property casts
 * m_pGeometry to the pie type and calls the matching native getter or setter. When the pointer is
 * null, the getters return 0.0 and the setters do nothing. The constructors create, deep-copy or
 * wrap a native pie, and m_bDisposable records whether this wrapper owns it.
 */
namespace ZalveTia.Data
{
    using System;
    using System.Reflection;


    /// <summary>
    /// <para> 饼（包括饼外边框和饼内部区域）。 </para>
    /// 
    /// <para> 扇形表示有角度变化的、两边为水平方向、底边弧度以圆为主的多边形。</para>
    /// <para/>
    /// <para> 设置角度： StartAngle 和 EndAngle 定义扇形的起始角度和终止角度。 </para>
    /// </summary>
    [DefaultMember("Item")]
    public partial class BELMEVANGeoPie : BELMEVANGeoCircle
    {
        public unsafe double StartAngle
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                // With no native pie there is nothing to read, so 0.0 is returned. This matches a
                // real zero angle.
                if (pGSGeometry == null) return 0.0;
                double startAngle = NativeCore.GSGeoPie_StartAngle_Get((NativeCore.GSGeoPie*)pGSGeometry);
                GC.KeepAlive(this);
                return startAngle;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The angle is passed as given, with no range check or wrapping here.
                    NativeCore.GSGeoPie_StartAngle_Set((NativeCore.GSGeoPie*)pGSGeometry, value);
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
                if (pGSGeometry == null) return 0.0;
                double endAngle = NativeCore.GSGeoPie_EndAngle_Get((NativeCore.GSGeoPie*)pGSGeometry);
                GC.KeepAlive(this);
                return endAngle;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry != null)
                {
                    // EndAngle is set on its own; nothing here keeps it above StartAngle.
                    NativeCore.GSGeoPie_EndAngle_Set((NativeCore.GSGeoPie*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Constructs a new pie.
        /// </summary>
        public unsafe BELMEVANGeoPie()
        {
            // The wrapper owns the newly created native pie.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoPie);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given pie.
        /// </summary>
        public unsafe BELMEVANGeoPie(BELMEVANGeoPie geometry)
        {
            // A null source gives a wrapper with a null pointer, and both angles then read as 0.0.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native pie; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoPie(NativeCore.GSGeoPie* pGeometry, bool bClone)
        {
            // Only a cloned pointer is owned, so a borrowed pie outlives this wrapper's disposal.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoPie(this);
        }
    }
}
