/*
 * Wraps a native GSLabelStyle pointer so managed code can read and change a label's display
 * settings: traction line, outline, background, text margins and row gap, visible distance range,
 * and text style. The wrapper either owns a clone made by NativeCore.GSLabelStyle_Clone or borrows
 * a pointer owned elsewhere, as BELMEVANLabel.Style does, and m_bDisposable tracks which. Each
 * property forwards to a Module1 getter and setter pair. When the pointer is null, the getter
 * returns a fixed default and the setter does nothing. The double properties are narrowed to float
 * on the way in, except the two visible-distance properties, which pass the double unchanged.
 */
using System;

namespace ZalveTia.Data {
	public partial class BELMEVANLabelStyle : IDisposable {

		/// <summary>
		/// Native style read and written by every property. ReleaseNative sets it to null.
		/// </summary>
		private protected unsafe NativeCore.GSLabelStyle* m_pLabelStyle;

		/// <summary>
		/// True only for wrappers built with a nonzero bClone, which own a cloned native style.
		/// </summary>
		private protected bool m_bDisposable;

		/// <summary>
		/// BELMEVANLabel.Style reads this to hand the pointer to the native label. Assigning it
		/// swaps the pointer without touching m_bDisposable.
		/// </summary>
		internal unsafe NativeCore.GSLabelStyle* gscHandle {
			get {
				return this.m_pLabelStyle;
			}
			set {
				this.m_pLabelStyle = value;
			}
		}

		/// <summary>
		/// A nonzero bClone makes the wrapper own a native copy; otherwise it borrows the pointer.
		/// </summary>
		internal unsafe BELMEVANLabelStyle(NativeCore.GSLabelStyle* pLabelStyle, byte bClone) {
			// For example, BELMEVANLabel.Style passes 0, so the wrapper it returns shares the
			// pointer the label gave out, and writes through it land on that same native style.
			this.m_pLabelStyle = bClone > 0 ? NativeCore.GSLabelStyle_Clone(pLabelStyle) : pLabelStyle;
			this.m_bDisposable = bClone > 0;
		}

		/// <summary>
		/// Frees the native label style only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void ReleaseNative() {
			if (this.m_bDisposable) {
				Module1.delete(this.m_pLabelStyle);
			}
			// The pointer is cleared even when it is borrowed and not freed, so after release
			// every getter returns its default and every setter does nothing.
			this.m_pLabelStyle = null;
		}

		private void DisposeChecked() {
			if (!this.m_bDisposable) {
				// Explicit disposal of a borrowed style is refused, because this wrapper does not
				// own the native object.
				throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
			}
			this.ReleaseNative();
		}

