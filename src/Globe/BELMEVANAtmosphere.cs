/*
 * Wraps a native atmosphere object and exposes one switch, ShaderUsing, which is read and written
 * as a byte flag. The property passes m_pAtmosphere to native code without a null check.
 * Dispose(true) calls Destroy, which frees the native object only when m_bDisposable is set and
 * then clears the pointer. Dispose(false) does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 大气
	public partial class BELMEVANAtmosphere : IDisposable
	{
		// NativeCore.GSAtmosphere* 指针
		private protected unsafe NativeCore.GSAtmosphere* m_pAtmosphere;

		// 是否需要销毁
		private protected bool m_bDisposable;

		// 取得内部 NativeCore.GSAtmosphere* 指针
		internal unsafe NativeCore.GSAtmosphere* gscHandle
		{
			get
			{
				return this.m_pAtmosphere;
			}
		}

		// 否开启大气效果
		public unsafe bool ShaderUsing
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte from the native call reads as true.
				bool result = Module1.aiaw(m_pAtmosphere) != 0;
				GC.KeepAlive(this);
				return result;

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.aiav(m_pAtmosphere, (byte)(value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Frees the native atmosphere only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_bDisposable && this.m_pAtmosphere != null)
			{
				Module1.delete(this.m_pAtmosphere);
			}
			// The pointer is cleared even when the object was not freed, so a second Dispose call
			// never reaches Module1.delete.
			this.m_pAtmosphere = null;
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
