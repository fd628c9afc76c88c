using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 天空盒
	public partial class BELMEVANSkyBox : IDisposable
	{
		// NativeCore.GSSkyBox* 指针
		private protected unsafe NativeCore.GSSkyBox* m_pSkyBox;

		// 是否需要销毁
		private protected bool m_bDisposable;

		// 取得内部 NativeCore.GSSkyBox* 指针
		internal unsafe NativeCore.GSSkyBox* gscHandle
		{
			get
			{
				return this.m_pSkyBox;
			}
		}

		/// <summary>
		/// Frees the native sky box only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_bDisposable && this.m_pSkyBox != null)
			{
				Module1.delete(this.m_pSkyBox);
			}
			this.m_pSkyBox = null;
		}

		/// <summary>
		/// Only explicit disposal releases the sky box; the ownership flag is checked elsewhere.
		/// </summary>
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
