/*
 * Wraps a native light through m_pLight and exposes its mode, type, colors and on/off switch as
 * properties. Every accessor copies the pointer to a local and returns a fixed default, or skips
 * the write, when it is null. Each accessor then calls GC.KeepAlive so the wrapper stays reachable
 * through the native call. Dispose deletes the native light whenever the pointer is set and then
 * nulls it. After that, accessors fall back to their defaults and setters do nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ZalveTia.Globe;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
    /// <summary>
    /// 表示环境光。
    /// </summary>
    public unsafe partial class BELMEVANLight : IDisposable
    {
        // 内部构造器。
        /// <summary>
        /// 根据环境光的指针创建环境光。
        /// </summary>
        /// <param name="pLight">环境光的指针。</param>
        internal BELMEVANLight(NativeCore.GSLight* pLight)
        {
            // The pointer is stored as is, and this wrapper is responsible for deleting it when
            // released.
            this.m_pLight = pLight;
            // 具有释放权。
            this.m_bDisposable = true;
        }

        // 内部属性
		/// <summary>
        /// 获取或设置环境光的句柄。
        /// </summary>
        internal NativeCore.GSLight* gscHandle
        {
            // Exposes the raw pointer to other code in the assembly. Setting it replaces the
            // handle without deleting the previous one.
            get { return this.m_pLight; }
            set { this.m_pLight = value; }
        }

		// 变量。
        /// <summary>
        /// 环境光的指针。
        /// </summary>
        private protected NativeCore.GSLight* m_pLight;
        /// <summary>
        /// 是否可以释放。
        /// </summary>
        private protected bool m_bDisposable;

        #region 公共成员函数----------------------------------------------------------
        /// <summary>
        /// 获取或设置光源模式。
        /// </summary>
        public EnumLightMode LightMode
        {
            get
            {
                // The field is read once into a local, so the null test and the native call use
                // the same pointer.
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    // The native enum is cast by numeric value, so EnumLightMode has to keep the
                    // same numbering as GSLight.LightMode.
                    NativeCore.GSLight.LightMode loLightMode = NativeCore.GSLight.globeHawk_GSLight_get_LightMode(lightPtr);
                    GC.KeepAlive(this);
                    return (EnumLightMode)loLightMode;

                }
                GC.KeepAlive(this);
                return EnumLightMode.Object;
            }
            set
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    // A write to a released light is ignored and raises no error.
                    NativeCore.GSLight.globeHawk_GSLight_set_LightMode(lightPtr, (NativeCore.GSLight.LightMode)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取或设置光源类型。
        /// </summary>
        public EnumLightType LightType
        {
            get
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    NativeCore.GSLight.LightType loLightType = NativeCore.GSLight.globeHawk_GSLight_get_LightType(lightPtr);
                    GC.KeepAlive(this);
                    return (EnumLightType)loLightType;

                }
                GC.KeepAlive(this);
                return EnumLightType.Parallel;
            }
            set
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    // The cast works by numeric value, as in LightMode, so EnumLightType has to
                    // match GSLight.LightType.
                    NativeCore.GSLight.globeHawk_GSLight_set_LightType(lightPtr, (NativeCore.GSLight.LightType)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取光源的环境光。
        /// </summary>
        public System.Drawing.Color Ambient
        {
            get
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    // The native color is converted by BELMEVANConverter.ToColor. These color
                    // properties are read-only here.
                    System.Drawing.Color result = BELMEVANConverter.ToColor(NativeCore.GSLight.globeHawk_GSLight_get_Ambient(lightPtr));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // A released light reads as White for all three colors.
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取光源的漫射光。
        /// </summary>
        public System.Drawing.Color Diffuse
        {
            get
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    // Diffuse and Specular use the same conversion and the same White default as
                    // Ambient.
                    System.Drawing.Color result = BELMEVANConverter.ToColor(NativeCore.GSLight.globeHawk_GSLight_get_Diffuse(lightPtr));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取光源的镜射光。
        /// </summary>
        public System.Drawing.Color Specular
        {
            get
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    System.Drawing.Color result = BELMEVANConverter.ToColor(NativeCore.GSLight.globeHawk_GSLight_get_Specular(lightPtr));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取或设置灯光是否打开。
        /// </summary>
        public bool LightOn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    // Any nonzero native result counts as on, and a released light reads as off.
                    bool result = (NativeCore.GSLight.globelHawk_GSLight_get_LightOn(lightPtr) != 0);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSLight* lightPtr = this.m_pLight;
                if (lightPtr != null)
                {
                    NativeCore.GSLight.globelHawk_GSLight_set_LightOn(lightPtr, (value ? GSConstant.GS_TRUE : GSConstant.GS_FALSE));
                }
                GC.KeepAlive(this);
            }
        }
        #region IDisposable
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // Both paths end in ReleaseHandle. Unlike BELMEVANLayer, there is no ownership check on the
            // explicit path.
            if (bDisposing)
                this.DisposeManaged();
            else
            {
                this.ReleaseHandle();
            }
        }

        /// <summary>
        /// 释放由环境光使用的所有资源。
        /// </summary>
        public void Dispose()
        {
            // Releases the native light first, then suppresses finalization so the release does
            // not run a second time. KeepAlive holds the wrapper until both calls finish.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        private void DisposeManaged()
        {
            // The explicit path and the finalizer path both end in the same release.
            this.ReleaseHandle();
        }

        /// <summary>
        /// 释放环境光的指针，然后清空指针。
        /// </summary>
        private void ReleaseHandle()
        {
            // Deletes the native light when there is one and then clears the pointer, so a second
            // Dispose finds null and does nothing.
            NativeCore.GSLight* pLight = this.m_pLight;
            if (pLight != null)
            {
                Module1.delete(pLight);
            }
            this.m_pLight = null;
        }
        #endregion IDisposable

        #endregion 公共成员函数
    }
}
