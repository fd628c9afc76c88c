/*
 * Wraps a native navigation control panel, reading and writing its fade flag and its maximum and
 * minimum opacity, and reading its highlight colour. Every call casts m_pControlPanel to
 * NativeCore.GSHudControl* and passes it on without a null check. Opacity is an integer from 0 to
 * 100 on the managed side and a value from 0 to 1 natively. Reads multiply by 100 and round;
 * writes clamp to 0–100 and then divide by 100. Disposal frees the native panel only when
 * m_bDisposable is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 导航控制面板
	public partial class BELMEVANControlPanel : IDisposable
	{
		// NativeCore.GSControlPanel 控制指针
		private protected unsafe NativeCore.GSControlPanel* m_pControlPanel;

		// 是否需要资源回收
		private protected bool m_bDisposable;

		// 取得内部 NativeCore.GSControlPanel* 指针
		internal unsafe NativeCore.GSControlPanel* gscHandle
		{
			get
			{
				return this.m_pControlPanel;
			}
		}

		// 是否自动淡入
		public unsafe bool FadeOut
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// A nonzero byte reads as true, and a write stores 1 or 0.
				bool result = Module1.ahpf((NativeCore.GSHudControl*)this.m_pControlPanel) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ahpe((NativeCore.GSHudControl*)this.m_pControlPanel, (byte)(
					value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}
		
		// 最大值(0-100)
		public unsafe int MaxOpaque
		{
			get
			{
				// The native opacity lies in 0..1 and is rounded to the nearest percent.
				int result = (int)Math.Round(Module1.ahpl((NativeCore.GSHudControl*)this.m_pControlPanel) * 100.0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				float fOpaque;
				// Out-of-range writes are clamped rather than rejected: −5 stores 0 and 150 stores
				// 1.
				if (value < 0)
				{
					fOpaque = 0f;
				}
				else
				{
					if (value > 100)
					{
						fOpaque = 1f;
					}
					else
					{
						// Writing 37 stores 0.37.
						fOpaque = value / 100f;
					}
				}
				Module1.ahpk((NativeCore.GSHudControl*)this.m_pControlPanel, fOpaque);
				GC.KeepAlive(this);
			}
		}

		// 最小值(0-100)
		public unsafe int MinOpaque
		{
			get
			{
				// Math.Round rounds halves to even, so a native 0.125 reads as 12, not 13.
				int result = (int)Math.Round(Module1.ahpj((NativeCore.GSHudControl*)this.m_pControlPanel) * 100.0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				float fOpaque;
				if (value < 0)
				{
					fOpaque = 0f;
				}
				else
				{
					if (value > 100)
					{
						fOpaque = 1f;
					}
					else
					{
						fOpaque = value / 100f;
					}
				}
				Module1.ahpi((NativeCore.GSHudControl*)this.m_pControlPanel, fOpaque);
				GC.KeepAlive(this);
			}
		}

		// 高亮色彩
		public unsafe System.Drawing.Color HighlightColor
		{
			get
			{
				// This property is read-only; BELMEVANConverter.ToColor converts the native
				// colour.
				System.Drawing.Color result = ZalveTia.Data.BELMEVANConverter.ToColor(Module1.ahoq((NativeCore.GSHudControl*)this.m_pControlPanel));
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Frees the native control panel only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_bDisposable && this.m_pControlPanel != null)
			{
				Module1.delete(this.m_pControlPanel);
			}
			// The pointer is cleared whether or not the panel was freed, so any later property
			// call passes a null handle.
			this.m_pControlPanel = null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Destroy();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
