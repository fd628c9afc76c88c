/*
 * Wraps a native sphere particle emitter handle, kept in the inherited m_pParticleEmitter field,
 * and uses m_bDisposable to record whether this wrapper owns it. New copies are made by asking
 * OParticle_Module to clone the native emitter. Clone checks the handle before it builds such a
 * copy.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
    /// <summary>
    /// 球面粒子发射器。
    /// </summary>
    public class BELMEVANSphereParticleEmitter : BELMEVANRingParticleEmitter
    {
        // 构造器。
        /// <summary>
        /// 使用已存在的球面粒子发射器创建新的球面粒子发射器。
        /// </summary>
        /// <param name="emitter">BELMEVANSphereParticleEmitter，已存在的球面粒子发射器。</param>
        public unsafe BELMEVANSphereParticleEmitter(BELMEVANSphereParticleEmitter emitter)
        {
            bool bResult = false;
            try
            {
                // The source's native emitter is cloned, so the new wrapper holds its own native
                // object and is marked as its owner.
                m_pParticleEmitter = OParticle_Module.CloneParticleEmitter(emitter.m_pParticleEmitter);
                m_bDisposable = true;
                bResult = true;
            }
            finally
            {
                // bResult turns true only after both fields are assigned. If the clone call
                // throws, Dispose(true) runs before the exception leaves the constructor.
                if (!bResult)
                {
                    Dispose(true);
                }
            }
        }

        // 内部构造器。
        /// <summary>
        /// 使用球面粒子发射器的指针创建新的球面粒子发射器。
        /// </summary>
        /// <param name="pEmitter">球面粒子发射器的指针。</param>
        /// <param name="bCloned">是否进行克隆动作。</param>
        internal unsafe BELMEVANSphereParticleEmitter(NativeCore.GSSphereParticleEmitter* pEmitter,
            [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            bool bResult = false;
            try
            {
                // With bCloned true the wrapper owns a native copy. With false it stores the
                // caller's pointer and does not take ownership of it.
                if (bCloned)
                {
                    this.m_pParticleEmitter = OParticle_Module.CloneParticleEmitter((NativeCore.GSParticleEmitter*)pEmitter);
                    this.m_bDisposable = true;
                }
                else
                {
                    this.m_pParticleEmitter = (NativeCore.GSParticleEmitter*)pEmitter;
                    this.m_bDisposable = false;
                }
                bResult = true;
            }
            finally
            {
                if (!bResult)
                {
                    Dispose(true);
                }
            }
        }

        // 克隆操作。
        /// <summary>
        /// 创建一个此对象的副本，该副本包含原始实例的副本。
        /// </summary>
        public override unsafe BELMEVANParticleEmitter Clone()
        {
            // 获取对象句柄。
            NativeCore.GSParticleEmitter* pEmitter = this.m_pParticleEmitter;
            // 判断对象是否已经释放。
            if (pEmitter == null)
            {
                // A null handle is treated as a disposed emitter, so no copy can be made from it.
                throw new ObjectDisposedException("BELMEVANSphereParticleEmitter", InternationalResources.GetString(InternationalResources.InnerHandleNull));
            }
            // Keeps this wrapper reachable until the handle check is finished.
            GC.KeepAlive(this);
            // 返回新创建的球面粒子发射器。
            return new BELMEVANSphereParticleEmitter(this);
        }
    }
}
