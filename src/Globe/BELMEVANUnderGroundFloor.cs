/*
 * Wraps a native underground floor and reads and writes four settings: a visibility flag, the
 * length of one grid cell, and two grid row counts. Values pass to and from the native object
 * unchanged, except the flag, which travels as a byte with any nonzero value reading as true. The
 * properties do not check the handle for null. Destroy frees the native floor only when
 * m_bDisposable is set, and only Dispose(true) reaches Destroy.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	public partial class BELMEVANUnderGroundFloor : IDisposable
	{
		// NativeCore.GSUnderGroundFloor*指针
		private protected unsafe NativeCore.GSUnderGroundFloor* m_pUnderGroundFloor;

		// 是否要销毁
		private protected bool m_bDisposable;

		// 取得内部 NativeCore.GSUnderGroundFloor* 指针
		internal unsafe NativeCore.GSUnderGroundFloor* gscHandle
		{
			get
			{
				return this.m_pUnderGroundFloor;
			}
		}

		// 否在地物之上绘制地面
		public unsafe bool IsVisibleAboveGroud
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.aias(m_pUnderGroundFloor) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.aiar(m_pUnderGroundFloor, (byte)(value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}

		// 单个网格长度
		public unsafe double OneGridLen
		{
			get
			{
				double result = Module1.aiap(this.m_pUnderGroundFloor);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// There is no range check, so a zero or negative length is passed on as given.
				Module1.aiao(this.m_pUnderGroundFloor, value);
				GC.KeepAlive(this);
			}
		}

		// 渲染网格行数
		public unsafe int GridRowNum
		{
			get
			{
				int result = Module1.aian(this.m_pUnderGroundFloor);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Both row counts are passed through unchecked in the same way.
				Module1.aiam(this.m_pUnderGroundFloor, value);
				GC.KeepAlive(this);
			}
		}

		// 拉伸网格行数
		public unsafe int MeshGridRowNum
		{
			get
			{
				int result = Module1.aial(this.m_pUnderGroundFloor);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.aiak(this.m_pUnderGroundFloor, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Frees the native floor only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_bDisposable && this.m_pUnderGroundFloor != null)
			{
				Module1.delete(this.m_pUnderGroundFloor);
			}
			// The pointer is cleared even when the floor was not freed, so this wrapper stops
			// using it after Dispose.
			this.m_pUnderGroundFloor = null;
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
