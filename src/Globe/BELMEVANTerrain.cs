/*
 * Wraps a native terrain pointer, either owning a native clone or borrowing a pointer that other
 * code owns, and exposes its visibility, id, dataset, no-data value and parent group through
 * Module1 calls. Every property tolerates a null pointer by returning a fixed default or ignoring
 * the write. Explicit Dispose on a borrowed wrapper throws, while the finalizer path only deletes
 * what is owned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZalveTia.Globe
{
    /// <summary>
    /// A terrain surface shown from a digital elevation model (DEM).
    /// </summary>
    public partial class BELMEVANTerrain : IDisposable
    {
        /// <summary>
        /// Native terrain pointer. It is null after release, and from then on every property falls
        /// back to its default.
        /// </summary>
        private protected unsafe NativeCore.GSTerrain* m_pTerrain;
        /// <summary>
        /// True only for wrappers built with a nonzero bCloned, which own a native clone. It
        /// decides both whether ReleaseNative deletes and whether Dispose() throws.
        /// </summary>
        private protected bool m_bDisposable;

        /// <summary>
        /// The setter changes the pointer but not m_bDisposable, so ownership stays with the
        /// wrapper's flag, not with the pointer.
        /// </summary>
        internal unsafe NativeCore.GSTerrain* gscHandle
        {
            get { return m_pTerrain; }
            set { m_pTerrain = value; }
        }

        /// <summary>
        /// Empty, non-owning wrapper; until a pointer is set, every property returns its default.
        /// </summary>
        protected unsafe BELMEVANTerrain()
        {
            this.m_bDisposable = false;
            this.m_pTerrain = null;
        }

        /// <summary>
        /// A nonzero bCloned makes an owned copy of the terrain; zero borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANTerrain(NativeCore.GSTerrain* pTerrain, byte bCloned)
        {
            if (bCloned != 0)
            {
                // The clone is owned by this wrapper and deleted in ReleaseNative.
                this.m_pTerrain = NativeCore.GSTerrain_Clone(pTerrain);
                this.m_bDisposable = true;
            }
            else
            {
                this.m_pTerrain = pTerrain;
                this.m_bDisposable = false;
            }
        }

        /// <summary>
        /// Bool overload: true becomes 1, so the wrapper clones and owns; false borrows.
        /// </summary>
        internal unsafe BELMEVANTerrain(NativeCore.GSTerrain* pTerrain, [MarshalAs(UnmanagedType.U1)] bool bCloned)
            : this(pTerrain, (byte)(bCloned ? 1 : 0))
        {
        }

        /// <summary>
        /// Frees the native terrain only when this wrapper owns it, then clears the pointer.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (this.m_bDisposable && this.m_pTerrain != null)
            {
                Module1.delete(this.m_pTerrain);
            }
            // Nulling the pointer makes a second release do nothing.
            this.m_pTerrain = null;
        }

        /// <summary>
        /// A wrapper not marked disposable throws; otherwise its native object is released.
        /// </summary>
        private void DisposeNative()
        {
            // Explicit disposal is refused for borrowed wrappers, so a terrain built with bCloned
            // zero, such as the one BELMEVANAniTerrain.Terrain returns, throws here instead of
            // releasing.
            if (!this.m_bDisposable)
            {
                throw new InvalidOperationException(Data.InternationalResources.GetString(Data.InternationalResources.CannotDispose));
            }
            this.ReleaseNative();
        }

        /// <summary>
        /// Gets whether the terrain is visible.
        /// </summary>
        public unsafe bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pTerrain = m_pTerrain;
                if (pTerrain != null)
                {
                    bool visible = Module1.aizv(pTerrain) != 0;
                    GC.KeepAlive(this);
                    return visible;
                }
                GC.KeepAlive(this);
                return false;
            }
        }

        /// <summary>
        /// Gets the id of this terrain.
        /// </summary>
        public unsafe int ID
        {
            get
            {
                var pTerrain = m_pTerrain;
                if (pTerrain != null)
                {
                    var id = Module1.aizm(pTerrain);
                    GC.KeepAlive(this);
                    return id;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }

        /// <summary>
        /// Return the dataset from which this terrain comes
        /// </summary>
        public unsafe ZalveTia.Engine.BELMEVANDataset Dataset
        {
            get
            {
                var pTerrain = m_pTerrain;
                if (pTerrain != null)
                {
                    // Builds a new dataset wrapper around the native dataset pointer on every
                    // read.
                    ZalveTia.Engine.BELMEVANDataset dataset = new ZalveTia.Engine.BELMEVANDataset(Module1.aizo(pTerrain));
                    GC.KeepAlive(this);
                    return dataset;
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                var pTerrain = m_pTerrain;
                // A null dataset, or one without a native handle, is ignored, so this setter
                // cannot clear the terrain's dataset.
                if (value != null && value.gscHandle != null)
                {
                    if (pTerrain != null)
                    {
                        Module1.aizn(pTerrain, value.gscHandle);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The value that marks cells without data.
        /// </summary>
        public unsafe double NodataValue
        { 
            get
            {
                var pTerrain = m_pTerrain;
                if (pTerrain != null)
                {
                    var nodata = Module1.aizl(pTerrain);
                    GC.KeepAlive(this);
                    return nodata;
                }
                GC.KeepAlive(this);
                // Fallback value when no native terrain is held; writes are dropped in that case.
                return -9999.0;
            }
            set
            {
                var pTerrain = m_pTerrain;
                if (pTerrain != null)
                {
                    Module1.aizk(pTerrain, value);
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The parent terrain group in the terrain tree, or null if there is none.
        /// </summary>
        public unsafe BELMEVANTerrainGroup Parent
        {
            get
            {
                BELMEVANTerrainGroup parent = null;
                var pTerrain = m_pTerrain;
                if (pTerrain != null)
                {
                    // The native parent pointer is tested against zero first, so a terrain with no
                    // parent group reads null instead of a wrapper around a null pointer.
                    IntPtr pGSTerrain = new IntPtr(Module1.aizj(pTerrain));
                    if (!pGSTerrain.Equals(IntPtr.Zero))
                    {
                        // The group wrapper is built with false, from a second fetch of the parent
                        // pointer.
                        parent = new BELMEVANTerrainGroup(Module1.aizj(this.m_pTerrain), false);
                    }
                }
                GC.KeepAlive(this);
                return parent;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSameInnerObject(BELMEVANTerrain other)
        {
            if (other != null)
            {
                // Compares native pointers, not managed references. Two wrappers borrowing the
                // same native terrain compare true, while a clone compares false because it holds
                // its own pointer. Two released wrappers both hold null and also compare true.
                var same = this.m_pTerrain == other.m_pTerrain;
                GC.KeepAlive(this);
                return same;
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Explicit disposal goes through DisposeNative and throws for a borrowed wrapper. The
        /// finalizer path calls ReleaseNative directly, so it never throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        /// <summary>
        /// When Dispose(true) throws for a borrowed wrapper, SuppressFinalize is never reached, so
        /// this still runs later and only clears the pointer.
        /// </summary>
        ~BELMEVANTerrain()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            // Throws for borrowed wrappers, before finalization is suppressed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
