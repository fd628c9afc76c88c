using System;
using System.Runtime.InteropServices;

namespace ZalveTia.Data {
	public partial class BELMEVANThemeLabel : IDisposable {

		private protected unsafe NativeCore.GSThemeLabel* m_pThemeLabel;

		/// <summary>
		/// True only when this wrapper owns its native theme label.
		/// </summary>
		private protected bool m_bDisposable;

		internal unsafe NativeCore.GSThemeLabel* gscHandle {
			get {
				return this.m_pThemeLabel;
			}
			set {
				this.m_pThemeLabel = value;
			}
		}

		/// <summary>
		/// With bCloned the wrapper owns a native copy; otherwise it borrows the pointer.
		/// </summary>
		internal unsafe BELMEVANThemeLabel(NativeCore.GSThemeLabel* pThemeLabel, [MarshalAs(UnmanagedType.U1)] bool bCloned) {
			this.m_pThemeLabel = bCloned ? NativeCore.GSThemeLabel_Clone(pThemeLabel) : pThemeLabel;
			this.m_bDisposable = bCloned;
		}

		private unsafe void ReleaseNative() {
			if (this.m_bDisposable) {
				Module1.delete(this.m_pThemeLabel);
			}
			this.m_pThemeLabel = null;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="BELMEVANThemeLabel" />. Explicit disposal of a borrowed label throws.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing && !this.m_bDisposable) {
				throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
			}
			this.ReleaseNative();
		}

		/// <summary>
		/// Releases all resources used by this <see cref="BELMEVANThemeLabel" />.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
