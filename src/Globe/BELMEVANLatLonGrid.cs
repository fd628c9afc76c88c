/*
 * Wraps a native latitude/longitude grid and turns its line text and its lines on or off. Both
 * flags travel as bytes, 1 for true and 0 for false, and any nonzero byte reads back as true. The
 * properties call native functions with m_pLatLonGrid unchecked. Dispose(true) frees the grid only
 * when m_bDisposable is set, and Dispose(false) does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 经纬网
	public partial class BELMEVANLatLonGrid : IDisposable
	{
		// NativeCore.GSLatLonGrid* 指针
		private protected unsafe NativeCore.GSLatLonGrid* m_pLatLonGrid;

		// 是否需要销毁
		private protected bool m_bDisposable;

		// 取得内部 NativeCore.GSLatLonGrid* 指针
		internal unsafe NativeCore.GSLatLonGrid* gscHandle
		{
			get
			{
				return this.m_pLatLonGrid;
			}
		}

		// 否需要绘制经纬线上的文字
		public unsafe bool TextVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.aiab(this.m_pLatLonGrid) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.aiaa(this.m_pLatLonGrid, (byte)(
					value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}

		// 否绘制经纬线
		public unsafe bool LineVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ahzz(this.m_pLatLonGrid) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ahzy(this.m_pLatLonGrid, (byte)(
					value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Frees the native grid only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_bDisposable && this.m_pLatLonGrid != null)
			{
				// Module1.delete is reached only for a non-null grid with m_bDisposable set, so a
				// grid stored with the flag false stays allocated.
				Module1.delete(this.m_pLatLonGrid);
			}
			this.m_pLatLonGrid = null;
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
			// SuppressFinalize follows the release, so the object is not queued for finalization
			// afterwards.
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
