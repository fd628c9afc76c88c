/*
 * Exposes the width and height of a native rectangle, which derives from the regular polygon type.
 * Each property casts m_pGeometry to the rectangle type and calls the matching native getter or
 * setter. When the pointer is null, the getters return 0.0 and the setters do nothing. The
 * constructors create, deep-copy or wrap a native rectangle, and m_bDisposable records ownership.
 */
namespace ZalveTia.Data
{
    using System;
    using System.Reflection;


    /// <summary>
    /// <para> 矩形是封闭的，可填充的四条边对称的多边形。 </para>
    /// </summary>
    [DefaultMember("Item")]
    public partial class BELMEVANGeoRectangle : BELMEVANGeoRegularPolygon
    {
        public unsafe double Width
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                // With no native rectangle the width reads as 0.0, just as a zero-width rectangle
                // would.
                if (pGSGeometry == null) return 0.0;
                double width = NativeCore.GSGeoRectangle_Width_Get((NativeCore.GSGeoRectangle*)pGSGeometry);
                GC.KeepAlive(this);
                return width;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The width goes to native code as given. Zero and negative values are not
                    // rejected here.
                    NativeCore.GSGeoRectangle_Width_Set((NativeCore.GSGeoRectangle*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        public unsafe double Height
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry == null) return 0.0;
                double height = NativeCore.GSGeoRectangle_Height_Get((NativeCore.GSGeoRectangle*)pGSGeometry);
                GC.KeepAlive(this);
                return height;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                if (pGSGeometry != null)
                {
                    // Height is set independently of Width. This code links no aspect ratio
                    // between them.
                    NativeCore.GSGeoRectangle_Height_Set((NativeCore.GSGeoRectangle*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Constructs a new rectangle.
        /// </summary>
        public unsafe BELMEVANGeoRectangle()
        {
            // The wrapper owns the newly created native rectangle.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoRectangle);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given rectangle.
        /// </summary>
        public unsafe BELMEVANGeoRectangle(BELMEVANGeoRectangle geometry)
        {
            // A null source leaves m_pGeometry null, so both sizes read as 0.0.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native rectangle; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoRectangle(NativeCore.GSGeoRectangle* pGeometry, bool bClone)
        {
            // With bClone false the rectangle is borrowed and never freed by this wrapper.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoRectangle(this);
        }
    }
}
