/*
 * Wraps a native fountain entity and exposes its particle settings. These are the number of
 * bursts, the rays per burst, the drops per ray, the drop size, the largest burst angle, and a
 * factor that ties burst speed to gravity. Each property reads or writes the native object behind
 * m_pGeometry. A null pointer gives 0 or 0.0 and skips the write. Integer settings pass through
 * unchanged, while the double-typed DropSize, AngleOfDeepestStep and AccFactor are narrowed to
 * float on the way in. The constructors create, deep-copy or wrap a native fountain, and
 * m_bDisposable records ownership.
 */
namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// 
    /// <para>喷泉，包括喷泉内软件模拟的水珠。</para>
    /// <para/>
    /// <para>水珠从喷头中以一定的角度，随机喷出，到一定的高度。</para>
    /// <para>喷头的水珠可以在空中爆开，形成新的带有一定初始速度的水珠。</para>
    /// </summary>
    public partial class BELMEVANGeoFountain : BELMEVANGeoEntity
    {
        /// <summary>
        /// <para>喷泉爆开次数。</para>
        /// </summary>
        public unsafe int Steps
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                // With no native fountain, 0 is returned. This reads the same as a fountain set to
                // zero bursts.
                if (pGSGeometry == null) return 0;
                int steps = NativeCore.GSGeoFountain_Steps_Get((NativeCore.GSGeoFountain*)pGSGeometry);
                GC.KeepAlive(this);
                return steps;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // Steps goes to native code as given. No bounds are checked here, so zero or
                    // negative values reach it unchanged.
                    NativeCore.GSGeoFountain_Steps_Set((NativeCore.GSGeoFountain*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        } 




        /// <summary>
        /// 
        /// <para>每一次爆开水珠的射线个数，射线的角度随机。</para>
        /// </summary>
        public unsafe int RaysPerStep
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return 0;
                int raysPerStep = NativeCore.GSGeoFountain_RaysPerStep_Get((NativeCore.GSGeoFountain*)pGSGeometry);
                GC.KeepAlive(this);
                return raysPerStep;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // RaysPerStep is forwarded unchanged, with no check against Steps or
                    // DropsPerRay.
                    NativeCore.GSGeoFountain_RaysPerStep_Set((NativeCore.GSGeoFountain*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>每一条射线上的水珠个数。</para>
        /// </summary>
        public unsafe int DropsPerRay
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return 0;
                int dropsPerRay = NativeCore.GSGeoFountain_DropsPerRay_Get((NativeCore.GSGeoFountain*)pGSGeometry);
                GC.KeepAlive(this);
                return dropsPerRay;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // DropsPerRay is forwarded unchanged, as are the other integer settings.
                    NativeCore.GSGeoFountain_DropsPerRay_Set((NativeCore.GSGeoFountain*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>水珠的大小。</para>
        /// </summary>
        public unsafe double DropSize
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return 0.0;
                double dropSize = NativeCore.GSGeoFountain_DropSize_Get((NativeCore.GSGeoFountain*)pGSGeometry);
                GC.KeepAlive(this);
                return dropSize;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The setter narrows to float while the getter returns a double, so a value
                    // read back can differ from the one written. For example, 0.1 comes back as
                    // the nearest float, about 0.100000001.
                    NativeCore.GSGeoFountain_DropSize_Set((NativeCore.GSGeoFountain*)pGSGeometry, (float)value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>爆开步骤最大角度。</para>
        /// </summary>
        public unsafe double AngleOfDeepestStep
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return 0.0;
                double angle = NativeCore.GSGeoFountain_AngleOfDeepestStep_Get((NativeCore.GSGeoFountain*)pGSGeometry);
                GC.KeepAlive(this);
                return angle;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The angle is narrowed to float just as DropSize is, so precision beyond
                    // float is lost before native code sees it.
                    NativeCore.GSGeoFountain_AngleOfDeepestStep_Set((NativeCore.GSGeoFountain*)pGSGeometry, (float)value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        ///  每次爆开初始速度和重力加速度的关系系数。
        /// </summary>
        public unsafe double AccFactor
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return 0.0;
                double accFactor = NativeCore.GSGeoFountain_AccFactor_Get((NativeCore.GSGeoFountain*)pGSGeometry);
                GC.KeepAlive(this);
                return accFactor;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // AccFactor is narrowed to float as well. Any value is accepted here,
                    // including zero and negative ones.
                    NativeCore.GSGeoFountain_AccFactor_Set((NativeCore.GSGeoFountain*)pGSGeometry, (float)value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Constructs a new fountain.
        /// </summary>
        public unsafe BELMEVANGeoFountain()
        {
            // The wrapper owns the newly created native fountain.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoFountain);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given fountain.
        /// </summary>
        public unsafe BELMEVANGeoFountain(BELMEVANGeoFountain geometry)
        {
            // A null source leaves m_pGeometry null, so all settings read as zero and writes are
            // dropped.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native fountain; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoFountain(NativeCore.GSGeoFountain* pGeometry, bool bClone)
        {
            // With bClone false the fountain is borrowed, and this wrapper never frees it.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoFountain(this);
        }
    }

}
