/*
 * Wraps a native 3D geometry buffer that draws a geometry with radius, thickness, corner-slice and
 * outline settings. Every property reads m_pGeoBuffer. When it is null, a property returns a
 * default (false, null, Color.White, 0.0 or 0) or skips its write. The geometry is reached by
 * treating the buffer as a feature renderer. Dispose(true) frees the native buffer through
 * ReleaseBuffer and clears the pointer, so later property access only sees defaults.
 * Dispose(false) frees nothing.
 */
namespace ZalveTia.Globe
{
    using ZalveTia.Data;

    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;



    /// <summary>
    /// 
    /// <para> 3D图形缓冲区。</para>
    /// 
    /// <para> 图形缓冲区是用于绘制动态图形的一个 3D 物体，一般来说，可以按需绘制任意图形类型的数据，图形缓冲区支持的数据类型一般根据需要随时进行添加。 </para>
    /// </summary>
    public partial class BELMEVANGeoBuffer3D : IDisposable
    {
        private BELMEVANGlobe m_globe;

        /// <summary>
        /// This is the native buffer that every member goes through. It is null after Dispose.
        /// </summary>
        private unsafe NativeCore.GSGeo3DBuffer* m_pGeoBuffer;

        // public
        public unsafe bool VisibleOutline
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null)
                {
                    GC.KeepAlive(this);
                    return false;
                }
                // The native getter already gives a bool, so no byte comparison is needed here.
                bool visible = NativeCore.GSGeo3DBuffer_VisibleOutline_Get(ptr);
                GC.KeepAlive(this);
                return visible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr != null)
                {
                    // true is sent as 1 and false as 0.
                    NativeCore.GSGeo3DBuffer_VisibleOutline_Set(ptr, (value ? (byte)1 : (byte)0));
                }
            }
        }

        // public 
        public unsafe BELMEVANGeometry Geometry
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                // The buffer pointer is cast to a feature-renderer pointer to reach the geometry
                // it holds.
                NativeCore.GSGeometry* pGeometry = NativeCore.GSFeatureRenderer_Geometry_Get((NativeCore.GSFeatureRenderer*)ptr);
                if (pGeometry == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                // CreateManagedInstance picks the wrapper subclass that matches the native
                // geometry.
                BELMEVANGeometry geometry = BELMEVANGeometry.CreateManagedInstance(pGeometry);
                GC.KeepAlive(this);
                return geometry;
            }
            set
            {
                if (this.m_pGeoBuffer != null)
                {
                    // A null value passes a null native pointer, as the other setters do.
                    NativeCore.GSFeatureRenderer_Geometry_Set((NativeCore.GSFeatureRenderer*)this.m_pGeoBuffer, value != null ? value.gscHandle : null);
                }
                GC.KeepAlive(this);
            }
        }

        // public 
        public unsafe Color BufferColor
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null)
                {
                    GC.KeepAlive(this);
                    // White is the fallback, so a missing buffer cannot be told apart from a real
                    // white fill.
                    return Color.White;
                }
                // The native colour value goes through BELMEVANConverter.ToColor to become a
                // System.Drawing.Color.
                Color color = BELMEVANConverter.ToColor(NativeCore.GSGeo3DBuffer_Color_Get(ptr));
                GC.KeepAlive(this);
                return color;
            }
        }

        // public 
        public unsafe Color OutlineColor
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null)
                {
                    GC.KeepAlive(this);
                    // The outline colour falls back to white too, and is converted the same way as
                    // BufferColor.
                    return Color.White;
                }
                Color color = BELMEVANConverter.ToColor(NativeCore.GSGeo3DBuffer_OutlineColor_Get(ptr));
                GC.KeepAlive(this);
                return color;
            }
        }

        // public 
        public unsafe double Radius
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                // With no native buffer the radius reads as 0.0.
                if (ptr == null) return 0.0;

                double r = NativeCore.GSGeo3DBuffer_Radius_Get(ptr);
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr != null)
                {
                    // The radius is forwarded without range checks.
                    NativeCore.GSGeo3DBuffer_Radius_Set(ptr, value);
                }
                GC.KeepAlive(this);
            }
        }

        // public 
        public unsafe double Thickness
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null) return 0.0;
                double t = NativeCore.GSGeo3DBuffer_Thickness_Get(ptr);
                GC.KeepAlive(this);
                return t;
            }
            set
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr != null)
                {
                    // Thickness is forwarded as given. Zero and negative values are not rejected
                    // here.
                    NativeCore.GSGeo3DBuffer_Thickness_Set(ptr, value);
                }
                GC.KeepAlive(this);
            }
        }

        // public
        public unsafe double CornerSliceAngle
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null) return 0.0;

                double a = NativeCore.GSGeo3DBuffer_CornerSliceAngle_Get(ptr);
                GC.KeepAlive(this);
                return a;
            }
            set
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr != null)
                {
                    // The corner-slice angle is forwarded unchanged.
                    NativeCore.GSGeo3DBuffer_CornerSliceAngle_Set(ptr, value);
                }
                GC.KeepAlive(this);
            }
        }

        // public 
        public unsafe int Slice
        {
            get
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr == null) return 0;
                int s = NativeCore.GSGeo3DBuffer_Slice_Get(ptr);
                GC.KeepAlive(this);
                return s;
            }
            set
            {
                NativeCore.GSGeo3DBuffer* ptr = this.m_pGeoBuffer;
                if (ptr != null)
                {
                    // The slice count is passed as an int without bounds; zero and negative values
                    // reach native code.
                    NativeCore.GSGeo3DBuffer_Slice_Set(ptr, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Frees the native buffer and clears the pointer.
        /// </summary>
        private unsafe void ReleaseBuffer()
        {
            if (this.m_pGeoBuffer != null)
            {
                // Module1.delete is given the native buffer only when one exists.
                Module1.delete(this.m_pGeoBuffer);
            }
            // Clearing the pointer makes a repeated release a no-op and makes every property
            // return its default afterwards.
            this.m_pGeoBuffer = null;
        }

        // protected 
        protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path frees the native buffer. With false nothing is released.
            if (disposing)
            {
                this.ReleaseBuffer();
            }
        }

        // public 
        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize tells the runtime not to finalize this object, because cleanup has
            // already run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}
