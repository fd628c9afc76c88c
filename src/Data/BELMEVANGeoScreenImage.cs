/*
 * Wraps a native screen image, a picture annotation drawn in screen space. It has a pixel width
 * and height, plus two flags that say whether each dimension is fixed. When m_pGeometry is null,
 * the getters return 0.0 or false and the setters do nothing. Flags go to native code as the bytes
 * 1 and 0 and come back true for any nonzero byte. The constructors create, deep-copy or wrap a
 * native image, and m_bDisposable records ownership.
 */
namespace ZalveTia.Data
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// 
    /// <para>图片屏幕注记。</para>
    /// 
    /// <para> 图片屏幕注记的尺寸可以设置为固定的大小或者固定的宽高比例。</para>
    /// </summary>
    public partial class BELMEVANGeoScreenImage : BELMEVANGeoScreenObj
    {
        /// <summary>
        /// <para> 图象的宽（像素）。</para>
        /// </summary>
        public unsafe double Width
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                // With no native image the width reads as 0.0.
                if (pGSGeometry == null) return 0.0;

                double width = NativeCore.GSGeoScreenImage_Width_Get((NativeCore.GSGeoScreenImage*)pGSGeometry);
                GC.KeepAlive(this);
                return width;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The pixel width is forwarded as a double without checks. How it combines
                    // with WidthFixed is decided in native code.
                    NativeCore.GSGeoScreenImage_Width_Set((NativeCore.GSGeoScreenImage*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para> 图象的高（像素）。</para>
        /// </summary>
        public unsafe double Height
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return 0.0;
                // The height falls back to 0.0 the same way as the width.
                double height = NativeCore.GSGeoScreenImage_Height_Get((NativeCore.GSGeoScreenImage*)pGSGeometry);
                GC.KeepAlive(this);
                return height;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // Height is written independently of Width; this code keeps no aspect ratio.
                    NativeCore.GSGeoScreenImage_Height_Set((NativeCore.GSGeoScreenImage*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>宽度是否为固定值。</para>
        /// True:  表示宽度如果不进行设置，将按照图标的原始大小显示; False: 表示宽度将按照相同的高宽比自动改变。
        /// </summary>
        public unsafe bool WidthFixed
        {
            // The U1 attribute marshals the bool as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return false;
                // Any nonzero byte reads as true, so a native value of 2 would also count as
                // fixed.
                bool isfixed = NativeCore.GSGeoScreenImage_WidthFixed_Get((NativeCore.GSGeoScreenImage*)pGSGeometry) != 0;
                GC.KeepAlive(this);
                return isfixed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // true is sent as 1 and false as 0.
                    NativeCore.GSGeoScreenImage_WidthFixed_Set((NativeCore.GSGeoScreenImage*)pGSGeometry, (byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>高度是否为固定值。</para>
        /// True: 表示高度如果不进行设置，将按照图标的原始大小显示; False: 表示高度将按照相同的高宽比自动改变。
        /// </summary>
        public unsafe bool HeightFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return false;
                // HeightFixed reads its byte the same way as WidthFixed and defaults to false with
                // no native image.
                bool isfixed = NativeCore.GSGeoScreenImage_HeightFixed_Get((NativeCore.GSGeoScreenImage*)pGSGeometry) != 0;
                GC.KeepAlive(this);
                return isfixed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The height flag is stored separately from the width flag, so both can be set
                    // at once.
                    NativeCore.GSGeoScreenImage_HeightFixed_Set((NativeCore.GSGeoScreenImage*)pGSGeometry, (byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
                return;
            }
        }


        /// <summary>
        /// Constructs a new screen image.
        /// </summary>
        public unsafe BELMEVANGeoScreenImage()
        {
            // The wrapper owns the newly created native screen image.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoScreenImage);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given screen image.
        /// </summary>
        public unsafe BELMEVANGeoScreenImage(BELMEVANGeoScreenImage geometry)
        {
            // A null source leaves m_pGeometry null, so sizes read as 0.0 and flags as false.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native screen image; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoScreenImage(NativeCore.GSGeoScreenImage* pGeometry, bool bClone)
        {
            // Only a cloned pointer is owned by this wrapper.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoScreenImage(this);
        }
    }
}
