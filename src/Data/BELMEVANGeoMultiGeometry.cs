/*
 * Wraps a native multi-geometry that groups child geometries. Add hands a child's native pointer
 * to the group. GetValidSubStyle reads back one usable sub-style from the children. SetAllSubStyle
 * applies one style to every child that has a sub-style. The constructors create, deep-copy or
 * wrap the native group, m_bDisposable records ownership, and Clone goes through the copy
 * constructor.
 */
namespace ZalveTia.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>复合几何。 </para>
    /// 
    /// <para>类 BELMEVANGeoMultiGeometry 表示一个由多个几何对象组合而成的复合几何。</para>
    /// </summary>
    public partial class BELMEVANGeoMultiGeometry : BELMEVANGeometry
    {
        /// <summary>
        /// <para>添加子几何。</para>
        /// </summary>
        /// <param name="value">添加的子几何对象。</param>
        /// <returns>是否添加成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Add(BELMEVANGeometry value)
        {
            // An add needs three things: a non-null value, a non-null native pointer inside it,
            // and a non-null native group. If any of them is missing, the result is false without
            // a call to native code.
            if (value != null)
            {
                NativeCore.GSGeometry* pChild = value.m_pGeometry;
                if (pChild != null)
                {
                    NativeCore.GSGeoMultiGeometry* pMultiGeometry = (NativeCore.GSGeoMultiGeometry*)this.m_pGeometry;
                    if (pMultiGeometry != null)
                    {
                        // The child's own native pointer is passed; this code makes no copy of it.
                        // The native result is read as true when it is nonzero.
                        bool added = NativeCore.GSGeoMultiGeometry_Add(pMultiGeometry, pChild) != 0;
                        GC.KeepAlive(this);
                        return added;
                    }
                    // A null group pointer means there is nothing to add to, so false is returned.
                    return false;
                }
            }
            GC.KeepAlive(this);
            return false;
        }


        /// <summary>
        /// Constructs a new multi-geometry.
        /// </summary>
        public unsafe BELMEVANGeoMultiGeometry()
        {
            // The wrapper owns the newly created native group, which has no children yet from this
            // side.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoMultiGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given multi-geometry.
        /// </summary>
        public unsafe BELMEVANGeoMultiGeometry(BELMEVANGeoMultiGeometry geometry)
        {
            // A null source leaves m_pGeometry null, so Add then always returns false.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native multi-geometry; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoMultiGeometry(NativeCore.GSGeoMultiGeometry* pGeometry, bool bClone)
        {
            // With bClone false the group is borrowed and never freed here.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoMultiGeometry(this);
        }

        /// <summary>
        /// <para> 获取一个有效的子风格，注意：有些几何对象没有单独的子风格。</para>
        /// </summary>
        /// <returns>子风格</returns>
        public unsafe BELMEVANStyle GetValidSubStyle()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry != null)
            {
                // Native code decides which sub-style counts as valid. A null result means none
                // was found, and the method then returns null.
                NativeCore.GSStyle* pStyle = NativeCore.GSGeoMultiGeometry_GetValidSubStyle((NativeCore.GSGeoMultiGeometry*)pGSGeometry);
                if (pStyle != null)
                {
                    // CreateManagedInstance picks the wrapper type from the native style, so the
                    // result may be a subclass of BELMEVANStyle.
                    BELMEVANStyle style = BELMEVANStyle.CreateManagedInstance(pStyle);
                    GC.KeepAlive(this);
                    return style;
                }
            }
            return null;
        }


        /// <summary>
        /// <para>统一设置所有具有子风格的子节点对象风格。</para>
        /// </summary>
        public unsafe void SetAllSubStyle(BELMEVANStyle style)
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry != null)
            {
                NativeCore.GSGeoMultiGeometry* pMultiGeometry = (NativeCore.GSGeoMultiGeometry*)pGSGeometry;
                if (style == null)
                {
                    // A null style is passed as a null native pointer.
                    NativeCore.GSGeoMultiGeometry_SetAllSubStyle(pMultiGeometry, null);
                }
                else
                {
                    // The style's gscHandle is passed as it is; this code makes no copy of the
                    // style.
                    NativeCore.GSGeoMultiGeometry_SetAllSubStyle(pMultiGeometry, style.gscHandle);
                }
            }
            GC.KeepAlive(this);
            return;
        }
    }
}
