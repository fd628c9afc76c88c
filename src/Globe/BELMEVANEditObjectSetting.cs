/*
 * Holds a pointer to a native edit-object setting and never frees it: Destroy, Release and Dispose
 * only set the pointer to null. The parameterless constructor leaves the pointer null, and the
 * internal constructor stores the given pointer as is. Derived settings read and write
 * m_pEditObjectSetting directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 编辑对象设置
	public class BELMEVANEditObjectSetting : IDisposable
	{
		private protected unsafe NativeCore.GSEditObjectSetting* m_pEditObjectSetting;

		// 取得内部 NativeCore.GSEditObjectSetting* 指针
		internal unsafe NativeCore.GSEditObjectSetting* gscHandle
		{
			get
			{
				return this.m_pEditObjectSetting;
			}
		}

		// 构造一个空 BELMEVANEditObjectSetting对象
		public unsafe BELMEVANEditObjectSetting()
		{
			this.m_pEditObjectSetting = null;
		}

		// 用一个已有的NativeCore.GSEditObjectSetting* 中的内容构造 BELMEVANEditObjectSetting
		internal unsafe BELMEVANEditObjectSetting(NativeCore.GSEditObjectSetting* pEditObjectSetting)
		{
			this.m_pEditObjectSetting = pEditObjectSetting;
		}

		private unsafe void Destroy()
		{
			this.m_pEditObjectSetting = null;
		}

		private unsafe void Release()
		{
			this.m_pEditObjectSetting = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing flag is ignored, and both paths only drop the pointer, so a repeated
			// Dispose call has nothing left to do.
			this.m_pEditObjectSetting = null;
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
