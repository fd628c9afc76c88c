/*
 * Wraps a native screen text annotation and lets the caller read or replace its text style. The
 * getter wraps the native style pointer without cloning it, and the setter passes the style's
 * gscHandle or null. The constructors create, deep-copy or wrap a native screen text, and
 * m_bDisposable records ownership.
 */
namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// 
    /// <para>文字屏幕注记。</para>
    /// 
    /// <para> 文字屏幕注记可以采用 BELMEVANTextStyle 来设置“文字风格”。</para>
    /// </summary>
    public partial class BELMEVANGeoScreenText : BELMEVANGeoScreenObj
    {
        /// <summary>
        /// <para> 获取或设置该屏的显示的文字样式。</para>
        /// </summary>
        public unsafe BELMEVANTextStyle TextStyle
        {
            get
            {
                NativeCore.GSTextStyle* pTextStyle;
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null) 
                {
                    // The native style pointer is read first. A null pointer makes the getter
                    // return null.
                    pTextStyle = NativeCore.GSGeoScreenText_TextStyle_Get((NativeCore.GSGeoScreenText*)pGSGeometry); 
                    if (pTextStyle != null)
                    {
                        GC.KeepAlive(this);
                        // bClone is false, so the returned style borrows memory on the native side
                        // and will not free it.
                        return new BELMEVANTextStyle(pTextStyle, false);
                    }
                }
                return null;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    if (value == null)
                    {
                        // A null value clears the style by passing a null native pointer.
                        NativeCore.GSGeoScreenText_TextStyle_Set((NativeCore.GSGeoScreenText*)pGSGeometry, null);
                    }
                    else
                    {
                        // The style's gscHandle is handed over as it is; this code makes no copy.
                        NativeCore.GSGeoScreenText_TextStyle_Set((NativeCore.GSGeoScreenText*)m_pGeometry, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Constructs a new screen text.
        /// </summary>
        public unsafe BELMEVANGeoScreenText()
        {
            // The wrapper owns the newly created native screen text.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoScreenText);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given screen text.
        /// </summary>
        public unsafe BELMEVANGeoScreenText(BELMEVANGeoScreenText geometry)
        {
            // A null source leaves m_pGeometry null, so TextStyle then reads as null.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native screen text; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoScreenText(NativeCore.GSGeoScreenText* pGeometry, bool bClone)
        {
            // With bClone false the text is borrowed and never freed here.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoScreenText(this);
        }
    }
}
