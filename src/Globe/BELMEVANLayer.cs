/*
 * Abstract managed wrapper around a native globe layer pointer, with the subclass chosen by the
 * native layer type. CreateInstance reads that type and builds the matching subclass.
 * CreateManagedInstance does the same and then always takes ownership away. Every property copies
 * m_pLayer to a local, returns a fixed default or skips the write when it is null, and calls
 * GC.KeepAlive so the finalizer cannot run ReleaseHandle during the native call. Ownership sits in
 * m_bDisposable. Explicit Dispose requires it and throws otherwise. The finalizer deletes the
 * native layer only when it is set, and both paths clear the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ZalveTia.Data;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 图层抽象类。
    /// </summary>
    public abstract unsafe partial class BELMEVANLayer : IDisposable
    {
        // 构造器。
        #region 构造器

        /// <summary>
        /// 受保护的构造器。
        /// </summary>
        protected BELMEVANLayer()
        {
            // A wrapper built this way has no native layer until a subclass or gscHandle assigns
            // one, and it does not own that layer.
            this.m_pLayer = null;
            this.m_bDisposable = false;
        }

        // 构造器。
        /// <summary>
        /// 使用图层的指针,创建新的图层。
        /// </summary>
        /// <param name="pLayer">图层的指针。</param>
        internal BELMEVANLayer(NativeCore.GSLayer* pLayer)
        {
            // The pointer is borrowed. With m_bDisposable false the finalizer will not delete it,
            // and an explicit Dispose throws.
            this.m_pLayer = pLayer;
            this.m_bDisposable = false;
        }

        // 内部工厂函数。
        /// <summary>
        /// GS对象工厂的托管接口封装函数。
        /// </summary>
        /// <param name="pGSLayer">GS对象指针。</param>
        internal static BELMEVANLayer CreateManagedInstance(NativeCore.GSLayer* pGSLayer)
        {
            // bCloned false asks each subclass constructor to use the pointer as is, without
            // cloning.
            BELMEVANLayer layer = BELMEVANLayer.CreateInstance(pGSLayer, false);
            if (layer != null)
            {
                // This overrides whatever the subclass constructor set, so the returned wrapper
                // never deletes the native layer. Dispose() on it throws
                // InvalidOperationException, and its finalizer leaves the layer alone.
                layer.m_bDisposable = false;
            }
            return layer;
        }

        /// <summary>
        /// 按引擎图层的类型创建对应的托管图层，空指针返回null。
        /// </summary>
        /// <param name="pGSLayer">GS对象指针。</param>
        /// <param name="bCloned">是否进行克隆动作。</param>
        internal static BELMEVANLayer CreateInstance(NativeCore.GSLayer* pGSLayer, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // A null pointer yields null, not an empty wrapper.
            if (pGSLayer == null)
            {
                return null;
            }
            // Dispatches on the type the native layer reports. For example, a pointer whose type
            // is MemoryLayer becomes a BELMEVANMemoryLayer over the same pointer cast to
            // GSMemoryLayer*.
            switch (NativeCore.GSLayer.globePlus_GSLayer_get_LayerType(pGSLayer))
            {
                case NativeCore.GSLayer.GSELayerType.FeatureLayer:
                    // The feature layer constructor stores the pointer only when bCloned is false.
                    // With true the new wrapper ends up with a null handle.
                    return new BELMEVANFeatureLayer((NativeCore.GSFeatureLayer*)pGSLayer, bCloned);
                case NativeCore.GSLayer.GSELayerType.MemoryLayer:
                    return new BELMEVANMemoryLayer((NativeCore.GSMemoryLayer*)pGSLayer, bCloned);
                case NativeCore.GSLayer.GSELayerType.LayerGroup:
                    // Layer groups take the base GSLayer pointer with no cast.
                    return new BELMEVANLayerGroup(pGSLayer, bCloned);
                case NativeCore.GSLayer.GSELayerType.TilesLayer3D:
                    return new BELMEVAN3DTilesLayer((NativeCore.GS3DTilesLayer*)pGSLayer, bCloned);
                case NativeCore.GSLayer.GSELayerType.ImageLayer:
                    return new BELMEVANImageLayer((NativeCore.GSImageLayer*)pGSLayer, bCloned);
                case NativeCore.GSLayer.GSELayerType.PageLODFeatureLayer:
                    // PageLOD layers are read through the feature layer pointer type.
                    return new BELMEVANPageLODFeatureLayer((NativeCore.GSFeatureLayer*)pGSLayer, bCloned);
                default:
                    // Any layer type not listed here produces null, so callers must handle null
                    // even when they pass a non-null pointer.
                    return null;
            }
        }
        #endregion 构造器

        #region 内部属性----------------------------------------------------------
        /// <summary>
        /// 获取或设置图层指针。
        /// </summary>
        internal NativeCore.GSLayer* gscHandle
        {
            // Reading or writing the raw handle bypasses ownership. Assigning a new pointer does
            // not delete the old one and does not change m_bDisposable.
            get { return this.m_pLayer; }
            set { this.m_pLayer = value; }
        }
        #endregion 内部属性

        #region 公共成员函数----------------------------------------------------------
        /// <summary>
        /// 查询图层的可见性。
        /// </summary>
        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                //如果图层已经删除，那么结果只能返回false了。
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                // The field is copied to a local first, so the null test and the native call see
                // the same pointer. A released layer has a null handle and reads as not visible.
                if (LayerPtr != null)                    //NULL为0
                {
                    // Native booleans come back as integers, and any nonzero value counts as true.
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_Visible(LayerPtr) != 0;
                    // Keeps this wrapper reachable until the native call has returned, so the
                    // finalizer cannot delete the layer while it is in use.
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
        }

        /// <summary>
        /// 设置或获取图层是否可选择。
        /// </summary>
        public bool Selectable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    // Follows the same pattern as Visible: a local copy, a nonzero test, and
                    // KeepAlive before returning.
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_IsSelectable(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    // The bool is converted to GS_TRUE or GS_FALSE for the native setter. On a
                    // null handle the write is dropped and no error is raised.
                    NativeCore.GSLayer.globePlus_GSLayer_IsSelectable(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取图层是否可编辑。
        /// </summary>
        public bool Editable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_IsEditable(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    NativeCore.GSLayer.globePlus_GSLayer_IsEditable(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 图层是否可以捕捉。
        /// </summary>
        public bool Snapable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_IsSnapable(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    NativeCore.GSLayer.globePlus_GSLayer_IsSnapable(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 图层是否为碰撞检测图层。
        /// </summary>
        public bool Collidable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_IsCollidable(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    NativeCore.GSLayer.globePlus_GSLayer_IsCollidable(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取图层是否做挖洞处理。
        /// </summary>
        public bool Excavation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    // Excavation is read-only here. Like the other flags, it falls back to false
                    // when there is no handle.
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_Excavation(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
        }

        /// <summary>
        /// 获取或设置要素是否反转高程。
        /// 如果为真，要素的高程代码正负颠倒。
        /// </summary>
        public bool Override
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_IsOverride(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    NativeCore.GSLayer.globePlus_GSLayer_IsOverride(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取图层对象是否合法，是否已经加载到内存。
        /// </summary>
        public bool Valid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                //如果图层已经删除，那么结果只能返回false了。
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                   //NULL为0
                {
                    // Only a layer with a handle is asked for validity. A cleared handle reports
                    // false without any call into native code.
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_Valid(LayerPtr) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
        }

        /// <summary>
        /// 获取或设置图层是否使用历史数据，如果是则显示上一时点的历史状态数据。
        /// </summary>
        public bool HistroyDataUsed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_HistroyDataUsed(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    NativeCore.GSLayer.globePlus_GSLayer_HistroyDataUsed(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取或设置图层是否在所有子图层中只显示最近级别图层。
        /// </summary>
        public bool OnlyShowMostNearRange
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    bool bRes = NativeCore.GSLayer.globePlus_GSLayer_get_OnlyShowMostNearRange(pLayer) != 0;
                    GC.KeepAlive(this);
                    return bRes;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLayer* pLayer = this.m_pLayer;
                if (pLayer != null)
                {
                    NativeCore.GSLayer.globePlus_GSLayer_OnlyShowMostNearRange(pLayer, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或查询图层的透明度。
        /// </summary>
        public double Opaque
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    // The native opacity is a float, scaled by 100 for callers. For example, a
                    // native 0.25f reads as 25.0.
                    double dRes = (double)NativeCore.GSLayer.globePlus_GSLayer_get_Opaque(LayerPtr) * 100;
                    GC.KeepAlive(this);
                    return dRes;
                }
                GC.KeepAlive(this);
                // With no handle the property returns 100, the value a native 1.0 would scale to.
                return 100.0F;
            }
            set
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    // This is the reverse scaling: setting 40 stores 0.4f natively. No range check
                    // is made here, so values outside 0 to 100 are scaled and passed on as they
                    // are.
                    NativeCore.GSLayer.globePlus_GSLayer_set_Opaque(LayerPtr, (float)(value / 100.0F));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取或设置图层样式的唯一标识。
        /// </summary>
        public int StyleID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取或设置图层的样式。
        /// </summary>
        public BELMEVANStyle Style
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    // A layer with no native style returns null instead of a wrapper.
                    NativeCore.GSStyle* pStylePtr = NativeCore.GSLayer.globePlus_GSLayer_get_Style(LayerPtr);
                    if (pStylePtr != null)
                    {
                        // The style wrapper is built from the returned pointer through
                        // BELMEVANStyle.CreateManagedInstance.
                        BELMEVANStyle tRes = BELMEVANStyle.CreateManagedInstance(pStylePtr);
                        GC.KeepAlive(this);
                        return tRes;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                      //NULL为0
                {
                    // Assigning null clears the native style by passing a null pointer. Otherwise
                    // the style's own native handle is passed to the layer.
                    if (value == null)
                    {
                        NativeCore.GSLayer.globePlus_GSLayer_set_Style(LayerPtr, (NativeCore.GSStyle*)GSConstant.NULL);
                    }
                    else
                    {
                        NativeCore.GSLayer.globePlus_GSLayer_set_Style(this.m_pLayer, value.gscHandle);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取或设置图层要素的主题样式。
        /// </summary>
        public BELMEVANThemeStyle ThemeStyle
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    NativeCore.GSThemeStyle* pThemeStylePtr = NativeCore.GSLayer.globePlus_GSLayer_get_ThemeStyle(LayerPtr);
                    if (pThemeStylePtr != null)
                    {
                        // Null handling matches Style: a null layer handle or a null native theme
                        // style both return null.
                        BELMEVANThemeStyle tRes = BELMEVANThemeStyle.CreateManagedInstance(pThemeStylePtr);
                        GC.KeepAlive(this);
                        return tRes;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    if (value == null)
                    {
                        // Null clears the theme style natively. Nothing happens when the layer
                        // itself has no handle.
                        NativeCore.GSLayer.globePlus_GSLayer_set_ThemeStyle(LayerPtr, (NativeCore.GSThemeStyle*)GSConstant.NULL);
                    }
                    else
                    {
                        NativeCore.GSLayer.globePlus_GSLayer_set_ThemeStyle(this.m_pLayer, value.gscHandle);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取或设置图层要素的主题标注。
        /// </summary>
        public BELMEVANThemeLabel ThemeLabel
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    NativeCore.GSThemeLabel* pThemeLabelPtr = NativeCore.GSLayer.globePlus_GSLayer_get_ThemeLabel(LayerPtr);
                    if (pThemeLabelPtr != null)
                    {
                        // Unlike Style and ThemeStyle, the label wrapper is built directly by its
                        // constructor, with bCloned false, from the native pointer.
                        BELMEVANThemeLabel tRes = new BELMEVANThemeLabel(pThemeLabelPtr, false);
                        GC.KeepAlive(this);
                        return tRes;
                    }
                }
                return null;
            }
            set
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    if (value == null)
                    {
                        NativeCore.GSLayer.globePlus_GSLayer_set_ThemeLabel(LayerPtr, (NativeCore.GSThemeLabel*)GSConstant.NULL);
                    }
                    else
                    {
                        NativeCore.GSLayer.globePlus_GSLayer_set_ThemeLabel(this.m_pLayer, value.gscHandle);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取或设置图层要素的挤出属性。
        /// </summary>
        public BELMEVANExtrudeStyle ExtrudeStyle
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// 获取或设置图层要素的高亮样式。
        /// </summary>
        public BELMEVANStyle HighLightStyle
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    NativeCore.GSStyle* pStylePtr = NativeCore.GSLayer.globePlus_GSLayer_get_HighLightStyle(LayerPtr);
                    if (pStylePtr != null)
                    {
                        // Built the same way as Style, but from the highlight style pointer.
                        BELMEVANStyle tRes = BELMEVANStyle.CreateManagedInstance(pStylePtr);
                        GC.KeepAlive(this);
                        return tRes;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    if (value == null)
                    {
                        // Null removes the highlight style natively.
                        NativeCore.GSLayer.globePlus_GSLayer_set_HighLightStyle(LayerPtr, (NativeCore.GSStyle*)GSConstant.NULL);
                    }
                    else
                    {
                        NativeCore.GSLayer.globePlus_GSLayer_set_HighLightStyle(LayerPtr, value.gscHandle);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取图层的唯一标识。
        /// </summary>
        public int ID
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    // A released layer reports ID 0.
                    int id = NativeCore.GSLayer.globePlus_GSLayer_get_ID(LayerPtr);
                    GC.KeepAlive(this);
                    return id;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }

        /// <summary>
        /// 获取图层的可见的最小级别。
        /// </summary>
        public int BeginLevel
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    int level = NativeCore.GSLayer.globePlus_GSLayer_get_BeginLevel(LayerPtr);
                    GC.KeepAlive(this);
                    return level;
                }
                GC.KeepAlive(this);
                // Without a handle, both BeginLevel and EndLevel return -1.
                return -1;
            }
        }

        /// <summary>
        /// 获取图层的可见的最大级别。
        /// </summary>
        public int EndLevel
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    int level = NativeCore.GSLayer.globePlus_GSLayer_get_EndLevel(LayerPtr);
                    GC.KeepAlive(this);
                    return level;
                }
                GC.KeepAlive(this);
                return -1;
            }
        }

        /// <summary>
        /// 图层的高程模式。
        /// </summary>
        public EnumAltitudeMode AltitudeMode
        {
            get
            {
                NativeCore.GSLayer* LayerPtr = this.m_pLayer;
                if (LayerPtr != null)                    //NULL为0
                {
                    // The native altitude mode is cast by numeric value, so EnumAltitudeMode has
                    // to keep the same numbering. Without a handle the property returns
                    // ClampToGround.
                    NativeCore.AltitudeMode tRes = NativeCore.GSLayer.globePlus_GSLayer_get_AltitudeMode(LayerPtr);
                    GC.KeepAlive(this);
                    return (EnumAltitudeMode)(tRes);
                }
                GC.KeepAlive(this);
                return EnumAltitudeMode.ClampToGround;
            }
        }

        /// <summary>
        /// 获取图层中的所有要素对象。
        /// </summary>
        public BELMEVANFeatures GetAllFeatures()
        {
            // Uses the default of not copying the features.
            return GetAllFeatures(false);
        }

        /// <summary>
        /// 获取图层中的所有要素对象，bCloned为true时得到要素的副本。
        /// </summary>
        public BELMEVANFeatures GetAllFeatures([MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            NativeCore.GSLayer* pLayer = this.m_pLayer;
            if (pLayer != null)
            {
                // bCloned is passed on as GS_TRUE or GS_FALSE, and the returned native collection
                // is wrapped in a new BELMEVANFeatures. With no handle the method returns null.
                BELMEVANFeatures features = new BELMEVANFeatures(NativeCore.GSLayer.globePlus_GSLayer_GetAllFeatures(pLayer, (bCloned ? GSConstant.GS_TRUE : GSConstant.GS_FALSE)));
                GC.KeepAlive(this);
                return features;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// 目标数据集是否将要素添加（true）到该拷贝任套版的图层，
        /// 还是将要素添加到其底层拷贝的数据集中（false）。 
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDestLayerFeatureAdd()
        {
            // Reads the handle once, like the properties do, and returns false when there is none.
            NativeCore.GSLayer* pLayer = m_pLayer;
            if (pLayer != null)
            {
                bool result = (NativeCore.GSLayer.globePlus_OGSLayer_IsDestLayerFeatureAdd(pLayer) != 0);
                GC.KeepAlive(this);
                return result;
            }
            else
            {
                GC.KeepAlive(this);
                return false;
            }
        }

        /// <summary>
        /// 判定两个图层是否内在是同一个引擎对象，即：是否是复制出来的。
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSameInnerObject(BELMEVANLayer other)
        {
            if (other != null)
            {
                // Compares raw pointers, so two separate wrappers over one native layer, such as
                // two CreateManagedInstance calls with the same pointer, count as the same. Two
                // released wrappers both hold null and also compare as the same.
                bool result = (m_pLayer == other.m_pLayer);
                GC.KeepAlive(this);
                return result;
            }
            else
            {
                // A null argument never counts as the same object.
                GC.KeepAlive(this);
                return false;
            }
        }

        /// <summary>
        /// 获取该图层对象所属父图层组对象
        /// </summary>
        public BELMEVANLayerGroup Parent
        {
            get
            {
                // The result stays null when the layer has no handle or the native layer reports
                // no parent.
                NativeCore.GSLayer* layer = m_pLayer;
                BELMEVANLayerGroup layerTemp = null;
                if (layer != null)
                {
                    NativeCore.GSLayer* parent = NativeCore.GSLayer.globePlus_GSLayer_get_Parent(layer);
                    if (parent != null)
                    {
                        // Each read builds a new BELMEVANLayerGroup over the parent pointer.
                        // Compare parents with IsSameInnerObject, not by reference.
                        layerTemp = new BELMEVANLayerGroup(parent, false);
                    }
                }
                GC.KeepAlive(this);
                return layerTemp;
            }
        }

        /// <summary>
        /// 清除KMZ附加文件态图层
        /// </summary>
        public void ClearKMZAppendFiles()
        {
            NativeCore.GSLayer* pGSLayer = m_pLayer;
            if (pGSLayer != null)
            {
                // When there is no handle the call is skipped without an error.
                NativeCore.GSLayer.globePlus_GSLayer_ClearKMZAppendFiles(pGSLayer);
            }
        }

        #region IDisposable
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // Explicit disposal goes through the ownership check and throws for a borrowed layer.
            // The finalizer path only releases what this wrapper owns.
            if (bDisposing)
                this.CheckAndRelease();
            else
            {
                this.ReleaseHandle();
            }
        }
        /// <summary>
        /// 释放由图层使用的所有资源。
        /// </summary>
        ~BELMEVANLayer()
        {
            // Runs the finalizer path, which does not throw for a borrowed layer.
            this.Dispose(false);
        }

        public void Dispose()
        {
            // Dispose(true) throws for a borrowed layer. In that case SuppressFinalize is not
            // reached, and the finalizer later runs the non-throwing path.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// 检查是否可以释放。
        /// </summary>
        private void CheckAndRelease()
        {
            if (!this.m_bDisposable)
            {
                // A borrowed layer cannot be disposed explicitly. InvalidOperationException is
                // thrown with a localized message, and the pointer is left as it was.
                throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
            }
            ReleaseHandle();
        }

        /// <summary>
        /// 只释放本对象拥有的引擎图层，然后清空指针。
        /// </summary>
        private void ReleaseHandle()
        {
            NativeCore.GSLayer* pLayer = this.m_pLayer;
            // The native layer is deleted only when this wrapper owns it. The pointer is cleared
            // either way, so afterwards properties return their defaults and IsSameInnerObject
            // compares null.
            if (this.m_bDisposable && pLayer != null)
            {
                Module1.delete(pLayer);
            }
            this.m_pLayer = null;
        }
        #endregion IDisposable

        #endregion 公共成员函数

        // 变量。
        #region 内部变量
        /// <summary>
        /// 图层的指针。
        /// </summary>
        private protected NativeCore.GSLayer* m_pLayer;
        /// <summary>
        /// 是否可以释放。
        /// </summary>
        private protected bool m_bDisposable;
        #endregion 变量

    }
}
