/*
 * Wraps native particle effectors in managed objects. An abstract base keeps a raw native pointer
 * and a flag saying whether this wrapper owns it, and eight derived classes each allocate, clone
 * or borrow one native effector kind and add that kind's settings. Most accessors read the
 * pointer, skip the native call when it is null, and end with GC.KeepAlive so the wrapper stays
 * reachable through the call. CreateInstance turns a native pointer into the matching derived
 * wrapper by asking the native side for its type tag. Dispose releases the native object only when
 * the wrapper owns it, then clears the pointer, after which getters fall back to their defaults.
 */
using System;


using System.Text;

using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;



namespace ZalveTia.Data

{
    public abstract partial class BELMEVANParticleEffector : IDisposable

    {

        #region Private Methods



        /// <summary>
        /// Runs the same release path as Dispose, so the ownership rule of __DisposeGSObject
        /// applies here too: a borrowed pointer is cleared but never destroyed.
        /// </summary>
        private void __CPPGSDestruct()

        {

            __DisposeGSObject();

        }



        /// <summary>
        /// Releases the native effector only when this wrapper owns it. A borrowed pointer is left
        /// for its owner. In both cases the pointer is cleared, so a second call finds null and
        /// does nothing, and from then on every base getter returns its fallback value.
        /// </summary>
        private unsafe void __DisposeGSObject()

        {

            if (m_bDisposable == true)

            {

                // The field is copied into a local so the null test and the native calls all use
                // one pointer value.
                NativeCore.GSParticleEffector* pOld = m_pParticleEffector;

                if (null != pOld)

                {

                    // The native object is torn down before its memory block is freed. Freeing the
                    // block first would leave DestroyParticleEffector working on released memory.
                    NativeMethods.DestroyParticleEffector(pOld);

                    NativeMethods.delete(pOld, 64);

                }

            }

            m_pParticleEffector = null;

        }



        #endregion



        /// <summary>

        /// 影响器名称，不存在时为空.

        /// @return string

        /// </summary>

        public unsafe string Name

        {

            // Returns an empty string when the wrapper has no native object. That happens after
            // Dispose, or for a default-constructed wrapper whose native allocation came back
            // null.
            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null == pEffector)

                {

                    // KeepAlive runs on both exits so the wrapper stays reachable until its raw
                    // pointer is no longer in use.
                    GC.KeepAlive(this);

                    return "";

                }



                // The native name is converted to a managed string before KeepAlive, so the
                // conversion runs while the wrapper, and with it the pointer, is still reachable.
                string result = BELMEVANConverter.ToString(NativeMethods.GetName(pEffector));

                GC.KeepAlive(this);

