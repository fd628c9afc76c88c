/*
 * Wraps a native status bar: its coordinate display mode, the pixel gaps between and around its
 * text, its text style and its status items. Items are reached by index. GetItem wraps the native
 * item without copying it. AddItem and InsertItem hand over the item's native handle and silently
 * skip null items and null handles. Disposal frees the native bar only when m_bDisposable is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 底部状态栏
	public partial class BELMEVANStatusBar : IDisposable
	{
		// NativeCore.GSStatusBar* 指针
		private protected unsafe NativeCore.GSStatusBar* m_pStatusBar;

		// 是否需要销毁
		private protected bool m_bDisposable;

		// 状态项集合
		internal BELMEVANStatusBarItem[] m_statusItems;

		// 取得内部 NativeCore.GSStatusBar* 指针
		internal unsafe NativeCore.GSStatusBar* gscHandle
		{
			get
			{

				return this.m_pStatusBar;
			}
		}

		// 经纬度坐标显示模式
		public unsafe int LonLatShowMode
		{
			get
			{
				int result = Module1.ahzw(this.m_pStatusBar);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ahzv(this.m_pStatusBar, value);
				GC.KeepAlive(this);
			}
		}

		// 文字之间的像素间隙
		public unsafe int PixelsBetweenTextItem
		{
			get
			{
				int result = Module1.ahzu(this.m_pStatusBar);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ahzt(this.m_pStatusBar, value);
				GC.KeepAlive(this);
			}
		}

		// 文字的初始点到屏幕左边缘的像素距离
		public unsafe int TextToStartPixels
		{
			get
			{
				int result = Module1.ahzs(this.m_pStatusBar);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ahzr(this.m_pStatusBar, value);
				GC.KeepAlive(this);
			}
		}

		// 文字的结束点到屏幕右边缘的像素距离
		public unsafe int TextToEndPixels
		{
			get
			{
				int result = Module1.ahzq(this.m_pStatusBar);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ahzp(this.m_pStatusBar, value);
				GC.KeepAlive(this);
			}
		}

		// 状态栏文字样式
		public unsafe BELMEVANTextStyle TextStyle
		{
			get
			{
				// Each read builds a new BELMEVANTextStyle around the native text style, so two
				// reads return two separate wrapper objects.
				BELMEVANTextStyle result = new BELMEVANTextStyle(Module1.ahzo(this.m_pStatusBar), 0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The value must not be null, because gscHandle is read from it; a value with a
				// null handle is ignored.
				if (value.gscHandle != null)
				{
					Module1.ahzn(this.m_pStatusBar, value.gscHandle);
				}
				GC.KeepAlive(this);
			}
		}

		// 状态栏项总个数
		public unsafe int GetItemCount()
		{
			int result = Module1.ahzi(this.m_pStatusBar);
			GC.KeepAlive(this);
			return result;
		}

		// 根据索引获取状态栏项
		public unsafe BELMEVANStatusBarItem GetItem(int nIndex)
		{
			NativeCore.GSStatusBarItem* statusItem = Module1.ahzh(this.m_pStatusBar, nIndex);
			BELMEVANStatusBarItem result;
			// A null pointer from Module1.ahzh gives null rather than a wrapper.
			if (statusItem != null)
			{
				GC.KeepAlive(this);
				// Passing bClone 0 stores the native pointer with m_bDisposable false, so calling
				// Dispose on the returned item throws InvalidOperationException instead of freeing
				// it.
				result = new BELMEVANStatusBarItem(statusItem, 0);
			}
			else
			{
				result = null;
			}
			return result;
		}

		// 增加状态栏项
		public unsafe void AddItem(BELMEVANStatusBarItem barItem)
		{
			if (barItem != null)
			{
				if (barItem.gscHandle != null)
				{
					// The managed item's m_bDisposable is not changed here, so if that item owns
					// its native object, disposing it later still frees the same pointer passed in
					// this call.
					Module1.ahzf(this.m_pStatusBar, barItem.gscHandle);
				}
			}
			GC.KeepAlive(this);
		}

		// 根据索引移除一个状态栏项
		public unsafe void RemoveItem(int nIndex)
		{
			// nIndex goes to native code unchecked.
			Module1.ahze(this.m_pStatusBar, nIndex);
			GC.KeepAlive(this);
		}

		// 插入一项
		// 在索引为-1的位置插入节点，默认是插入到最后一个位置
		public unsafe void InsertItem(BELMEVANStatusBarItem barItem, int nIndex)
		{
			if (barItem != null)
			{
				if (barItem.gscHandle != null)
				{
					Module1.ahzd(this.m_pStatusBar, barItem.gscHandle, nIndex);
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Frees the native status bar only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_bDisposable && this.m_pStatusBar != null)
			{
				Module1.delete(this.m_pStatusBar);
			}
			this.m_pStatusBar = null;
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
