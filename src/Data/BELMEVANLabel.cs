/*
 * Wraps a native GSLabel pointer in a managed, disposable object that either owns its native label
 * or borrows one owned elsewhere. An owned label is built by requesting a block of size 112 from
 * Module1.@new and passing it through Module1.aibx; the copy constructors then apply a source
 * label with Module1.aibw. A borrowed label keeps the caller's pointer as is. The m_bDisposable
 * flag records which case applies, decides whether ReleaseNative frees the pointer, and decides
 * whether an explicit Dispose is allowed.
 */
using System;

namespace ZalveTia.Data {
	public class BELMEVANLabel : IDisposable {

		/// <summary>
		/// Native label that Visible and Style read and write. It is null when allocation gave a
		/// null block or after release, and then both properties fall back to defaults or do
		/// nothing.
		/// </summary>
		private protected unsafe NativeCore.GSLabel* m_pLabel;

		/// <summary>
		/// True when this wrapper owns m_pLabel and must free it. False only for a borrowed pointer
		/// taken by the internal constructor with bClone zero.
		/// </summary>
		private protected bool m_bDisposable;

		/// <summary>
		/// Setting this swaps the pointer without freeing the previous one and without changing
		/// m_bDisposable.
		/// </summary>
		internal unsafe NativeCore.GSLabel* gscHandle {
			get {
				return this.m_pLabel;
			}
			set {
				this.m_pLabel = value;
			}
		}

		/// <summary>
		/// Constructs a new <see cref="BELMEVANLabel" />.
		/// </summary>
		public unsafe BELMEVANLabel(BELMEVANLabel style) {
			// A null source, or one already released, yields an empty wrapper that is still marked
			// as owning, so a later explicit Dispose does not throw.
			if (style == null || style.m_pLabel == null) {
				this.m_pLabel = null;
				this.m_bDisposable = true;
			}
			else {
				NativeCore.GSLabel* pCreated;
				NativeCore.GSLabel* pLabel = (NativeCore.GSLabel*)Module1.@new(112);
				// The flag lets the finally block free the raw block only if Module1.aibx throws
				// before completing. On success the block is kept as the new label.
				bool constructed = false;
				try {
					if (pLabel == null) {
						pCreated = null;
						constructed = true;
					}
					else {
						pCreated = Module1.aibx(pLabel);
						constructed = true;
					}
				}
				finally {
					if (!constructed) {
						Module1.delete(pLabel, 112);
					}
				}
				this.m_pLabel = pCreated;
				// Applies the source label to the fresh native one through Module1.aibw. The new
				// wrapper owns its own pointer, separate from the source's, so the two are
				// disposed independently.
				Module1.aibw(pCreated, style.m_pLabel);
				this.m_bDisposable = true;
			}
		}

		/// <summary>
		/// Constructs a new <see cref="BELMEVANLabel" />.
		/// </summary>
		public unsafe BELMEVANLabel() {
			NativeCore.GSLabel* pCreated;
			NativeCore.GSLabel* pLabel = (NativeCore.GSLabel*)Module1.@new(112);
			bool constructed = false;
			try {
				if (pLabel == null) {
					pCreated = null;
					constructed = true;
				}
				else {
					pCreated = Module1.aibx(pLabel);
					constructed = true;
				}
			}
			finally {
				if (!constructed) {
					Module1.delete(pLabel, 112);
				}
			}
			this.m_pLabel = pCreated;
			this.m_bDisposable = true;
		}

		internal unsafe BELMEVANLabel(NativeCore.GSLabel* pSourceLabel, byte bClone) {
			// Any nonzero bClone builds an owned copy, as the public copy constructor does. Zero
			// wraps pSourceLabel directly and leaves freeing it to its owner.
			if (bClone > 0) {
				NativeCore.GSLabel* pCreated;
				NativeCore.GSLabel* pLabel = (NativeCore.GSLabel*)Module1.@new(112);
				bool constructed = false;
				try {
					if (pLabel == null) {
						pCreated = null;
						constructed = true;
					}
					else {
						pCreated = Module1.aibx(pLabel);
						constructed = true;
					}
				}
				finally {
					if (!constructed) {
						Module1.delete(pLabel, 112);
					}
				}
				this.m_pLabel = pCreated;
				Module1.aibw(pCreated, pSourceLabel);
				this.m_bDisposable = true;
			}
			else {
				this.m_pLabel = pSourceLabel;
				this.m_bDisposable = false;
			}
		}

		private void DisposeChecked() {
			if (!this.m_bDisposable) {
				// Explicit disposal of a borrowed label is refused, because this wrapper does not
				// own the native label.
				throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
			}
			this.ReleaseNative();
		}

		private unsafe void ReleaseNative() {
			NativeCore.GSLabel* pLabel;
			// Frees only owned, non-null labels. Module1.aibv runs first, then the block goes back
			// through Module1.delete with the same size 112 used at allocation. The pointer is
			// cleared in every case, so a second call does nothing.
			if (this.m_bDisposable && (pLabel = this.m_pLabel) != null) {
				Module1.aibv(pLabel);
				Module1.delete(pLabel, 112);
			}
			this.m_pLabel = null;
		}

		/// <summary>
		/// 设置和获取能见性
		/// </summary>
		public unsafe bool Visible {
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				NativeCore.GSLabel* pLabel = this.m_pLabel;
				if (pLabel != null) {
					bool visible = Module1.aibu(pLabel) != 0;
					// Keeps the wrapper reachable until the native call has returned, so it is not
					// collected while its pointer is still in use.
					GC.KeepAlive(this);
					return visible;
				}
				GC.KeepAlive(this);
				return false;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				NativeCore.GSLabel* pLabel = this.m_pLabel;
				if (pLabel != null) {
					Module1.aibt(pLabel, value ? (byte)1 : (byte)0);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签的显示样式
		/// </summary>
		public unsafe BELMEVANLabelStyle Style {
			get {
				NativeCore.GSLabelStyle* pStyle;
				NativeCore.GSLabel* pLabel = this.m_pLabel;
				if (pLabel == null) {
					return null;
				}
				pStyle = Module1.aibo(pLabel);
				if (pStyle == null) {
					return null;
				}
				GC.KeepAlive(this);
				// Returns a new wrapper with bClone 0, so it borrows the label's style and throws
				// on an explicit Dispose.
				return new BELMEVANLabelStyle(pStyle, 0);
			}
			set {
				NativeCore.GSLabel* pLabel = this.m_pLabel;
				if (pLabel != null) {
					// Unlike BELMEVANLabelStyle.TextStyle, null is passed through to the native side
					// rather than ignored.
					if (value == null) {
						Module1.aibn(pLabel, null);
						GC.KeepAlive(this);
					}
					else {
						Module1.aibn(this.m_pLabel, value.gscHandle);
						GC.KeepAlive(this);
					}
				}
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="BELMEVANLabel" /> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool disposing) {
			// With disposing false, only ReleaseNative runs. That path skips the ownership check
			// and so never throws for borrowed labels.
			if (!disposing) {
				this.ReleaseNative();
			}
			else {
				this.DisposeChecked();
			}
		}

		/// <summary>
		/// Releases all resources used by this <see cref="BELMEVANLabel" />.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