                return result;

            }

        }



        /// <summary>

        /// 影响开始时间（粒子生命周期的比例值,0.0f-1.0f，大于0.0小于1.0）

        /// 如果是影响链，则每个子影响器有自己的开始和结束时间

        /// @return float

        /// </summary>

        public unsafe float StartTime

        {

            // Writes are dropped silently when there is no native object, and nothing tells the
            // caller the value was not stored. The 0.0f-1.0f range in the summary is not checked
            // on the managed side; the value goes to native code as given.
            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    NativeMethods.SetStartTime(pEffector, value);

                }

                GC.KeepAlive(this);

            }

            // Returns 0.0f without a native object, which cannot be told apart from a start time
            // really set to 0.0f.
            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetStartTime(pEffector);

                    GC.KeepAlive(this);

                    return result;

                }

                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>

        /// 影响结束时间（粒子生命周期的比例值,0.0f-1.0f，大于0.0小于1.0）

        /// 如果是影响链，则每个子影响器有自己的开始和结束时间

        /// @return float

        /// </summary>

        public unsafe float EndTime

        {

            // Same pattern as StartTime: the value goes to native code unchecked, and a wrapper
            // without a native object ignores it.
            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    NativeMethods.SetEndTime(pEffector, value);

                }

                GC.KeepAlive(this);

            }

            // Falls back to 0.0f when there is no native object, as StartTime does.
            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetEndTime(pEffector);

                    GC.KeepAlive(this);

                    return result;

                }

                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>

        /// 影响开始时间类型，FromBornSeconds-从粒子出生时间开始算，FromDyingSeconds-从粒子消亡时间开始算

        /// 如果是影响链，则每个子影响器有自己的开始和结束时间类型

        /// </summary>

        public unsafe EnumEffectorTimeType StartTimeType

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    // The managed and native time-type enums are converted by a plain cast. Their
                    // members must therefore keep the same underlying values, or a setting would
                    // map to the other kind without any error.
                    NativeMethods.SetStartTimeType(pEffector, (NativeCore.GSParticleEffector.TimeType)value);

                }

                GC.KeepAlive(this);

            }

            // FromBornSeconds is the fallback without a native object. A disposed wrapper
            // therefore reports the same value as one really set to FromBornSeconds.
            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    // The native enum value is cast back to the managed enum, relying on the same
                    // matching underlying values as the setter.
                    EnumEffectorTimeType result =

                        (EnumEffectorTimeType) NativeMethods.GetStartTimeType(pEffector);

                    GC.KeepAlive(this);

                    return result;

                }

                GC.KeepAlive(this);

                return EnumEffectorTimeType.FromBornSeconds;

            }

        }



        /// <summary>

        /// 影响结束时间类型，FromBornSeconds-从粒子出生时间开始算，FromDyingSeconds-从粒子消亡时间开始算

        /// 如果是影响链，则每个子影响器有自己的开始和结束时间类型

        /// </summary>

        public unsafe EnumEffectorTimeType EndTimeType

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    // Same enum cast as StartTimeType. The value is stored only when a native
                    // object exists.
                    NativeMethods.SetEndTimeType(pEffector, (NativeCore.GSParticleEffector.TimeType)value);

                }

                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    // Reads the native end-time type and casts it back. Without a native object
                    // the getter reports FromBornSeconds instead.
                    EnumEffectorTimeType result =

                        (EnumEffectorTimeType) NativeMethods.GetEndTimeType(pEffector);

                    GC.KeepAlive(this);

                    return result;

                }

                GC.KeepAlive(this);

                return EnumEffectorTimeType.FromBornSeconds;

            }

        }



        #region 拷贝对象



        /// <summary>

        /// 粒子系统影响器拷贝

        /// </summary>

        public unsafe void Copy(BELMEVANParticleEffector particleEffector)

        {

            NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

            // Nothing happens when this wrapper has no native object, when the argument is null,
            // or when the argument has no native object. None of these cases raises an error.
            if (null != pEffector && null != particleEffector)

            {

                NativeCore.GSParticleEffector* pOtherEffector = particleEffector.m_pParticleEffector;

                if (null != pOtherEffector)

                {

                    // The argument's native pointer is passed first and this wrapper's pointer
                    // second. No managed field changes here: each wrapper keeps its own pointer
                    // and ownership flag.
                    NativeMethods.CopyParticleEffector(pOtherEffector, pEffector);

                }

            }



            GC.KeepAlive(this);

        }

        #endregion



        /// <summary>

        /// 克隆一个一样的对象

        /// </summary>

        public abstract BELMEVANParticleEffector Clone();



        #region 内部成员

        /// <summary>
        /// Raw pointer access for other code in the assembly. Setting it swaps the pointer without
        /// freeing the old one or touching m_bDisposable, so the caller must keep the new pointer
        /// consistent with the ownership flag.
        /// </summary>
        internal unsafe NativeCore.GSParticleEffector* gscHandle

        {

            get

            {

                return m_pParticleEffector;

            }

            set

            {

                m_pParticleEffector = value;

            }

        }



        /// <summary>
        /// Builds a borrowing wrapper (bCloned false). Disposing it only clears the pointer, so the
        /// native effector stays with its existing owner and must outlive this wrapper.
        /// </summary>
        internal static unsafe BELMEVANParticleEffector CreateManagedInstance(NativeCore.GSParticleEffector* pGSParticleEffector)

        {

            return CreateInstance(pGSParticleEffector, false);

        }




        /// <summary>
        /// Wraps a native effector in the managed class of its engine kind. With bCloned the
        /// wrapper owns a native clone; otherwise it borrows the pointer. Null or an unknown kind
        /// gives null.
        /// </summary>
        internal static unsafe BELMEVANParticleEffector CreateInstance(NativeCore.GSParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            // The native type tag decides which derived pointer cast is valid. A new effector kind
            // needs its own case here, or CreateInstance falls through to the default branch for
            // it.
            switch (NativeMethods.GetEffectorType(pEffector))

            {

                case NativeCore.GSParticleEffector.EffectorType.GSColorParticleEffector:

                    // For example, a GSColorParticleEffector tag casts the base pointer to the
                    // colour type and passes bCloned on. The new wrapper then either clones and
                    // owns, or borrows.
                    return new BELMEVANColorParticleEffector((NativeCore.GSColorParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSScaleParticleEffector:

                    return new BELMEVANScaleParticleEffector((NativeCore.GSScaleParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSIncreseSizeParticleEffector:

                    return new BELMEVANIncreaseSizeParticleEffector((NativeCore.GSIncreseSizeParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSRotParticleEffector:

                    return new BELMEVANRotParticleEffector((NativeCore.GSRotParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSMoveParticleEffector:

                    return new BELMEVANMoveParticleEffector((NativeCore.GSMoveParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSCentripParticleEffector:

                    return new BELMEVANCentripParticleEffector((NativeCore.GSCentripParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSPathParticleEffector:

                    return new BELMEVANPathParticleEffector((NativeCore.GSPathParticleEffector*)pEffector, bCloned);

                case NativeCore.GSParticleEffector.EffectorType.GSDeflectorPlaneParticleEffector:

                    return new BELMEVANDeflectorPlaneParticleEffector((NativeCore.GSDeflectorPlaneParticleEffector*)pEffector, bCloned);

                default:

                    return null;

            }

        }



        [HandleProcessCorruptedStateExceptions]

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)

        {

            // Both values of disposing reach the same release call, so managed and unmanaged
            // cleanup are not separated here. The early return only keeps the release from running
            // twice in one call.
            if (disposing)

            {

                __DisposeGSObject();

                return;

            }



            __DisposeGSObject();

        }



        #endregion



        #region IDisposable 成员

        /// <summary>

        /// 回收对象，释放非托管资源（内存）.

        /// </summary>

        public void Dispose()

        {

            // Dispose(true) releases an owned native object and SuppressFinalize removes the
            // wrapper from finalization. A repeat call is harmless because the pointer is already
            // null.
            Dispose(true);

            GC.SuppressFinalize(this);

            GC.KeepAlive(this);

        }



        #endregion

        #region C++构造函数

        /// <summary>
        /// Starts empty and non-owning. Each derived constructor then fills in the pointer and the
        /// flag; until it does, a Dispose call only clears a null pointer.
        /// </summary>
        protected unsafe BELMEVANParticleEffector()

        {

            m_pParticleEffector = null;

            m_bDisposable = false;

        }



        #endregion



        #region 成员变量

        /// <summary>
        /// Null means there is no native object: it was never created, it was disposed, or
        /// construction failed. Derived classes cast this base pointer to their own native type
        /// before calling kind-specific functions.
        /// </summary>
        private protected unsafe NativeCore.GSParticleEffector* m_pParticleEffector;



        /// <summary>
        /// True only when this wrapper allocated or cloned the native object itself. False for
        /// pointers borrowed through CreateInstance with bCloned false.
        /// </summary>
        private protected bool m_bDisposable;

        #endregion

    }



    /// <summary>

    /// 颜色粒子影响器，可以设置随着粒子存活时间颜色（包括透明通道）变化

    /// </summary>

    public class BELMEVANColorParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Clones the other wrapper's native effector, so the two wrappers own separate objects. A
        /// null argument throws inside the try block and is rethrown after the cleanup below.
        /// </summary>
        public unsafe BELMEVANColorParticleEffector(BELMEVANColorParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                // m_bDisposable is set only after the clone call returns. If cloning throws, the
                // finally block sees a non-owning wrapper and Dispose merely clears the pointer.
                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    // Tears down a half-built wrapper. The original exception still propagates
                    // because there is no catch.
                    base.Dispose(true);

                }

            }

        }



        public unsafe BELMEVANColorParticleEffector()

        {

            bool bOk = false;

            try

            {

                NativeCore.GSColorParticleEffector* pBlock = (NativeCore.GSColorParticleEffector*)NativeMethods.@new(80);

                bool bConstructed = false;

                NativeCore.GSColorParticleEffector* pParticleEffector;

                try

                {

                    // If @new returns a null block, construction is skipped and the wrapper keeps
                    // a null pointer, which accessors treat as having no object even though
                    // m_bDisposable is set to true.
                    pParticleEffector = null != pBlock ? NativeMethods.ConstructColorParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    // bConstructed stays false only if the native constructor throws. In that case
                    // the raw block, which no field holds yet, is freed here with the same size
                    // that was passed to @new.
                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 80);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// With bCloned true, the native object is cloned and owned by this wrapper. With bCloned
        /// false, the given pointer is stored as is and left to its existing owner on Dispose.
        /// </summary>
        internal unsafe BELMEVANColorParticleEffector(NativeCore.GSColorParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion



        #region Public Methods



        /// <summary>
        /// Passes the red, green, blue and alpha components straight to the native colour effector.
        /// Nothing on the managed side checks or scales these values.
        /// </summary>
        public unsafe void SetColorChanged(float r, float g, float b, float a)

        {

            NativeMethods.SetColorChanged((NativeCore.GSColorParticleEffector*)m_pParticleEffector, r, g, b, a);

            

            GC.KeepAlive(this);

        }

        

        #endregion





        /// <summary>
        /// A wrapper without a native object cannot be cloned and throws ObjectDisposedException
        /// with a localized message. Otherwise the copy constructor clones the native effector, and
        /// the new wrapper owns its copy whether or not this one owns its own.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANColorParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANColorParticleEffector(this));

        }

    }



    /// <summary>

    /// 缩放粒子影响器，可以设置随着粒子存活时间产生缩放效果

    /// </summary>

    public class BELMEVANScaleParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Same clone-and-own pattern as the colour effector. The copy gets its own native object,
        /// so disposing one wrapper leaves the other usable.
        /// </summary>
        public unsafe BELMEVANScaleParticleEffector(BELMEVANScaleParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        public unsafe BELMEVANScaleParticleEffector()

        {

            bool bOk = false;

            try

            {

                // The size given to @new is given again to delete on the failure path below, so a
                // block is always freed with the size it was allocated with.
                NativeCore.GSScaleParticleEffector* pBlock = (NativeCore.GSScaleParticleEffector*)NativeMethods.@new(80);

                bool bConstructed = false;

                NativeCore.GSScaleParticleEffector* pParticleEffector;

                try

                {

                    // A null block leaves both the local and the field null, so the accessors of
                    // this wrapper do nothing.
                    pParticleEffector = null != pBlock ? NativeMethods.ConstructScaleParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 80);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// As with CreateInstance, the flag picks between an owned clone and a borrowed pointer. A
        /// borrowed wrapper must not be used after the native owner frees the effector.
        /// </summary>
        internal unsafe BELMEVANScaleParticleEffector(NativeCore.GSScaleParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion



        #region Public Methods



        /// <summary>
        /// Write-only: there is no getter, so the scale cannot be read back through this wrapper. X
        /// and Y are cast to float before reaching native code.
        /// </summary>
        public unsafe BELMEVANPoint2d Scale

        {

            set

            {

                if (null != m_pParticleEffector)

                {

                    NativeMethods.SetScale((NativeCore.GSScaleParticleEffector*)m_pParticleEffector, (float)value.X, (float)value.Y);

                }

                GC.KeepAlive(this);

            }

        }



        /// <summary>
        /// Float form of the Scale setter. For example, SetScale(2f, 0.5f) passes 2 and 0.5
        /// unchanged. Both forms do nothing when there is no native object.
        /// </summary>
        public unsafe void SetScale(float x, float y)

        {

            NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

            if (pEffector != null)

            {

                NativeMethods.SetScale((NativeCore.GSScaleParticleEffector*)pEffector, x, y);

            }

            GC.KeepAlive(this);

        }



        #endregion



        /// <summary>
        /// Throws ObjectDisposedException when there is no native object. Otherwise it returns an
        /// owning copy built by the copy constructor.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANScaleParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANScaleParticleEffector(this));

        }

    }



    /// <summary>

    /// 增大大小粒子影响器，可以设置随着粒子存活时间增加粒子大小

    /// </summary>

    public class BELMEVANIncreaseSizeParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Clone of another increase-size wrapper. If cloning throws, bOk stays false and the
        /// half-built wrapper is released before the exception continues.
        /// </summary>
        public unsafe BELMEVANIncreaseSizeParticleEffector(BELMEVANIncreaseSizeParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        public unsafe BELMEVANIncreaseSizeParticleEffector()

        {

            bool bOk = false;

            try

            {

                // This kind passes its own block size to @new, and the failure-path delete below
                // repeats that number.
                NativeCore.GSIncreseSizeParticleEffector* pBlock = (NativeCore.GSIncreseSizeParticleEffector*)NativeMethods.@new(72);

                bool bConstructed = false;

                NativeCore.GSIncreseSizeParticleEffector* pParticleEffector;

                try

                {

                    pParticleEffector = null != pBlock ? NativeMethods.ConstructIncreaseSizeParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    // Frees the raw block only when the native constructor threw, because a
                    // successful construction hands the block to m_pParticleEffector.
                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 72);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// bCloned picks between an owned native clone and a borrowed pointer; only the clone is
        /// destroyed when this wrapper is disposed.
        /// </summary>
        internal unsafe BELMEVANIncreaseSizeParticleEffector(NativeCore.GSIncreseSizeParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion



        #region Public Methods



        /// <summary>
        /// Write-only, like Scale: the components are converted to float, and the value is ignored
        /// when there is no native object.
        /// </summary>
        public unsafe BELMEVANPoint2d IncreasePerSecond

        {

            set

            {

                if (null != m_pParticleEffector)

                {

                    NativeMethods.SetIncreasePerSecond((NativeCore.GSIncreseSizeParticleEffector*)m_pParticleEffector, (float)value.X, (float)value.Y);

                }

                GC.KeepAlive(this);

            }

        }



        /// <summary>
        /// Float form of IncreasePerSecond. For example, SetIncreasePerSecond(0.5f, 1.0f) passes
        /// 0.5 and 1.0 unchanged to native code.
        /// </summary>
        public unsafe void SetIncreasePerSecond(float x, float y)

        {

            NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

            if (pEffector != null)

            {

                NativeMethods.SetIncreasePerSecond((NativeCore.GSIncreseSizeParticleEffector*)pEffector, x, y);

            }

            GC.KeepAlive(this);

        }



        #endregion



        /// <summary>
        /// Throws when there is no native object. Otherwise the copy constructor gives the caller
        /// an independent, owning clone.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANIncreaseSizeParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANIncreaseSizeParticleEffector(this));

        }

    }



    /// <summary>

    /// 旋转粒子影响器，可以设置随着粒子存活时间产生旋转效果（粒子本身）

    /// </summary>

    public class BELMEVANRotParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Copy constructor for rotation effectors. The new wrapper owns a native clone, so later
        /// changes to either wrapper's Rotation do not affect the other.
        /// </summary>
        public unsafe BELMEVANRotParticleEffector(BELMEVANRotParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// Allocate, construct and own, as in the other kinds. A failed native constructor frees
        /// the raw block, and a failure after that disposes the wrapper.
        /// </summary>
        public unsafe BELMEVANRotParticleEffector()

        {

            bool bOk = false;

            try

            {

                NativeCore.GSRotParticleEffector* pBlock = (NativeCore.GSRotParticleEffector*)NativeMethods.@new(72);

                bool bConstructed = false;

                NativeCore.GSRotParticleEffector* pParticleEffector;

                try

                {

                    pParticleEffector = null != pBlock ? NativeMethods.ConstructRotParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 72);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// Shared by CreateInstance: bCloned true makes an owned clone, bCloned false borrows the
        /// pointer and leaves its lifetime to the caller.
        /// </summary>
        internal unsafe BELMEVANRotParticleEffector(NativeCore.GSRotParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion



        /// <summary>
        /// Read-write rotation value passed straight to native code. Without a native object, the
        /// setter is ignored and the getter returns 0.0f.
        /// </summary>
        public unsafe float Rotation

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    NativeMethods.SetRotation((NativeCore.GSRotParticleEffector*)pEffector, value);

                }



                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetRotation((NativeCore.GSRotParticleEffector*)pEffector);

                    GC.KeepAlive(this);

                    return result;

                }



                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>
        /// Fails with ObjectDisposedException once disposed. Otherwise it returns a rotation
        /// wrapper that owns its own native clone.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANRotParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANRotParticleEffector(this));

        }

    }



    /// <summary>

    /// Move粒子影响器，可以设置随着粒子存活时间产生运动

    /// </summary>

    public class BELMEVANMoveParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Clones the native move effector, so the copy has its own acceleration and angle values.
        /// </summary>
        public unsafe BELMEVANMoveParticleEffector(BELMEVANMoveParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        public unsafe BELMEVANMoveParticleEffector()

        {

            bool bOk = false;

            try

            {

                // The block size passed to @new here is repeated in the failure-path delete below.
                NativeCore.GSMoveParticleEffector* pBlock = (NativeCore.GSMoveParticleEffector*)NativeMethods.@new(120);

                bool bConstructed = false;

                NativeCore.GSMoveParticleEffector* pParticleEffector;

                try

                {

                    pParticleEffector = null != pBlock ? NativeMethods.ConstructMoveParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 120);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// The flag selects ownership: a cloned pointer is destroyed on Dispose, while a borrowed
        /// one is only cleared.
        /// </summary>
        internal unsafe BELMEVANMoveParticleEffector(NativeCore.GSMoveParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion



        /// <summary>
        /// The native call sets both acceleration ends together.
        /// </summary>
        public unsafe float StartAcceleration

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    // The current end value is read first and passed back unchanged, so only the
                    // start changes. For example, with the end at 2.0, setting 0.5 calls
                    // SetAcceleration(p, 0.5, 2.0).
                    NativeMethods.SetAcceleration((NativeCore.GSMoveParticleEffector*)m_pParticleEffector, value, NativeMethods.GetEndAcceleration((NativeCore.GSMoveParticleEffector*)pEffector));

                }

                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetStartAcceleration((NativeCore.GSMoveParticleEffector*)pEffector);

                    GC.KeepAlive(this);

                    return result;

                }



                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>
        /// Reads and writes the end of the acceleration range. Without a native object the setter
        /// is ignored and the getter gives 0.0f.
        /// </summary>
        public unsafe float EndAcceleration

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    // Mirror of StartAcceleration: the current start value is read back so only
                    // the end changes. For example, with the start at 0.5, a new end of 3.0 calls
                    // SetAcceleration(p, 0.5, 3.0).
                    NativeMethods.SetAcceleration((NativeCore.GSMoveParticleEffector*)m_pParticleEffector, NativeMethods.GetStartAcceleration((NativeCore.GSMoveParticleEffector*)pEffector), value);

                }

                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetEndAcceleration((NativeCore.GSMoveParticleEffector*)pEffector);

                    GC.KeepAlive(this);

                    return result;

                }



                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>
        /// The XZ angle is stored and read back as given. The managed side does not convert units
        /// or check ranges.
        /// </summary>
        public unsafe float AngleXZ

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    NativeMethods.SetAngleXZ((NativeCore.GSMoveParticleEffector*)pEffector, value);

                }

                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetAngleXZ((NativeCore.GSMoveParticleEffector*)pEffector);

                    GC.KeepAlive(this);

                    return result;

                }



                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>
        /// Same pass-through as AngleXZ for the XY angle, with 0.0f returned when there is no
        /// native object.
        /// </summary>
        public unsafe float AngleXY

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    NativeMethods.SetAngleXY((NativeCore.GSMoveParticleEffector*)pEffector, value);

                }

                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetAngleXY((NativeCore.GSMoveParticleEffector*)pEffector);

                    GC.KeepAlive(this);

                    return result;

                }



                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>
        /// Sets both ends in one native call, avoiding the extra read that the StartAcceleration
        /// and EndAcceleration setters make.
        /// </summary>
        public unsafe void SetAcceleration(float fStartVal, float fEndVal)

        {

            NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

            if (pEffector != null)

            {

                NativeMethods.SetAcceleration((NativeCore.GSMoveParticleEffector*)pEffector, fStartVal, fEndVal);

            }

            GC.KeepAlive(this);

        }



        /// <summary>
        /// Hands a single value to a separate native overload. How that value affects the start and
        /// end is decided on the native side.
        /// </summary>
        public unsafe void SetAcceleration(float value)

        {

            NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

            if (pEffector != null)

            {

                NativeMethods.SetAcceleration((NativeCore.GSMoveParticleEffector*)pEffector, value);

            }

            GC.KeepAlive(this);

        }



        /// <summary>
        /// Throws when disposed. Otherwise the copy constructor clones the native move effector,
        /// including its current settings.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANMoveParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANMoveParticleEffector(this));

        }

    }



    /// <summary>

    /// 向心粒子影响器，可以设置随着粒子存活时间产生向心效果

    /// </summary>

    public class BELMEVANCentripParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Clones the native centripetal effector; the new wrapper owns the clone and destroys it
        /// on Dispose.
        /// </summary>
        public unsafe BELMEVANCentripParticleEffector(BELMEVANCentripParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// Same allocate-construct-own sequence as the other kinds. This class exposes no settings
        /// beyond the base name and timing properties.
        /// </summary>
        public unsafe BELMEVANCentripParticleEffector()

        {

            bool bOk = false;

            try

            {

                NativeCore.GSCentripParticleEffector* pBlock = (NativeCore.GSCentripParticleEffector*)NativeMethods.@new(64);

                bool bConstructed = false;

                NativeCore.GSCentripParticleEffector* pParticleEffector;

                try

                {

                    pParticleEffector = null != pBlock ? NativeMethods.ConstructCentripParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 64);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// bCloned true gives an owned clone, and false borrows the pointer, which must then stay
        /// valid while this wrapper is in use.
        /// </summary>
        internal unsafe BELMEVANCentripParticleEffector(NativeCore.GSCentripParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion







        /// <summary>
        /// Throws ObjectDisposedException without a native object. Otherwise it returns an owning
        /// copy.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANCentripParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANCentripParticleEffector(this));

        }

    }



    /// <summary>

    /// 路径粒子影响器，可以设置设置多个点，根据这些点产生动态路线，影响的粒子沿着运动

    /// </summary>

    public class BELMEVANPathParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Clones the native path effector into a new wrapper that owns it.
        /// </summary>
        public unsafe BELMEVANPathParticleEffector(BELMEVANPathParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// Allocates and constructs a native path effector. A failed constructor frees the raw
        /// block, and any later failure disposes the wrapper.
        /// </summary>
        public unsafe BELMEVANPathParticleEffector()

        {

            bool bOk = false;

            try

            {

                NativeCore.GSPathParticleEffector* pBlock = (NativeCore.GSPathParticleEffector*)NativeMethods.@new(64);

                bool bConstructed = false;

                NativeCore.GSPathParticleEffector* pParticleEffector;

                try

                {

                    pParticleEffector = null != pBlock ? NativeMethods.ConstructPathParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 64);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// The ownership flag follows bCloned: a cloned object is destroyed on Dispose, while a
        /// borrowed one is left to its owner.
        /// </summary>
        internal unsafe BELMEVANPathParticleEffector(NativeCore.GSPathParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion





        /// <summary>
        /// Throws when there is no native object. Otherwise it returns an independent, owning copy.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANPathParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANPathParticleEffector(this));

        }

    }



    /// <summary>

    /// 影响到平面偏转，可以设置影响到平面后偏转行为

    /// </summary>

    public class BELMEVANDeflectorPlaneParticleEffector : BELMEVANParticleEffector

    {

        #region Construction



        /// <summary>
        /// Clones the native deflector-plane effector; the copy owns its native object and its own
        /// Bounce value.
        /// </summary>
        public unsafe BELMEVANDeflectorPlaneParticleEffector(BELMEVANDeflectorPlaneParticleEffector effector)

        {

            bool bOk = false;

            try

            {

                m_pParticleEffector = NativeMethods.CloneParticleEffector(effector.m_pParticleEffector);

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        public unsafe BELMEVANDeflectorPlaneParticleEffector()

        {

            bool bOk = false;

            try

            {

                NativeCore.GSDeflectorPlaneParticleEffector* pBlock = (NativeCore.GSDeflectorPlaneParticleEffector*)NativeMethods.@new(96);

                bool bConstructed = false;

                NativeCore.GSDeflectorPlaneParticleEffector* pParticleEffector;

                try

                {

                    pParticleEffector = null != pBlock ? NativeMethods.ConstructDeflectorPlaneParticleEffector(pBlock) : null;

                    bConstructed = true;

                }

                finally

                {

                    if (false == bConstructed)

                    {

                        NativeMethods.delete(pBlock, 96);

                    }

                }

                m_pParticleEffector = (NativeCore.GSParticleEffector*)pParticleEffector;

                m_bDisposable = true;

                bOk = true;

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        /// <summary>
        /// bCloned decides ownership, as in the other kinds. Only a cloned pointer is destroyed
        /// when this wrapper is disposed.
        /// </summary>
        internal unsafe BELMEVANDeflectorPlaneParticleEffector(NativeCore.GSDeflectorPlaneParticleEffector* pEffector, [MarshalAs(UnmanagedType.U1)]bool bCloned)

        {

            bool bOk = false;

            try

            {

                if (bCloned == true)

                {

                    m_pParticleEffector = NativeMethods.CloneParticleEffector((NativeCore.GSParticleEffector*)pEffector);

                    m_bDisposable = true;

                    bOk = true;

                }

                else

                {

                    m_pParticleEffector = (NativeCore.GSParticleEffector*)pEffector;

                    m_bDisposable = false;

                    bOk = true;

                }

            }

            finally

            {

                if (false == bOk)

                {

                    base.Dispose(true);

                }

            }

        }



        #endregion





        /// <summary>
        /// Bounce value passed straight to native code. Without a native object, the setter is
        /// ignored and the getter returns 0.0f, the same as a real bounce of zero.
        /// </summary>
        public unsafe float Bounce

        {

            set

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    NativeMethods.SetBounce((NativeCore.GSDeflectorPlaneParticleEffector*)pEffector, value);

                }

                GC.KeepAlive(this);

            }

            get

            {

                NativeCore.GSParticleEffector* pEffector = m_pParticleEffector;

                if (null != pEffector)

                {

                    float result = NativeMethods.GetBounce((NativeCore.GSDeflectorPlaneParticleEffector*)pEffector);

                    GC.KeepAlive(this);

                    return result;

                }



                GC.KeepAlive(this);

                return 0.0f;

            }

        }



        /// <summary>
        /// Throws when disposed. Otherwise it returns a new wrapper that owns a native clone of
        /// this deflector.
        /// </summary>
        public override unsafe BELMEVANParticleEffector Clone()

        {

            if (null == m_pParticleEffector)

            {

                throw (new ObjectDisposedException("BELMEVANDeflectorPlaneParticleEffector", InternationalResources.GetString(InternationalResources.InnerHandleNull)));

            }



            GC.KeepAlive(this);

            return (new BELMEVANDeflectorPlaneParticleEffector(this));

        }

    }

}
