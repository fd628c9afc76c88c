/*
 * Managed wrappers over native 3D style, texture-parameter and extrusion-style objects. Each holds
 * a raw native pointer and forwards property reads and writes to Module1 or NativeCore functions.
 * Constructors either take a native clone, which the wrapper then owns, or borrow a pointer owned
 * elsewhere, and an m_bDisposable flag records which. Accessors copy the pointer into a local and
 * skip the native call when it is null: getters then return a fixed default and setters do
 * nothing. They call GC.KeepAlive so the wrapper stays reachable until the native call returns,
 * and disposal frees only owned objects before nulling the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
    /// <summary>
    /// 此类型为 3D 样式所有类的基类。
    /// 支持数据集的各种样式的封装。
    /// </summary>
    public class BELMEVANStyle3D : BELMEVANStyle
    {
        /// <summary>
        /// 设置或获取三维绘制时是否启用深度检测。
        /// </summary>
        public unsafe bool UsingDepthTest
        {
            // U1 marshals the bool as a single byte. The native getter reports the flag as a byte,
            // and any nonzero value reads as true.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The pointer is read once into a local so the null check and the native call see
                // the same value. It is kept in the base GSStyle* field and cast to GSStyle3D*
                // here, so it must really point at a 3D style.
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.aizh((NativeCore.GSStyle3D*)gsHandle) != 0;
                    // KeepAlive after the native read keeps this wrapper reachable until the call
                    // has returned. Without it the garbage collector could reclaim the wrapper
                    // while native code still uses its pointer.
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // With no native style, depth testing reads as off. Every other flag on this class
                // reads as on in the same case.
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // true is written as 1 and false as 0. With a null handle the write is dropped
                    // without any error, so the value is lost rather than deferred.
                    Module1.afiz((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取着色时是否使用纹理。
        /// </summary>
        public unsafe bool UsingTexture
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Same pattern as UsingDepthTest, with its own native getter and setter pair,
                // Module1.aizg and Module1.aizf.
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.aizg((NativeCore.GSStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // A missing handle reads as true here, unlike UsingDepthTest, which reads false in
                // that case.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // The bool is narrowed to a byte before the call. A null handle makes the
                    // setter a no-op.
                    Module1.aizf((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取对象是否受光照影响。
        /// </summary>
        public unsafe bool UsingLight
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Lighting follows the same shape, reading through Module1.aize and writing
                // through Module1.aizd.
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.aize((NativeCore.GSStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Without a native style, lighting reads as enabled.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Writes are silently ignored once the handle has been cleared, for example
                    // after disposal.
                    Module1.aizd((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取对象是否使用单填充色。
        /// </summary>
        public unsafe bool UsingSingleColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The single-colour flag reads through Module1.aizc on the 3D-cast handle.
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.aizc((NativeCore.GSStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // The no-handle default is true, as for the other flags except depth testing.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Module1.aizb receives 1 or 0; a null handle skips the call.
                    Module1.aizb((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取对象是否使用第二种颜色。
        /// </summary>
        public unsafe bool UsingSecondaryColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Any nonzero byte from Module1.aiza counts as true.
                    bool result = Module1.aiza((NativeCore.GSStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // The secondary-colour flag also reads as true without a handle.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Writes go through Module1.aiyz only when a native style is present.
                    Module1.aiyz((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否用双面三角形绘制物体。
        /// </summary>
        public unsafe bool UsingBothFace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // The two-sided flag is read through Module1.aiyy and compared with zero.
                    bool result = Module1.aiyy((NativeCore.GSStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Without a handle, two-sided drawing reads as on.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Module1.aiyx stores 1 for true and 0 for false.
                    Module1.aiyx((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否模糊文字。
        /// </summary>
        public unsafe bool UsingBlur
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // The blur flag is read through Module1.aiyw, the last of this class's flag
                    // getters.
                    bool result = Module1.aiyw((NativeCore.GSStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Blur reads as enabled when no native style is attached.
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Module1.aiyv is skipped entirely when the handle is null.
                    Module1.aiyv((NativeCore.GSStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 用指定的目标对象复制样式。
        /// </summary>
        public override BELMEVANStyle Clone()
        {
            return null;
        }

        public BELMEVANStyle3D()
        {
        }

        /// <summary>
        /// With bCloned the wrapper owns a native copy; otherwise it borrows pStyle.
        /// </summary>
        internal unsafe BELMEVANStyle3D(NativeCore.GSStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // In the clone case, afxi returns a new native copy that this wrapper then owns. In
            // the borrowing case the given pointer is kept as is, so the native object must stay
            // alive for as long as this wrapper is used.
            this.m_pStyle = bCloned ? Module1.afxi((NativeCore.GSStyle*)pStyle) : (NativeCore.GSStyle*)pStyle;
            this.m_bDisposable = bCloned;
        }
    }

    /// <summary>
    /// 此类型为点样式所有类的基类。
    /// 支持数据集的点状样式的设置与获取。
    /// </summary>
    public partial class BELMEVANPointStyle3D : BELMEVANStyle3D
    {
        protected BELMEVANPointStyle3D()
        {
        }

        /// <summary>
        /// The copy owns a native copy of the source's style.
        /// </summary>
        public unsafe BELMEVANPointStyle3D(BELMEVANPointStyle3D style3D)
        {
            // This copies from the source's current pointer, so the source must still hold a
            // handle. Clone checks that before it gets here.
            this.m_pStyle = Module1.afxi(style3D.m_pStyle);
            // The copy is owned whether the source owns or borrows its style, so disposing one of
            // the two leaves the other's native object intact.
            this.m_bDisposable = true;
        }

        /// <summary>
        /// With bCloned the wrapper owns a native copy; otherwise it borrows pStyle.
        /// </summary>
        internal unsafe BELMEVANPointStyle3D(NativeCore.GSPointStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // The point-style pointer is stored through the base GSStyle* field. Base-class
            // accessors then cast it back to GSStyle3D*.
            this.m_pStyle = bCloned ? Module1.afxi((NativeCore.GSStyle*)pStyle) : (NativeCore.GSStyle*)pStyle;
            this.m_bDisposable = bCloned;
        }

        /// <summary>
        /// 用指定的目标对象复制样式。
        /// </summary>
        public override unsafe BELMEVANStyle Clone()
        {
            // A null handle means the wrapper was released or never bound. Cloning then fails with
            // ObjectDisposedException instead of copying from a null pointer.
            if (this.m_pStyle == null)
            {
                throw new ObjectDisposedException("BELMEVANPointStyle3D", ZalveTia.Data.InternationalResources.GetString(ZalveTia.Data.InternationalResources.InnerHandleNull));
            }
            GC.KeepAlive(this);
            // The copy constructor makes an owned native clone, so the returned object is
            // independent of this wrapper's lifetime.
            return new BELMEVANPointStyle3D(this);
        }
    }

    /// <summary>
    /// 此类型为线样式所有类的基类。
    /// 支持数据集的线状样式的设置与获取。
    /// </summary>
    public partial class BELMEVANLineStyle3D : BELMEVANStyle3D
    {
        protected BELMEVANLineStyle3D()
        {
        }

        /// <summary>
        /// The copy owns a native copy of the source's style.
        /// </summary>
        public unsafe BELMEVANLineStyle3D(BELMEVANLineStyle3D style3D)
        {
            // Same ownership rule as the point style: the new wrapper owns a fresh native copy of
            // the source's style.
            this.m_pStyle = Module1.afxi(style3D.m_pStyle);
            this.m_bDisposable = true;
        }

        /// <summary>
        /// With bCloned the wrapper owns a native copy; otherwise it borrows pStyle.
        /// </summary>
        internal unsafe BELMEVANLineStyle3D(NativeCore.GSLineStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // The line-style pointer is stored as the base type. The line-specific accessors below
            // cast it back to GSLineStyle3D*.
            this.m_pStyle = bCloned ? Module1.afxi((NativeCore.GSStyle*)pStyle) : (NativeCore.GSStyle*)pStyle;
            this.m_bDisposable = bCloned;
        }

        /// <summary>
        /// 设置或获取是否显示结点。
        /// </summary>
        public unsafe bool VertexVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // The line-only flags cast the stored handle to GSLineStyle3D*. The stored
                    // object must therefore be a line style, which the constructors here
                    // guarantee.
                    bool result = Module1.aiiw((NativeCore.GSLineStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Vertex display reads as off when there is no native style.
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    Module1.aiiv((NativeCore.GSLineStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否显示箭头。
        /// </summary>
        public unsafe bool ArrowVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.aiiu((NativeCore.GSLineStyle3D*)gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Arrows also read as off without a handle, unlike most inherited flags, which
                // read as on.
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSStyle* gsHandle = this.m_pStyle;
                if (gsHandle != null)
                {
                    // Module1.aiit receives 1 or 0; a null handle drops the write.
                    Module1.aiit((NativeCore.GSLineStyle3D*)gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 用指定的目标对象复制样式。
        /// </summary>
        public override unsafe BELMEVANStyle Clone()
        {
            // Cloning a released line style throws ObjectDisposedException, just as for point
            // styles.
            if (this.m_pStyle == null)
            {
                throw new ObjectDisposedException("BELMEVANLineStyle3D", ZalveTia.Data.InternationalResources.GetString(ZalveTia.Data.InternationalResources.InnerHandleNull));
            }
            GC.KeepAlive(this);
            // The result owns its own native copy made by afxi.
            return new BELMEVANLineStyle3D(this);
        }
    }

    /// <summary>
    /// 此类型为纹理参数来设置纹理的相关参数。
    /// </summary>
    public partial class BELMEVANTextureParam : IDisposable
    {
        /// <summary>
        /// 纹理参数的内部引用
        /// </summary>
        private protected unsafe NativeCore.GSTextureParam* m_pTextureParam;

        /// <summary>
        /// 是否可以释放
        /// </summary>
        private protected bool m_bDisposable;

        /// <summary>
        /// Exposes the raw pointer to code in this assembly. Setting it replaces the pointer
        /// without freeing the old one and without changing m_bDisposable.
        /// </summary>
        internal unsafe NativeCore.GSTextureParam* gscHandle
        {
            get
            {
                return m_pTextureParam;
            }
            set
            {
                m_pTextureParam = value;
            }
        }

        /// <summary>
        /// The copy owns a native copy of the source's texture parameter.
        /// </summary>
        public unsafe BELMEVANTextureParam(BELMEVANTextureParam texparam)
        {
            // GSTextureParam_Clone makes an independent native copy, so this wrapper may free it
            // without affecting the source.
            this.m_pTextureParam = NativeCore.GSTextureParam_Clone(texparam.m_pTextureParam);
            this.m_bDisposable = true;
        }

        /// <summary>
        /// With bCloned the wrapper owns a native copy; otherwise it borrows pTextureParam.
        /// </summary>
        internal unsafe BELMEVANTextureParam(NativeCore.GSTextureParam* pTextureParam, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            // Borrowed pointers stay valid only as long as their owner keeps them alive. This
            // wrapper never deletes them.
            this.m_pTextureParam = bCloned ? NativeCore.GSTextureParam_Clone(pTextureParam) : pTextureParam;
            this.m_bDisposable = bCloned;
        }

        /// <summary>
        /// Frees the native texture parameter only when this wrapper owns it, then clears the
        /// pointer.
        /// </summary>
        private unsafe void ReleaseNativeHandle()
        {
            // Only an owned object is deleted; a borrowed one is left to its owner.
            if (m_bDisposable)
                Module1.delete(m_pTextureParam);
            // The pointer is nulled in both cases. Later reads then return defaults, and later
            // writes do nothing.
            m_pTextureParam = null;
        }

        private void MakeSureCanDispose()
        {
            // An explicit Dispose on a borrowed wrapper throws InvalidOperationException before
            // anything is released. The pointer stays set and the wrapper remains usable.
            if (!m_bDisposable)
            {
                throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
            }
            // Reached only for owned objects, so the native delete always runs on this path.
            ReleaseNativeHandle();
        }

        /// <summary>
        /// 设置或获取左上角纹理坐标U，范围[0, 1]。
        /// </summary>
        public unsafe float StartU
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    // Module1.ajcw returns the stored float unchanged; no range check is applied
                    // on either side.
                    float result = Module1.ajcw(gsHandle);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // -1 lies outside the documented [0, 1] range and marks a missing handle.
                return -1f;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    Module1.ajcv(gsHandle, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取左上角纹理坐标V，范围[0, 1]。
        /// </summary>
        public unsafe float StartV
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    float result = Module1.ajcu(gsHandle);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // StartV uses the same -1 marker when there is no native object.
                return -1f;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    Module1.ajct(gsHandle, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理宽度百分比，范围[0, 1]。
        /// </summary>
        public unsafe float USize
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    float result = Module1.ajdc(gsHandle);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // A missing handle gives -1 for the width percentage as well.
                return -1f;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    Module1.ajdb(gsHandle, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理高度百分比，范围[0, 1]。
        /// </summary>
        public unsafe float VSize
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    float result = Module1.ajcy(gsHandle);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // The height percentage also reads as -1 without a handle.
                return -1f;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    Module1.ajcx(gsHandle, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理旋转角度。
        /// </summary>
        public unsafe float Rotation
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    float result = Module1.ajda(gsHandle);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Rotation also reports -1 without a handle. Because -1 can be a real angle, only
                // the handle state tells the two cases apart.
                return -1f;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    Module1.ajcz(gsHandle, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理宽度大小的类型。
        /// </summary>
        public unsafe EnumTexSizeType USizeType
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    NativeCore.GSTextureParam.GSETextureSizeType result = Module1.ajdg(gsHandle);
                    GC.KeepAlive(this);
                    // The native enum is cast by numeric value, so EnumTexSizeType and
                    // GSETextureSizeType must keep matching member values.
                    return (EnumTexSizeType)result;
                }
                GC.KeepAlive(this);
                // RepeatCount is what a missing handle reports.
                return EnumTexSizeType.RepeatCount;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    // The same numeric cast runs in reverse. Values outside the native enum pass
                    // through without a check.
                    Module1.ajdf(gsHandle, (NativeCore.GSTextureParam.GSETextureSizeType)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理高度大小的类型。
        /// </summary>
        public unsafe EnumTexSizeType VSizeType
        {
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    NativeCore.GSTextureParam.GSETextureSizeType result = Module1.ajde(gsHandle);
                    GC.KeepAlive(this);
                    return (EnumTexSizeType)result;
                }
                GC.KeepAlive(this);
                return EnumTexSizeType.RepeatCount;
            }
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    // The height size type goes through Module1.ajdd with the same numeric cast as
                    // the width.
                    Module1.ajdd(gsHandle, (NativeCore.GSTextureParam.GSETextureSizeType)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否使用 MipMap 技术。
        /// </summary>
        public unsafe bool IsMipMapUsed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    // Any nonzero byte from Module1.ajdo means MipMap is on.
                    bool result = Module1.ajdo(gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // The texture flags read as false without a handle, unlike most 3D style flags.
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    // A null handle makes this write a no-op.
                    Module1.ajdn(gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理是否使用异性渐变技术。
        /// </summary>
        public unsafe bool IsAnisotropyUsed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    bool result = Module1.ajdm(gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    Module1.ajdl(gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取纹理是否启用异步读取机制。
        /// 启用异步读取纹理机制时，创建三维对象会转为异步完成，在需要渲染该对象时才创建纹理，加快了三维对象的创建速度。
        /// </summary>
        public unsafe bool IsDataAsynLoaded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    bool result = Module1.ajdk(gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
                if (gsHandle != null)
                {
                    // Only the flag is stored here. This wrapper starts no loading itself.
                    Module1.ajdj(gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 克隆GSOTextureParam
        /// </summary>
        public BELMEVANTextureParam Clone()
        {
            // The clone owns its own native copy, so disposing it does not touch this object's
            // native parameter.
            return new BELMEVANTextureParam(this);
        }

        /// <summary>
        /// 用指定的目标对象复制此对象。
        /// </summary>
        public unsafe void Copy(BELMEVANTextureParam texparam)
        {
            NativeCore.GSTextureParam* gsHandle = this.m_pTextureParam;
            // Nothing happens when texparam is null or when either wrapper has no native object.
            if (gsHandle != null && texparam != null)
            {
                NativeCore.GSTextureParam* otherHandle = texparam.m_pTextureParam;
                if (otherHandle != null)
                {
                    // The two handles go to Module1.ajdq in the order this, then texparam.
                    Module1.ajdq(gsHandle, otherHandle);
                }
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The public Dispose passes true, which enforces the ownership check. The false path
            // releases without that check and never throws.
            if (disposing)
            {
                MakeSureCanDispose();
            }
            else
            {
                // A borrowed pointer is only nulled on this path, and an owned one is deleted.
                ReleaseNativeHandle();
            }
        }

        /// <summary>
        /// 显式释放对象占用的资源。
        /// </summary>
        public void Dispose()
        {
            // If this wrapper borrows its object, Dispose(true) throws, and SuppressFinalize below
            // is then never reached.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since its native object
            // has already been released.
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// 此类型为拉伸实体拉伸参数类型定义类型分装。
    /// </summary>
    public partial class BELMEVANExtrudeStyle : IDisposable
    {
        /// <summary>
        /// 拉伸样式的内部引用
        /// </summary>
        private protected unsafe NativeCore.GSExtrudeStyle* m_pExtrudeStyle;

        /// <summary>
        /// 是否可以释放
        /// </summary>
        private protected bool m_bDisposable;

        /// <summary>
        /// Same raw-pointer access as the texture parameter. Assigning it neither frees the old
        /// object nor changes ownership.
        /// </summary>
        internal unsafe NativeCore.GSExtrudeStyle* gscHandle
        {
            get
            {
                return m_pExtrudeStyle;
            }
            set
            {
                m_pExtrudeStyle = value;
            }
        }

        /// <summary>
        /// A nonzero bClone makes the wrapper own a native copy; otherwise it borrows
        /// pExtrudeStyle.
        /// </summary>
        internal unsafe BELMEVANExtrudeStyle(NativeCore.GSExtrudeStyle* pExtrudeStyle, byte bClone)
        {
            // Example: bClone 1 clones through GSExtrudeStyle_Clone and the wrapper owns the copy.
            // bClone 0 keeps pExtrudeStyle itself as a borrowed pointer.
            this.m_pExtrudeStyle = bClone > 0 ? NativeCore.GSExtrudeStyle_Clone(pExtrudeStyle) : pExtrudeStyle;
            // Ownership uses the same test as the clone choice, so the two always agree.
            this.m_bDisposable = bClone > 0;
        }

        /// <summary>
        /// Frees the native extrusion style only when this wrapper owns it, then clears the
        /// pointer.
        /// </summary>
        private unsafe void ReleaseNativeHandle()
        {
            // A borrowed extrusion style is never deleted here.
            if (m_bDisposable)
                Module1.delete(m_pExtrudeStyle);
            // Clearing the pointer makes every later accessor fall back to its default.
            m_pExtrudeStyle = null;
        }

        private void MakeSureCanDispose()
        {
            // Explicit disposal of a borrowed style throws and releases nothing.
            if (!m_bDisposable)
            {
                throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
            }
            ReleaseNativeHandle();
        }

        /// <summary>
        /// 设置或获取拉伸类型。
        /// </summary>
        public unsafe EnumExtrudeType ExtrudeType
        {
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    NativeCore.GSEExtrudeType result = Module1.afzd(gsHandle);
                    GC.KeepAlive(this);
                    // Native and managed extrusion types are matched by numeric value, so both
                    // enums must keep the same values.
                    return (EnumExtrudeType)result;
                }
                GC.KeepAlive(this);
                // ExtrudeNone is reported when there is no native object.
                return EnumExtrudeType.ExtrudeNone;
            }
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    // A null handle drops the write.
                    Module1.afzc(gsHandle, (NativeCore.GSEExtrudeType)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取拉伸高度。
        /// </summary>
        public unsafe double ExtrudeValue
        {
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    double result = Module1.afyv(gsHandle);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // A missing handle reads as a height of 0.
                return 0;
            }
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    // The height is passed to Module1.afyu as given, with no range check here.
                    Module1.afyu(gsHandle, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否显示尾部。
        /// </summary>
        public unsafe bool TailPartVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.afzb(gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Tail, head and body visibility all read as false without a handle.
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    // Module1.afza receives 1 or 0; a null handle skips it.
                    Module1.afza(gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否显示顶部。
        /// </summary>
        public unsafe bool HeadPartVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.afyz(gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    Module1.afyy(gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 设置或获取是否显示体部。
        /// </summary>
        public unsafe bool BodyPartVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    bool result = Module1.afyx(gsHandle) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    Module1.afyw(gsHandle, value ? (byte)1 : (byte)0);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 获取实际拉伸值所对应的属性字段，拉伸方式为动态拉伸值时可用。
        /// </summary>
        public unsafe string ExtrudeField
        {
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    // BELMEVANConverter.ToString turns the native string result from Module1.afyt
                    // into a managed string. No setter is offered here.
                    string result = BELMEVANConverter.ToString(Module1.afyt(gsHandle));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // Without a handle the result is an empty string rather than null.
                return "";
            }
        }

        /// <summary>
        /// 设置或获取体部风格。
        /// </summary>
        public unsafe BELMEVANStyle BodyStyle
        {
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                NativeCore.GSStyle* pStyle;
                if (gsHandle != null)
                {
                    // Module1.afyo may return null when no body style is set. That case falls
                    // through and returns a null reference.
                    pStyle = Module1.afyo(gsHandle);
                    if (pStyle != null)
                    {
                        // The factory picks the managed wrapper type for the native style, so the
                        // result may be a subclass of BELMEVANStyle.
                        BELMEVANStyle style = BELMEVANStyle.CreateManagedInstance(pStyle);
                        GC.KeepAlive(this);
                        return style;
                    }
                }
                GC.KeepAlive(this);
                // Both a missing extrusion handle and a missing body style give null.
                return null;
            }
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    if (value == null)
                    {
                        // A null value is forwarded as a zero argument to Module1.afyn, which is a
                        // separate native call from the one used for a real style.
                        Module1.afyn(gsHandle, 0L);
                    }
                    else
                    {
                        // Only value's native handle is passed, not the managed wrapper itself.
                        Module1.afym(this.m_pExtrudeStyle, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// 设置或获取尾部风格。
        /// </summary>
        public unsafe BELMEVANStyle TailStyle
        {
            get
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                NativeCore.GSStyle* pStyle;
                if (gsHandle != null)
                {
                    // Same pattern as BodyStyle: Module1.afyr reads the tail style, and the setter
                    // uses Module1.afyq for null and Module1.afyp otherwise.
                    pStyle = Module1.afyr(gsHandle);
                    if (pStyle != null)
                    {
                        BELMEVANStyle style = BELMEVANStyle.CreateManagedInstance(pStyle);
                        GC.KeepAlive(this);
                        return style;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                NativeCore.GSExtrudeStyle* gsHandle = this.m_pExtrudeStyle;
                if (gsHandle != null)
                {
                    if (value == null)
                    {
                        // A null tail style is passed as a zero argument.
                        Module1.afyq(gsHandle, 0L);
                    }
                    else
                    {
                        // Passes the new style's native handle for the tail.
                        Module1.afyp(this.m_pExtrudeStyle, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // true comes from the public Dispose and enforces ownership. false releases without
            // the check.
            if (disposing)
            {
                MakeSureCanDispose();
            }
            else
            {
                ReleaseNativeHandle();
            }
        }

        /// <summary>
        /// 显式释放对象占用的资源。
        /// </summary>
        public void Dispose()
        {
            // Throws for a borrowed wrapper, in which case finalization is not suppressed.
            Dispose(true);
            // Tells the runtime not to finalize this object after its native style has been
            // released.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
