using System;

namespace ZalveTia.Data {
	public partial class BELMEVANTextStyle : IDisposable {

		private protected unsafe NativeCore.GSTextStyle* m_pTextStyle;

		/// <summary>
		/// True only when this wrapper owns its native text style.
		/// </summary>
		private protected bool m_bDisposable;

		internal unsafe NativeCore.GSTextStyle* gscHandle {
			get {
				return this.m_pTextStyle;
			}
			set {
				this.m_pTextStyle = value;
			}
		}

		/// <summary>
		/// A nonzero bClone makes the wrapper own a native copy; otherwise it borrows the pointer.
		/// </summary>
		internal unsafe BELMEVANTextStyle(NativeCore.GSTextStyle* pTextStyle, byte bClone) {
			this.m_pTextStyle = bClone > 0 ? NativeCore.GSTextStyle_Clone(pTextStyle) : pTextStyle;
			this.m_bDisposable = bClone > 0;
		}

		internal unsafe BELMEVANTextStyle(NativeCore.GSTextStyle* pTextStyle, bool bClone) : this(pTextStyle, bClone ? (byte)1 : (byte)0) {
		}

		private unsafe void ReleaseNative() {
			if (this.m_bDisposable) {
				Module1.delete(this.m_pTextStyle);
			}
			this.m_pTextStyle = null;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="BELMEVANTextStyle" />. Explicit disposal of a borrowed style throws.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing && !this.m_bDisposable) {
				throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
			}
			this.ReleaseNative();
		}

		/// <summary>
		/// Releases all resources used by this <see cref="BELMEVANTextStyle" />.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
