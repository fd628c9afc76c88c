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
        /// <summary>
        /// Start angle of the sector; 0 when there is no native geometry.
        /// </summary>
        public unsafe double StartAngle
        {
            get
            {
                NativeCore.GSGeometry* ptr = m_pGeometry;
                if (ptr == null) return 0.0;
                double s = NativeCore.GSGeoPie_StartAngle_Get((NativeCore.GSGeoPie*)ptr);
                GC.KeepAlive(this);
                return s;
            }
            set
            {
                NativeCore.GSGeometry* ptr = m_pGeometry;
                if (ptr != null)
                {
                    NativeCore.GSGeoPie_StartAngle_Set((NativeCore.GSGeoPie*)ptr, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// End angle of the sector, paired with StartAngle.
        /// </summary>
        public unsafe double EndAngle
        {
            get
            {
                NativeCore.GSGeometry* ptr = m_pGeometry;
                if (ptr == null) return 0.0;
                double e = NativeCore.GSGeoPie_EndAngle_Get((NativeCore.GSGeoPie*)ptr);
                GC.KeepAlive(this);
                return e;
            }
            set
            {
                NativeCore.GSGeometry* ptr = m_pGeometry;
                if (ptr != null)
                {
                    NativeCore.GSGeoPie_EndAngle_Set((NativeCore.GSGeoPie*)ptr, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Returns a copy of the pie.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoPie(this);
        }
    }
}
