namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// 
    /// <para>贴地的图像叠加。</para>
    /// </summary>
    public partial class BELMEVANGeoGroundOverlay : BELMEVANGeometry
    {
        /// <summary>
        /// <para> 叠加图片的旋转角度。 </para>
        /// </summary>
        public unsafe double Rotation
        {
            get
            {
                // Reads through the GSGeoPolygon3D rotation accessor; the overlay pointer is cast
                // to that type.
                double r = NativeCore.GSGeoPolygon3D_Rotation_Get((NativeCore.GSGeoPolygon3D*)m_pGeometry);
                GC.KeepAlive(this);
                return r;
            }
        }


        /// <summary>
        /// 
        /// <para>叠加图片的高度值。</para>
        /// </summary>
        public unsafe float Altitude
        {
            get
            {
                // The native value is cast to float, dropping any double precision.
                float r = (float)NativeCore.GSGeoGroundOverlay_Altitude_Get((NativeCore.GSGeoGroundOverlay*)m_pGeometry);
                GC.KeepAlive(this);
                return r;
            }
        }


        /// <summary>
        /// Returns a copy of the ground overlay.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoGroundOverlay(this);
        }
    }
}