		/// <summary>
		/// 连接线样式
		/// </summary>
		public unsafe EnumTracktionLineType TracktionLineType {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					NativeCore.GSLabelStyle.TracktionLineType lineType = Module1.aidn(pLabelStyle);
					GC.KeepAlive(this);
					// The native enum is cast straight across by number, so the managed and native
					// enums must keep matching numeric values.
					return (EnumTracktionLineType)lineType;
				}
				GC.KeepAlive(this);
				// Dot is the fallback when no native style is attached.
				return EnumTracktionLineType.Dot;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aidm(pLabelStyle, (NativeCore.GSLabelStyle.TracktionLineType)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 连接线方式
		/// </summary>
		public unsafe EnumTracktionLineMode TracktionLineMode {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					NativeCore.GSLabelStyle.TracktionLineMode lineMode = Module1.aidl(pLabelStyle);
					GC.KeepAlive(this);
					// Same numeric cast as TracktionLineType, with Normal as the fallback for a
					// null pointer.
					return (EnumTracktionLineMode)lineMode;
				}
				GC.KeepAlive(this);
				return EnumTracktionLineMode.Normal;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aidk(pLabelStyle, (NativeCore.GSLabelStyle.TracktionLineMode)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 连接线宽度
		/// </summary>
		public unsafe double TracktionLineWidth {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double width = Module1.aidh(pLabelStyle);
					GC.KeepAlive(this);
					return width;
				}
				GC.KeepAlive(this);
				return 0.0;
			}
		    set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// The value is narrowed to float, so 0.1 reads back as about 0.100000001
					// rather than exactly 0.1. The same holds for every float-narrowed setter
					// here.
					Module1.aidg(pLabelStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 描边宽度
		/// </summary>
		public unsafe double OutlineWidth {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double width = Module1.aidf(pLabelStyle);
					GC.KeepAlive(this);
					return width;
				}
				GC.KeepAlive(this);
				return 0.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aide(pLabelStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签背景粒度
		/// </summary>
		public unsafe int BackGranularity {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// The native value is a byte, so this getter always yields 0 to 255.
					byte granularity = Module1.aicv(pLabelStyle);
					GC.KeepAlive(this);
					return granularity;
				}
				GC.KeepAlive(this);
				return 0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// The cast keeps only the low 8 bits in the default unchecked context. For
					// example, 256 becomes 0, 300 becomes 44, and -1 becomes 255.
					Module1.aicu(pLabelStyle, (byte)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签背景填充效果
		/// </summary>
		public unsafe EnumLabelBackEffect BackFillEffect {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					NativeCore.GSLabelStyle.BkEffect effect = Module1.aict(pLabelStyle);
					GC.KeepAlive(this);
					// Numeric cast between the native and managed effect enums. EFFECT_SOLID is
					// the fallback when the pointer is null.
					return (EnumLabelBackEffect)effect;
				}
				GC.KeepAlive(this);
				return EnumLabelBackEffect.EFFECT_SOLID;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aics(pLabelStyle, (NativeCore.GSLabelStyle.BkEffect)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签背景透明度
		/// </summary>
		public unsafe double Opaque {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double opaque = Module1.aicr(pLabelStyle);
					GC.KeepAlive(this);
					return opaque;
				}
				GC.KeepAlive(this);
				return 0.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// Narrowed to float like the other width and margin setters. The getter
					// returns 0.0 when no style is attached.
					Module1.aicq(pLabelStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 水平方向边界
		/// </summary>
		public unsafe double TextMarginX {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double margin = Module1.aicp(pLabelStyle);
					GC.KeepAlive(this);
					return margin;
				}
				GC.KeepAlive(this);
				return 0.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aico(pLabelStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 垂直方向边界
		/// </summary>
		public unsafe double TextMarginY {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double margin = Module1.aicn(pLabelStyle);
					GC.KeepAlive(this);
					return margin;
				}
				GC.KeepAlive(this);
				return 0.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aicm(pLabelStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 文字行间距
		/// </summary>
		public unsafe double TextRowGap {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double gap = Module1.aicl(pLabelStyle);
					GC.KeepAlive(this);
					return gap;
				}
				GC.KeepAlive(this);
				return 0.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aick(pLabelStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签可见的最小距离
		/// </summary>
		public unsafe double MinVisibleDistance {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double distance = Module1.aicj(pLabelStyle);
					GC.KeepAlive(this);
					return distance;
				}
				GC.KeepAlive(this);
				// The fallback here is -1.0, unlike the 0.0 fallback of the width, margin, gap and
				// opacity properties.
				return -1.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// The double is passed as is, with no float narrowing, unlike the width and
					// margin setters.
					Module1.aici(pLabelStyle, value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签可见的最大距离
		/// </summary>
		public unsafe double MaxVisibleDistance {
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					double distance = Module1.aich(pLabelStyle);
					GC.KeepAlive(this);
					return distance;
				}
				GC.KeepAlive(this);
				// The fallback is -1.0 here as well, matching MinVisibleDistance.
				return -1.0;
			}
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aicg(pLabelStyle, value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 文字大小是否固定
		/// </summary>
		public unsafe bool IsSizeFixed {
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// Any nonzero native byte counts as true, while the setter always writes
					// exactly 1 or 0.
					bool sizeFixed = Module1.aicd(pLabelStyle) != 0;
					GC.KeepAlive(this);
					return sizeFixed;
				}
				GC.KeepAlive(this);
				return false;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aicc(pLabelStyle, value ? (byte)1 : (byte)0);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 是否有连接线
		/// </summary>
		public unsafe bool HasTracktionLine {
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					// Same byte-to-bool rule as IsSizeFixed: any nonzero value is true.
					bool hasLine = Module1.aicb(pLabelStyle) != 0;
					GC.KeepAlive(this);
					return hasLine;
				}
				GC.KeepAlive(this);
				return false;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle != null) {
					Module1.aica(pLabelStyle, value ? (byte)1 : (byte)0);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 标签文字样式
		/// </summary>
		public unsafe BELMEVANTextStyle TextStyle {
			get {
				NativeCore.GSTextStyle* pTextStyle;
				NativeCore.GSLabelStyle* pLabelStyle = this.m_pLabelStyle;
				if (pLabelStyle == null) {
					return null;
				}
				pTextStyle = Module1.aibz(pLabelStyle);
				if (pTextStyle == null) {
					return null;
				}
				GC.KeepAlive(this);
				// Wraps the native text style with bClone 0. A new wrapper object is created on
				// every read, so two reads never return the same reference.
				return new BELMEVANTextStyle(pTextStyle, 0);
			}
			set {
				if (this.m_pLabelStyle != null) {
					// Null values, and wrappers whose pointer has been cleared, are ignored and
					// leave the current text style in place.
					if (value != null && value.gscHandle != null) {
						// When the native style already holds this exact pointer, Module1.aiby is
						// not called.
						if (Module1.aibz(this.m_pLabelStyle) == value.gscHandle) {
							GC.KeepAlive(this);
						}
						else {
							Module1.aiby(this.m_pLabelStyle, value.gscHandle);
							GC.KeepAlive(this);
						}
					}
					else {
						GC.KeepAlive(this);
					}
				}
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="BELMEVANLabelStyle" /> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool disposing) {
			// With disposing false, only ReleaseNative runs, which skips the ownership check and
			// so never throws for borrowed styles. With disposing true, DisposeChecked runs
			// instead.
			if (!disposing) {
				this.ReleaseNative();
			}
			else {
				this.DisposeChecked();
			}
		}

		/// <summary>
		/// Releases all resources used by this <see cref="BELMEVANLabelStyle" />.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			// This follows the release, so the runtime does not run a finalizer for this object
			// afterwards.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
