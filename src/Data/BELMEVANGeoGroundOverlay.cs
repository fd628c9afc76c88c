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
                double rotation = NativeCore.GSGeoPolygon3D_Rotation_Get((NativeCore.GSGeoPolygon3D*)m_pGeometry);
                GC.KeepAlive(this);
                return rotation;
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
                float altitude = (float)NativeCore.GSGeoGroundOverlay_Altitude_Get((NativeCore.GSGeoGroundOverlay*)m_pGeometry);
                GC.KeepAlive(this);
                return altitude;
            }
        }


        /// <summary>
        /// Constructs a new ground overlay.
        /// </summary>
        public unsafe BELMEVANGeoGroundOverlay()
        {
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoGroundOverlay);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given ground overlay.
        /// </summary>
        public unsafe BELMEVANGeoGroundOverlay(BELMEVANGeoGroundOverlay geometry)
        {
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native ground overlay; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoGroundOverlay(NativeCore.GSGeoGroundOverlay* pGeometry, bool bClone)
        {
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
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
