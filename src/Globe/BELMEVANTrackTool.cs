/*
 * Defines an abstract base for track tools that holds a native GSTrackTool pointer and exposes its
 * tracking mode. It also defines a rectangle track tool that adds two 3D polygon styles on top of
 * that base. The pointer starts null in the base constructor and is read by the subclass through
 * the shared protected field. With no pointer, getters return a default (GroundTrack or null) and
 * setters do nothing. Both disposal paths only clear the pointer and make no native delete call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using ZalveTia.Data;
using static NativeCore;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 追踪工具基类，该类不能直接创建对象
    /// </summary>
    public abstract class BELMEVANTrackTool : IDisposable
    {
        #region Constructor
        public unsafe BELMEVANTrackTool()
        {
            m_pTrackTool = null;
        }

        internal static unsafe BELMEVANTrackTool CreateManagedInstance(GSTrackTool* pTrackTool)
        {
            // A null native pointer gives a null wrapper.
            if (pTrackTool == null)
                return null;

            return null;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Only clears the field; no engine function is called to release the tool.
        /// </summary>
        private unsafe void DestroyTrackTool()
        {
            this.m_pTrackTool = null;
        }

        /// <summary>
        /// Identical to DestroyTrackTool, so both Dispose branches end in the same state.
        /// </summary>
        private unsafe void DestroyHandle()
        {
            this.m_pTrackTool = null;
        }

        #endregion

        #region Property
        /// <summary>
        /// 追踪类型（地面追踪、时间追踪）
        /// </summary>
        public unsafe EnumTrackMode TrackMode
        {
            get
            {
                if (this.m_pTrackTool != null)
                {
                    // The native mode is cast to EnumTrackMode by numeric value, so the two enums
                    // must keep matching values.
                    GSTrackTool.TrackMode trackMode = NativeCore.GSScreenDisplay_GetTrackToolMode(this.m_pTrackTool);
                    GC.KeepAlive(this);
                    return (EnumTrackMode)trackMode;
                }
                GC.KeepAlive(this);
                // Without a pointer the mode reads as GroundTrack, which cannot be told apart from
                // a real ground-track setting.
                return EnumTrackMode.GroundTrack;
            }
            set
            {
                unsafe
                {
                    if (this.m_pTrackTool != null)
                    {
                        // The managed mode is cast back to the native enum by number before being
                        // sent.
                        NativeCore.GSScreenDisplay_SetTrackToolMode(this.m_pTrackTool, (GSTrackTool.TrackMode)value);
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region IDisposable 成员
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DestroyTrackTool();
            }
            else
            {
                this.DestroyHandle();
            }
        }
        /// <summary>
        /// After clearing the pointer, SuppressFinalize tells the runtime not to run a finalizer
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        #region 内部成员变量
        /// <summary>
        /// Exposes the raw pointer so other wrappers can pass this tool to native calls; it is null
        /// when no tool is attached.
        /// </summary>
        internal unsafe GSTrackTool* gscHandle
        {
            get
            {
                return this.m_pTrackTool;
            }
        }

        /// <summary>
        /// Shared with subclasses, which cast it to their own native tool types, such as
        /// GSTrackRectTool*.
        /// </summary>
        private protected unsafe GSTrackTool* m_pTrackTool;
        #endregion
    }

    /// <summary>
    /// 矩形追踪工具
    /// </summary>
    public class BELMEVANTrackRectTool : BELMEVANTrackTool
    {
        #region Constructor
        public BELMEVANTrackRectTool()
        {
           
        }
        #endregion

        #region Property

        /// <summary>
        /// 矩形追踪时绘制的矩形样式
        /// </summary>
        public unsafe BELMEVANPolygonStyle3D PolygonStyle
        {
            get
            {
                if (this.m_pTrackTool != null)
                {
                    // The native style is wrapped as a generic BELMEVANStyle and then hard-cast; if it
                    // is not a 3D polygon style, the cast throws InvalidCastException.
                    BELMEVANStyle geosStyle = BELMEVANStyle.CreateManagedInstance((GSStyle*)NativeCore.GSScreenDisplay_GetTrackRectToolPolygonStyle((GSTrackRectTool*)this.m_pTrackTool));
                    // A null result from the style factory makes the getter return null.
                    if (geosStyle != null)
                    {
                        GC.KeepAlive(this);
                        return (BELMEVANPolygonStyle3D)geosStyle;
                    }
                }
                return null;
            }
            set
            {
                // A null style, or one without a native handle, is ignored, so this property
                // cannot clear the rectangle style.
                if (this.m_pTrackTool != null && value != null && value.gscHandle != null)
                {
                    // The style's generic handle is cast to GSPolygonStyle3D* before being passed
                    // to the engine.
                    NativeCore.GSScreenDisplay_SetTrackRectToolPolygonStyle((GSTrackRectTool*)this.m_pTrackTool, (GSPolygonStyle3D*)value.gscHandle);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reads and writes a separate native style slot from PolygonStyle, with the same
        /// wrap-and-cast getter and the same ignore-null setter.
        /// </summary>
        public unsafe BELMEVANPolygonStyle3D TrackingPolygonStyle
        {
            get
            {
                if (this.m_pTrackTool != null)
                {
                    BELMEVANStyle geosStyle = BELMEVANStyle.CreateManagedInstance((GSStyle*)NativeCore.GSScreenDisplay_GetTrackRectToolTrackingPolygonStyle((GSTrackRectTool*)this.m_pTrackTool));
                    if (geosStyle != null)
                    {
                        GC.KeepAlive(this);
                        // As in PolygonStyle, the hard cast throws if the native style is not a 3D
                        // polygon style.
                        return (BELMEVANPolygonStyle3D)geosStyle;
                    }
                }
                return null;
            }
            set
            {
                // Null values and values without a handle are skipped here as well, leaving the
                // current tracking style in place.
                if (this.m_pTrackTool != null && value != null && value.gscHandle != null)
                {
                    NativeCore.GSScreenDisplay_SetTrackRectToolTrackingPolygonStyle((GSTrackRectTool*)this.m_pTrackTool, (GSPolygonStyle3D*)value.gscHandle);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
    }
}
