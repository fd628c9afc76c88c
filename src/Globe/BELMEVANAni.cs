/*
 * Wraps native animation effects and animated objects in managed classes, one class per native
 * kind, holding a raw pointer plus a flag that says whether the wrapper owns it. CreateInstance
 * reads the native kind and builds the matching subclass, either borrowing the pointer or owning a
 * native clone, while the public constructors create or clone native objects and own the result.
 * Accessors that test the pointer read or write through Module1 calls, return fixed defaults once
 * the pointer is null, and call GC.KeepAlive so the wrapper stays reachable across each native
 * call. Dispose deletes the native object only when it is owned, then nulls the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ZalveTia.Data;

namespace ZalveTia.Globe
{
    public abstract partial class BELMEVANAniEffect : IDisposable
    {
        /// <summary>
        /// Native effect this wrapper fronts; null before a subclass constructor fills it and after
        /// ReleaseNative. Subclasses cast it to their own native effect type, so it must point to
        /// an effect of the kind the subclass stands for, as CreateInstance ensures by switching on
        /// the native type.
        /// </summary>
        private protected unsafe NativeCore.GSAniEffect* m_pEffect;
        /// <summary>
        /// True only when this wrapper must delete m_pEffect itself: the public default
        /// constructors set it for effects they create, and the internal constructors set it when
        /// bClone makes a native copy. With a borrowed pointer it stays false, so ReleaseNative
        /// only forgets the pointer.
        /// </summary>
        private protected bool m_bDisposable;
        /// <summary>
        /// Gives other wrappers the raw pointer. The setter does not touch m_bDisposable, so
        /// ownership of a newly assigned pointer follows whatever flag the wrapper already had.
        /// </summary>
        internal unsafe NativeCore.GSAniEffect* gscHandle
        {
            get { return m_pEffect; }
            set { m_pEffect = value; }
        }

        /// <summary>
        /// Borrowing factory: the wrapper it returns keeps m_bDisposable false and so never deletes
        /// pEffect; the native side has to keep the effect alive while the wrapper is in use. The
        /// result is null for a null pointer or for a native type the switch does not list.
        /// </summary>
        internal unsafe static BELMEVANAniEffect CreateManagedInstance(NativeCore.GSAniEffect* pEffect)
        {
            return BELMEVANAniEffect.CreateInstance(pEffect, false);
        }

        /// <summary>
        /// Wraps a native effect in the managed class of its engine kind; with bClone the wrapper
        /// owns a native copy. Null for a null pointer or an unknown kind.
        /// </summary>
        internal unsafe static BELMEVANAniEffect CreateInstance(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            if (pEffect == null)
            {
                return null;
            }
            // The native type tag picks the subclass. For example, a tag of Move yields a
            // BELMEVANAniEffectMove around the same pointer, or around its clone when bClone is
            // true. A new native type needs a case here, or wrapping it returns null.
            switch (Module1.AniEffect_GetType(pEffect))
            {
                case NativeCore.GSAniEffect.GSEAniEffectType.Visibility:
                    return new BELMEVANAniEffectVisibility(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.Move:
                    return new BELMEVANAniEffectMove(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.Rot:
                    return new BELMEVANAniEffectRot(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.Scale:
                    return new BELMEVANAniEffectScale(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.TimeChange:
                    return new BELMEVANAniEffectTimeChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.StyleChange:
                    return new BELMEVANAniEffectStyleChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.ExtrudeStyleChange:
                    return new BELMEVANAniEffectExtrudeStyleChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.LabelChange:
                    return new BELMEVANAniEffectLabelChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.Route:
                    return new BELMEVANAniEffectRoute(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.ValueChange:
                    return new BELMEVANAniEffectValueChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.LineGrow:
                    return new BELMEVANAniEffectLineGrow(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.ClipGrow:
                    return new BELMEVANAniEffectClipGrow(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.OpaqueChange:
                    return new BELMEVANAniEffectOpaqueChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.TerrainExtrude:
                    return new BELMEVANAniEffectTerrainExtrude(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.CameraStateChange:
                    return new BELMEVANAniEffectCameraStateChange(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.Play:
                    return new BELMEVANAniEffectPlay(pEffect, bClone);
                case NativeCore.GSAniEffect.GSEAniEffectType.AudioVolumeChange:
                    return new BELMEVANAniEffectAudioVolumeChange(pEffect, bClone);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each subclass answers with a new wrapper built by its copy constructor, so the result
        /// owns the pointer AniEffect_Clone returns and has to be disposed on its own.
        /// </summary>
        public abstract BELMEVANAniEffect Clone();

        /// <summary>
        /// Leaves the wrapper empty and non-owning without calling native code; subclass
        /// constructors set m_pEffect and m_bDisposable afterwards.
        /// </summary>
        protected unsafe BELMEVANAniEffect()
        {
            this.m_pEffect = null;
            this.m_bDisposable = false;
        }

        private void DisposeManaged()
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Deletes the native effect if this wrapper owns it, then clears the handle.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // Every Dispose path ends here. Because the pointer is nulled afterwards, a second
            // Dispose finds null and deletes nothing. A borrowed pointer is only forgotten, so the
            // native effect it names stays alive.
            if (m_bDisposable && m_pEffect != null)
            {
                Module1.delete(m_pEffect);
            }
            m_pEffect = null;
        }

        /// <summary>
        /// Converts the native name through BELMEVANConverter on each read. A wrapper without a
        /// native effect, such as one already disposed, reads as the empty string.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // The field is read once into a local so the null test and the native call use the
                // same pointer.
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var str = Data.BELMEVANConverter.ToString(Module1.afmt(pEffect));
                    // Keeps the wrapper reachable until the native call has returned and its
                    // string has been converted.
                    GC.KeepAlive(this);
                    return str;
                }
                GC.KeepAlive(this);
                return "";
            }
        }

        /// <summary>
        /// Native smoothing flag stored as a byte: the getter treats any nonzero byte as true and
        /// the setter writes 1 or 0. Without a native effect it reads false and writes are dropped.
        /// </summary>
        public unsafe bool IsSmooth
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    bool smooth = Module1.afmz(pEffect) != 0;
                    GC.KeepAlive(this);
                    return smooth;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afmy(pEffect, (byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Native repeat count as a float. Without a native effect it reads 1.0 and writes are
        /// dropped. No range is checked here, so any float, including zero or a negative, is passed
        /// to native code as given.
        /// </summary>
        public unsafe float RepeatCount
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var f = Module1.afmx(pEffect);
                    GC.KeepAlive(this);
                    return f;
                }
                GC.KeepAlive(this);
                return 1.0f;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afmw(pEffect, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Native frame count. Without a native effect it reads 1 and writes are dropped; like
        /// RepeatCount, the value is passed on unchecked.
        /// </summary>
        public unsafe int FrameCount
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    int i = Module1.afmv(pEffect);
                    GC.KeepAlive(this);
                    return i;
                }
                GC.KeepAlive(this);
                return 1;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afmu(pEffect, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Hands the argument's native effect and this wrapper's native effect to afna, source
        /// first and target second. Nothing is called when the argument is null or either wrapper
        /// has no native effect. Neither wrapper's ownership flag changes.
        /// </summary>
        public unsafe void Copy(BELMEVANAniEffect effect)
        {
            var pTarget = m_pEffect;
            if (pTarget != null)
            {
                if (effect != null)
                {
                    var pSource = effect.m_pEffect;
                    if (pSource != null)
                    {
                        Module1.afna(pSource, pTarget);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches only call ReleaseNative, so explicit disposal and a call with false behave
        /// alike: the native effect is deleted when owned and the pointer is cleared.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        /// <summary>
        /// Releases the native effect now. After this, every accessor that tests the pointer
        /// returns its default and every such setter does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer runs for this object afterwards, because the native effect has already
            // been handled.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANAniEffectVisibility : BELMEVANAniEffect
    {
        /// <summary>
        /// Visibility flag of the visibility effect, read and written as a byte through the pointer
        /// cast to the native visibility type. It reads false, and writes are ignored, when there
        /// is no native effect.
        /// </summary>
        public unsafe bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    bool visible = Module1.afmq((NativeCore.GSAniEffectVisibility*)pEffect) != 0;
                    GC.KeepAlive(this);
                    return visible;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    // True becomes 1 and false becomes 0; the getter accepts any nonzero byte as
                    // true.
                    Module1.afmp((NativeCore.GSAniEffectVisibility*)pEffect, (byte)(value ? 1 : 0));
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Creates a fresh native Visibility effect. The constructor passes false so the internal
        /// constructor stores the new pointer instead of cloning it, and the body then takes
        /// ownership, so Dispose deletes it. Every public default effect constructor below follows
        /// this same create-then-own pattern.
        /// </summary>
        public unsafe BELMEVANAniEffectVisibility()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.Visibility), false)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Copy constructor: it passes the source's pointer with bClone true, so the new wrapper
        /// owns the pointer AniEffect_Clone returns, and its own Dispose deletes it.
        /// </summary>
        public unsafe BELMEVANAniEffectVisibility(BELMEVANAniEffectVisibility effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        /// <summary>
        /// Shared by CreateInstance and the public constructors. With bClone true it stores
        /// AniEffect_Clone(pEffect) and owns it; with false it stores pEffect itself and leaves
        /// ownership elsewhere. The pointer must name a Visibility effect because Visible casts it
        /// to that type.
        /// </summary>
        internal unsafe BELMEVANAniEffectVisibility(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Goes through the copy constructor, so the result owns its own native clone.
        /// </summary>
        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectVisibility(this);
        }
    }

    public partial class BELMEVANAniEffectMove : BELMEVANAniEffect
    {
        /// <summary>
        /// Create-then-own constructor for a native Move effect; only the inherited accessors apply
        /// to it.
        /// </summary>
        public unsafe BELMEVANAniEffectMove()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.Move), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectMove(BELMEVANAniEffectMove effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        /// <summary>
        /// bClone decides both the stored pointer and the ownership flag, as for the other effect
        /// kinds.
        /// </summary>
        internal unsafe BELMEVANAniEffectMove(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectMove(this);
        }
    }

    public partial class BELMEVANAniEffectRot : BELMEVANAniEffect
    {
        /// <summary>
        /// Create-then-own constructor for a native Rot effect.
        /// </summary>
        public unsafe BELMEVANAniEffectRot()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.Rot), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectRot(BELMEVANAniEffectRot effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectRot(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectRot(this);
        }
    }

    public partial class BELMEVANAniEffectScale : BELMEVANAniEffect
    {
        /// <summary>
        /// Create-then-own constructor for a native Scale effect.
        /// </summary>
        public unsafe BELMEVANAniEffectScale()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.Scale), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectScale(BELMEVANAniEffectScale effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectScale(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectScale(this);
        }
    }

    public partial class BELMEVANAniEffectTimeChange : BELMEVANAniEffect
    {
        /// <summary>
        /// Time-change flag stored as a byte on the native time-change effect. It reads false, and
        /// a write is dropped, when the wrapper holds no effect.
        /// </summary>
        public unsafe bool RealTimeUsed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    bool realTimeUsed = Module1.afly((NativeCore.GSAniEffectTimeChange*)pEffect) != 0;
                    GC.KeepAlive(this);
                    return realTimeUsed;
                }
                GC.KeepAlive(this);
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.aflx((NativeCore.GSAniEffectTimeChange*)pEffect, (byte)(value ? 1 : 0));
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Create-then-own constructor for a native TimeChange effect.
        /// </summary>
        public unsafe BELMEVANAniEffectTimeChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.TimeChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectTimeChange(BELMEVANAniEffectTimeChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectTimeChange(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectTimeChange(this);
        }
    }

    public partial class BELMEVANAniEffectStyleChange : BELMEVANAniEffect
    {
        /// <summary>
        /// Start style of a style-change effect. The getter builds a new wrapper through
        /// BELMEVANStyle.CreateManagedInstance on each read, and returns null when either the
        /// effect or its start style is missing.
        /// </summary>
        public unsafe BELMEVANStyle StartStyle
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pStyle = Module1.aflk((NativeCore.GSAniEffectStyleChange*)pEffect);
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
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    // A null value passes a null style pointer to native code, which is how the
                    // start style is cleared. Otherwise the style's own handle is passed, so no
                    // copy is made at this point.
                    if (value == null)
                    {
                        Module1.aflj((NativeCore.GSAniEffectStyleChange*)pEffect, null);
                    }
                    else
                    {
                        Module1.aflj((NativeCore.GSAniEffectStyleChange*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Mirrors StartStyle for the end style, reading through afli and writing through aflh.
        /// </summary>
        public unsafe BELMEVANStyle EndStyle
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pStyle = Module1.afli((NativeCore.GSAniEffectStyleChange*)pEffect);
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
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    if (value == null)
                    {
                        Module1.aflh((NativeCore.GSAniEffectStyleChange*)pEffect, null);
                    }
                    else
                    {
                        Module1.aflh((NativeCore.GSAniEffectStyleChange*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectStyleChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.StyleChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectStyleChange(BELMEVANAniEffectStyleChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectStyleChange(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectStyleChange(this);
        }
    }

    public partial class BELMEVANAniEffectExtrudeStyleChange : BELMEVANAniEffect
    {
        /// <summary>
        /// Start extrude style. Each read wraps the native pointer in a new BELMEVANExtrudeStyle
        /// built with a zero byte flag, and the result is null when the effect or its style is
        /// missing.
        /// </summary>
        public unsafe BELMEVANExtrudeStyle StartExtrudeStyle
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pExtrudeStyle = Module1.aflf((NativeCore.GSAniEffectExtrudeStyleChange*)pEffect);
                    if (pExtrudeStyle != null)
                    {
                        BELMEVANExtrudeStyle extrudestyle = new BELMEVANExtrudeStyle(pExtrudeStyle, (byte)0);
                        GC.KeepAlive(this);
                        return extrudestyle;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            // A null value clears the native start extrude style; any other value passes its
            // handle.
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    if (value == null)
                    {
                        Module1.afle((NativeCore.GSAniEffectExtrudeStyleChange*)pEffect, null);
                    }
                    else
                    {
                        Module1.afle((NativeCore.GSAniEffectExtrudeStyleChange*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Mirrors StartExtrudeStyle for the end extrude style, through afld and aflc.
        /// </summary>
        public unsafe BELMEVANExtrudeStyle EndExtrudeStyle
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pExtrudeStyle = Module1.afld((NativeCore.GSAniEffectExtrudeStyleChange*)pEffect);
                    if (pExtrudeStyle != null)
                    {
                        BELMEVANExtrudeStyle extrudestyle = new BELMEVANExtrudeStyle(pExtrudeStyle, (byte)0);
                        GC.KeepAlive(this);
                        return extrudestyle;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    if (value == null)
                    {
                        Module1.aflc((NativeCore.GSAniEffectExtrudeStyleChange*)pEffect, null);
                    }
                    else
                    {
                        Module1.aflc((NativeCore.GSAniEffectExtrudeStyleChange*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectExtrudeStyleChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.ExtrudeStyleChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectExtrudeStyleChange(BELMEVANAniEffectExtrudeStyleChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectExtrudeStyleChange(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectExtrudeStyleChange(this);
        }
    }

    public partial class BELMEVANAniEffectLabelChange : BELMEVANAniEffect
    {
        /// <summary>
        /// Label carried by the label-change effect. Each read wraps the native label in a new
        /// BELMEVANLabel with a zero flag and returns null when the label is absent. A null write
        /// passes a null label pointer.
        /// </summary>
        public unsafe BELMEVANLabel Label
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pAniLabel = Module1.afla((NativeCore.GSAniEffectLabelChange*)pEffect);
                    if (pAniLabel != null)
                    {
                        BELMEVANLabel label = new BELMEVANLabel(pAniLabel, (byte)0);
                        GC.KeepAlive(this);
                        return label;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    if (value == null)
                    {
                        Module1.afkz((NativeCore.GSAniEffectLabelChange*)pEffect, null);
                    }
                    else
                    {
                        Module1.afkz((NativeCore.GSAniEffectLabelChange*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectLabelChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.LabelChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectLabelChange(BELMEVANAniEffectLabelChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectLabelChange(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectLabelChange(this);
        }
    }

    public partial class BELMEVANAniEffectRoute : BELMEVANAniEffect
    {
        /// <summary>
        /// Route followed by the route effect. It has the same read and write shape as Label, with
        /// afkx to read, afkw to write, and a new BELMEVANRoute on each read.
        /// </summary>
        public unsafe BELMEVANRoute Route
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pAniRoute = Module1.afkx((NativeCore.GSAniEffectRoute*)pEffect);
                    if (pAniRoute != null)
                    {
                        BELMEVANRoute route = new BELMEVANRoute(pAniRoute, (byte)0);
                        GC.KeepAlive(this);
                        return route;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    if (value == null)
                    {
                        Module1.afkw((NativeCore.GSAniEffectRoute*)pEffect, null);
                    }
                    else
                    {
                        Module1.afkw((NativeCore.GSAniEffectRoute*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectRoute()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.Route), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectRoute(BELMEVANAniEffectRoute effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectRoute(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectRoute(this);
        }
    }

    public partial class BELMEVANAniEffectValueChange : BELMEVANAniEffect
    {
        /// <summary>
        /// Start of the numeric range. The six classes derived from BELMEVANAniEffectValueChange
        /// below inherit it, reaching their native effect through the same cast. It reads 0 when no
        /// native effect is held, because the float literal widens to the double 0.0.
        /// </summary>
        public unsafe double StartValue
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Double startValue = Module1.afku((NativeCore.GSAniEffectValueChange*)pEffect);
                    GC.KeepAlive(this);
                    return startValue;
                }
                GC.KeepAlive(this);
                return 0.0f;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afkt((NativeCore.GSAniEffectValueChange*)pEffect, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// End of the numeric range. It reads 1.0 without a native effect, so an empty wrapper
        /// reports the range 0 to 1, and writes are dropped in that case. Neither setter compares
        /// the start with the end.
        /// </summary>
        public unsafe double EndValue
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Double endValue = Module1.afks((NativeCore.GSAniEffectValueChange*)pEffect);
                    GC.KeepAlive(this);
                    return endValue;
                }
                GC.KeepAlive(this);
                return 1.0f;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afkr((NativeCore.GSAniEffectValueChange*)pEffect, value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectValueChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.ValueChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectValueChange(BELMEVANAniEffectValueChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        /// <summary>
        /// Also the base constructor of the six derived value-change classes, so their cloning and
        /// ownership are decided here through their base(pEffect, bClone) calls.
        /// </summary>
        internal unsafe BELMEVANAniEffectValueChange(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectValueChange(this);
        }
    }

    public partial class BELMEVANAniEffectLineGrow : BELMEVANAniEffectValueChange
    {
        /// <summary>
        /// Feature moved by the line-grow effect. Each read wraps the native feature in a new
        /// BELMEVANFeature with a zero flag, and a null write clears it.
        /// </summary>
        public unsafe BELMEVANFeature ActorFeature
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    var pFeature = Module1.afkp((NativeCore.GSAniEffectLineGrow*)pEffect);
                    if (pFeature != null)
                    {
                        BELMEVANFeature feature = new BELMEVANFeature(pFeature, (byte)0);
                        GC.KeepAlive(this);
                        return feature;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    if (value == null)
                    {
                        Module1.afko((NativeCore.GSAniEffectLineGrow*)pEffect, null);
                    }
                    else
                    {
                        Module1.afko((NativeCore.GSAniEffectLineGrow*)m_pEffect, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Grow-by-length flag as a byte. Unlike most flags here, it reads true when there is no
        /// native effect.
        /// </summary>
        public unsafe bool GrowByLen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    bool growByLen = Module1.afkl((NativeCore.GSAniEffectLineGrow*)pEffect) != 0;
                    GC.KeepAlive(this);
                    return growByLen;
                }
                GC.KeepAlive(this);
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afkk((NativeCore.GSAniEffectLineGrow*)pEffect, (byte)(value ? 1 : 0));
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Actor-direction flag as a byte. It also reads true without a native effect, and writes
        /// are dropped then.
        /// </summary>
        public unsafe bool ActorDirAlongLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    bool alongLine = Module1.afkj((NativeCore.GSAniEffectLineGrow*)pEffect) != 0;
                    GC.KeepAlive(this);
                    return alongLine;
                }
                GC.KeepAlive(this);
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afki((NativeCore.GSAniEffectLineGrow*)pEffect, (byte)(value ? 1 : 0));
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectLineGrow()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.LineGrow), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectLineGrow(BELMEVANAniEffectLineGrow effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        /// <summary>
        /// Forwards to the ValueChange constructor, which clones when bClone is true and sets
        /// ownership; the public default constructor then sets ownership to true.
        /// </summary>
        internal unsafe BELMEVANAniEffectLineGrow(NativeCore.GSAniEffect* pEffect, bool bClone)
            : base(pEffect, bClone)
        {
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectLineGrow(this);
        }
    }

    public partial class BELMEVANAniEffectClipGrow : BELMEVANAniEffectValueChange
    {
        /// <summary>
        /// Clip angle of the clip-grow effect, read as a double; it reads 0 without a native
        /// effect.
        /// </summary>
        public unsafe double ClipAngle
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Double angle = Module1.afkg((NativeCore.GSAniEffectClipGrow*)pEffect);
                    GC.KeepAlive(this);
                    return angle;
                }
                GC.KeepAlive(this);
                return 0;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    // The setter narrows the double to float before the native call, so a value
                    // such as 0.1 is passed as the nearest float rather than the exact double.
                    Module1.afkf((NativeCore.GSAniEffectClipGrow*)pEffect, (float)value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectClipGrow()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.ClipGrow), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectClipGrow(BELMEVANAniEffectClipGrow effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectClipGrow(NativeCore.GSAniEffect* pEffect, bool bClone)
            : base(pEffect, bClone)
        {
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectClipGrow(this);
        }

    }

    public partial class BELMEVANAniEffectOpaqueChange : BELMEVANAniEffectValueChange
    {
        /// <summary>
        /// Create-then-own constructor for a native OpaqueChange effect. Its range comes from the
        /// inherited StartValue and EndValue.
        /// </summary>
        public unsafe BELMEVANAniEffectOpaqueChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.OpaqueChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectOpaqueChange(BELMEVANAniEffectOpaqueChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectOpaqueChange(NativeCore.GSAniEffect* pEffect, bool bClone)
            : base(pEffect, bClone)
        {
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectOpaqueChange(this);
        }
    }

    public partial class BELMEVANAniEffectTerrainExtrude : BELMEVANAniEffectValueChange
    {
        /// <summary>
        /// Create-then-own constructor for a native TerrainExtrude effect, which also uses the
        /// inherited value range.
        /// </summary>
        public unsafe BELMEVANAniEffectTerrainExtrude()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.TerrainExtrude), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectTerrainExtrude(BELMEVANAniEffectTerrainExtrude effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectTerrainExtrude(NativeCore.GSAniEffect* pEffect, bool bClone)
            : base(pEffect, bClone)
        {
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectTerrainExtrude(this);
        }
    }

    public partial class BELMEVANAniEffectCameraStateChange : BELMEVANAniEffect
    {
        /// <summary>
        /// Each read creates a new BELMEVANCameraState and passes its handle to afkb together with
        /// the effect's native start state from afka, so the caller always gets a fresh object.
        /// </summary>
        public unsafe BELMEVANCameraState StartState
        {
            get
            {
                BELMEVANCameraState state = new BELMEVANCameraState();
                Module1.afkb(state.gscHandle, Module1.afka((NativeCore.GSAniEffectCameraStateChange*)m_pEffect));
                GC.KeepAlive(this);
                return state;
            }
            set
            {
                // The value's handle is passed only when it is non-null, so a camera state without
                // a native object leaves the effect's start state as it was.
                if (value.gscHandle != null)
                {
                    Module1.afjz((NativeCore.GSAniEffectCameraStateChange*)m_pEffect, value.gscHandle);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Mirrors StartState for the end state, read through afjy and written through afjx.
        /// </summary>
        public unsafe BELMEVANCameraState EndState
        {
            get
            {
                BELMEVANCameraState state = new BELMEVANCameraState();
                Module1.afkb(state.gscHandle, Module1.afjy((NativeCore.GSAniEffectCameraStateChange*)m_pEffect));
                GC.KeepAlive(this);
                return state;
            }
            set
            {
                if (value.gscHandle != null)
                {
                    Module1.afjx((NativeCore.GSAniEffectCameraStateChange*)m_pEffect, value.gscHandle);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Zoom-out time as a float. It reads 0, and writes are dropped, without a native effect.
        /// </summary>
        public unsafe float ZoomOutTime
        {
            get
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    float f = Module1.afjw((NativeCore.GSAniEffectCameraStateChange*)pEffect);
                    GC.KeepAlive(this);
                    return f;
                }
                GC.KeepAlive(this);
                return 0f;
            }
            set
            {
                var pEffect = m_pEffect;
                if (pEffect != null)
                {
                    Module1.afjv((NativeCore.GSAniEffectCameraStateChange*)pEffect, value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniEffectCameraStateChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.CameraStateChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectCameraStateChange(BELMEVANAniEffectCameraStateChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectCameraStateChange(NativeCore.GSAniEffect* pEffect, bool bClone)
        {
            m_pEffect = bClone ? Module1.AniEffect_Clone(pEffect) : pEffect;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectCameraStateChange(this);
        }
    }

    public partial class BELMEVANAniEffectPlay : BELMEVANAniEffectValueChange
    {
        /// <summary>
        /// Create-then-own constructor for a native Play effect, which also takes the inherited
        /// value range.
        /// </summary>
        public unsafe BELMEVANAniEffectPlay()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.Play), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectPlay(BELMEVANAniEffectPlay effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectPlay(NativeCore.GSAniEffect* pEffect, bool bClone)
            : base(pEffect, bClone)
        {
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectPlay(this);
        }
    }

    public partial class BELMEVANAniEffectAudioVolumeChange : BELMEVANAniEffectValueChange
    {
        /// <summary>
        /// Create-then-own constructor for a native AudioVolumeChange effect, whose start and end
        /// come from the inherited value range.
        /// </summary>
        public unsafe BELMEVANAniEffectAudioVolumeChange()
            : this(Module1.AniEffect_Create(NativeCore.GSAniEffect.GSEAniEffectType.AudioVolumeChange), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniEffectAudioVolumeChange(BELMEVANAniEffectAudioVolumeChange effect)
            : this(effect == null ? null : effect.m_pEffect, true)
        {
        }

        internal unsafe BELMEVANAniEffectAudioVolumeChange(NativeCore.GSAniEffect* pEffect, bool bClone)
            : base(pEffect, bClone)
        {
        }

        public override BELMEVANAniEffect Clone()
        {
            return new BELMEVANAniEffectAudioVolumeChange(this);
        }
    }

    public abstract partial class BELMEVANAniObject : IDisposable
    {
        /// <summary>
        /// Native animated object this wrapper fronts. Subclasses cast it to their own native type,
        /// so it must hold an object of that kind, as CreateInstance ensures.
        /// </summary>
        private protected unsafe NativeCore.GSAniObject* m_pAniObject;
        /// <summary>
        /// True when this wrapper deletes m_pAniObject on release; it is set by the same
        /// create-then-own and clone rules as for effects.
        /// </summary>
        private protected bool m_bDisposable;

        internal unsafe NativeCore.GSAniObject* gscHandle
        {
            get
            {
                return m_pAniObject;
            }
            set
            {
                m_pAniObject = value;
                // Unlike the effect wrapper, assigning a handle also clears m_bDisposable, so the
                // assigned pointer is treated as borrowed and ReleaseNative will only forget it.
                m_bDisposable = false;
            }
        }

        /// <summary>
        /// Borrowing factory: the wrapper does not take ownership of pAniObject, and the result is
        /// null for a null pointer or for a type outside the switch.
        /// </summary>
        internal unsafe static BELMEVANAniObject CreateManagedInstance(NativeCore.GSAniObject* pAniObject)
        {
            return BELMEVANAniObject.CreateInstance(pAniObject, false);
        }

        /// <summary>
        /// Wraps a native object in the managed class of its engine kind; with bClone the wrapper
        /// owns a native copy. Null for a null pointer or an unknown kind.
        /// </summary>
        internal unsafe static BELMEVANAniObject CreateInstance(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            if (pAniObject == null)
            {
                return null;
            }
            // The native type tag selects the wrapper class; for example, Camera yields
            // BELMEVANAniCamera. A new native object type needs a case here, or wrapping returns
            // null.
            switch (Module1.AniObject_GetType(pAniObject))
            {
                case NativeCore.GSAniObject.GSEAniObjectType.Layer:
                    return new BELMEVANAniLayer(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.Feature:
                    return new BELMEVANAniFeature(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.Terrain:
                    return new BELMEVANAniTerrain(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.Scene:
                    return new BELMEVANAniScene(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.Camera:
                    return new BELMEVANAniCamera(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.Sun:
                    return new BELMEVANAniSun(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.Audio:
                    return new BELMEVANAniAudio(pAniObject, bClone);
                case NativeCore.GSAniObject.GSEAniObjectType.ObjGroup:
                    // Object groups take a different route. When bClone is true the clone is made
                    // here, and the resulting pointer, cast to the group type, goes to a
                    // constructor that has no bClone argument.
                    return new BELMEVANAniObjGroup((NativeCore.GSAniObjGroup*)(bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Subclasses return a new wrapper from their copy constructor, so the result owns the
        /// pointer AniObject_Clone returns.
        /// </summary>
        public abstract BELMEVANAniObject Clone();

        protected unsafe BELMEVANAniObject()
        {
            this.m_pAniObject = null;
            this.m_bDisposable = false;
        }

        private void DisposeManaged()
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Deletes the native object if this wrapper owns it, then clears the handle.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // Deletes only owned objects. The pointer is nulled either way, so a repeated Dispose
            // deletes nothing.
            if (m_bDisposable && m_pAniObject != null)
            {
                Module1.delete(m_pAniObject);
            }
            m_pAniObject = null;
        }

        /// <summary>
        /// Passes the argument's native object first and this wrapper's second to afqn. Nothing is
        /// called when either wrapper or pointer is null, and neither ownership flag changes.
        /// </summary>
        public unsafe void Copy(BELMEVANAniObject aniobject)
        {
            var pTarget = m_pAniObject;
            if (pTarget != null)
            {
                if (aniobject != null)
                {
                    var pSource = aniobject.m_pAniObject;
                    if (pSource != null)
                    {
                        Module1.afqn(pSource, pTarget);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches do the same thing: delete the native object when it is owned, then clear
        /// the pointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        /// <summary>
        /// Releases now and suppresses finalization. Afterwards, checked properties return their
        /// defaults.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANAniLayer : BELMEVANAniObject
    {
        /// <summary>
        /// Layer the animated layer object refers to, wrapped by
        /// BELMEVANLayer.CreateManagedInstance on each read. It is null when the object or the
        /// layer is missing, and a null write passes a null layer pointer.
        /// </summary>
        public unsafe BELMEVANLayer Layer
        {
            get
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    var pLayer = Module1.afql((NativeCore.GSAniLayer*)pAniObject);
                    if (pLayer != null)
                    {
                        BELMEVANLayer layer = BELMEVANLayer.CreateManagedInstance(pLayer);
                        GC.KeepAlive(this);
                        return layer;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    if (value == null)
                    {
                        Module1.afqk((NativeCore.GSAniLayer*)pAniObject, null);
                    }
                    else
                    {
                        Module1.afqk((NativeCore.GSAniLayer*)m_pAniObject, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Creates a native Layer object and then owns it, the same create-then-own pattern the
        /// effect constructors use; the other object constructors below repeat it.
        /// </summary>
        public unsafe BELMEVANAniLayer()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Layer), false)
        {
            m_bDisposable = true;
        }

        /// <summary>
        /// Copy constructor: the new wrapper owns the clone made by AniObject_Clone.
        /// </summary>
        public unsafe BELMEVANAniLayer(BELMEVANAniLayer aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        /// <summary>
        /// With bClone true it stores and owns a native clone; with false it stores the given
        /// pointer without owning it.
        /// </summary>
        internal unsafe BELMEVANAniLayer(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniLayer(this);
        }
    }

    public partial class BELMEVANAniFeature : BELMEVANAniObject
    {
        /// <summary>
        /// Feature the animated object refers to. Each read wraps it in a new BELMEVANFeature with
        /// a zero flag, and a null write clears it.
        /// </summary>
        public unsafe BELMEVANFeature Feature
        {
            get
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    var pFeature = Module1.afqi((NativeCore.GSAniFeature*)pAniObject);
                    if (pFeature != null)
                    {
                        BELMEVANFeature feature = new BELMEVANFeature(pFeature, (byte)0);
                        GC.KeepAlive(this);
                        return  feature;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    if (value == null)
                    {
                        Module1.afqh((NativeCore.GSAniFeature*)pAniObject, null);
                    }
                    else
                    {
                        Module1.afqh((NativeCore.GSAniFeature*)m_pAniObject, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniFeature()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Feature), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniFeature(BELMEVANAniFeature aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        internal unsafe BELMEVANAniFeature(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniFeature(this);
        }
    }

    public partial class BELMEVANAniTerrain : BELMEVANAniObject
    {
        /// <summary>
        /// Terrain the animated object refers to, or null when either side is missing; a null write
        /// passes a null terrain pointer.
        /// </summary>
        public unsafe BELMEVANTerrain Terrain
        {
            get
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    var pTerrain = Module1.afqf((NativeCore.GSAniTerrain*)pAniObject);
                    if (pTerrain != null)
                    {
                        // The byte 0 selects BELMEVANTerrain's borrowing constructor, so the
                        // returned terrain is not disposable. Calling its Dispose throws
                        // InvalidOperationException, and its finalizer only clears the pointer.
                        BELMEVANTerrain terrain = new BELMEVANTerrain(pTerrain, (byte)0);
                        GC.KeepAlive(this);
                        return  terrain;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    if (value == null)
                    {
                        Module1.afqe((NativeCore.GSAniTerrain*)pAniObject, null);
                    }
                    else
                    {
                        Module1.afqe((NativeCore.GSAniTerrain*)m_pAniObject, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe BELMEVANAniTerrain()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Terrain), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniTerrain(BELMEVANAniTerrain aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        internal unsafe BELMEVANAniTerrain(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniTerrain(this);
        }
    }

    public partial class BELMEVANAniScene : BELMEVANAniObject
    {
        /// <summary>
        /// Write-only. The managed enum is cast to the native SceneElement by numeric value, so
        /// members of the two enums must carry matching numbers. Writes are dropped when no native
        /// object is held.
        /// </summary>
        public unsafe EnumSceneELement Element
        {
            set
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    // The cast keeps the number unchanged; a managed value with no native
                    // counterpart is passed through as it is.
                    Module1.afqc((NativeCore.GSAniScene*)pAniObject, (NativeCore.GSAniScene.SceneElement)value);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe BELMEVANAniScene()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Scene), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniScene(BELMEVANAniScene aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        internal unsafe BELMEVANAniScene(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniScene(this);
        }
    }

    public partial class BELMEVANAniCamera : BELMEVANAniObject
    {
        /// <summary>
        /// Create-then-own constructor for a native Camera object.
        /// </summary>
        public unsafe BELMEVANAniCamera()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Camera), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniCamera(BELMEVANAniCamera aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        internal unsafe BELMEVANAniCamera(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniCamera(this);
        }
    }

    public partial class BELMEVANAniSun : BELMEVANAniObject
    {
        /// <summary>
        /// Create-then-own constructor for a native Sun object.
        /// </summary>
        public unsafe BELMEVANAniSun()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Sun), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniSun(BELMEVANAniSun aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        internal unsafe BELMEVANAniSun(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniSun(this);
        }
    }

    public partial class BELMEVANAniAudio : BELMEVANAniObject
    {
        /// <summary>
        /// Read-only audio path, converted from the native string on each read; it is the empty
        /// string when no native object is held.
        /// </summary>
        public unsafe String AudioPath
        {
            get
            {
                var pAniObject = m_pAniObject;
                if (pAniObject != null)
                {
                    var s = Data.BELMEVANConverter.ToString(Module1.afpy((NativeCore.GSAniAudio*)pAniObject));
                    GC.KeepAlive(this);
                    return s;
                }
                GC.KeepAlive(this);
                return "";
            }
        }

        public unsafe BELMEVANAniAudio()
            : this(Module1.AniObject_Create(NativeCore.GSAniObject.GSEAniObjectType.Audio), false)
        {
            m_bDisposable = true;
        }

        public unsafe BELMEVANAniAudio(BELMEVANAniAudio aniObject)
            : this(aniObject == null ? null : aniObject.m_pAniObject, true)
        {
        }

        internal unsafe BELMEVANAniAudio(NativeCore.GSAniObject* pAniObject, bool bClone)
        {
            m_pAniObject = bClone ? Module1.AniObject_Clone(pAniObject) : pAniObject;
            m_bDisposable = bClone;
        }

        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniAudio(this);
        }
    }
}
