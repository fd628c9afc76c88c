using System;
using System.Runtime.InteropServices;
using ZalveTia.Data;

namespace ZalveTia.Data
{
	public class BELMEVANUniqueThemeStyle : BELMEVANThemeStyle
	{
		public unsafe BELMEVANUniqueThemeStyle(BELMEVANUniqueThemeStyle style3D)
		{
			bool flag = false;
			try
			{
				// The copy holds its own native clone and always owns it.
				NativeCore.GSThemeStyle* ptr = style3D.m_pThemeStyle;
				this.m_pThemeStyle = NativeModule.ThemeStyleClone(ptr);
				this.m_bDisposable = true;
				flag = true;
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// With bCloned, the wrapper owns a copy. Otherwise it borrows the pointer and never frees
		/// it.
		/// </summary>
		internal unsafe BELMEVANUniqueThemeStyle(NativeCore.GSUniqueThemeStyle* pThemeStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
		{
			bool flag = false;
			try
			{
				bool flag2 = bCloned;
				if (flag2)
				{
					this.m_pThemeStyle = NativeModule.ThemeStyleClone((NativeCore.GSThemeStyle*)pThemeStyle);
					this.m_bDisposable = true;
					flag = true;
				}
				else
				{
					this.m_pThemeStyle = (NativeCore.GSThemeStyle*)pThemeStyle;
					this.m_bDisposable = false;
					flag = true;
				}
			}
			finally
			{
				bool flag4 = !flag;
				if (flag4)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe void RemoveAll()
		{
			NativeCore.GSThemeStyle* pThemeStyle = this.m_pThemeStyle;
			bool flag = pThemeStyle != null;
			if (flag)
			{
				NativeModule.UniqueThemeStyleRemoveAll((NativeCore.GSUniqueThemeStyle*)pThemeStyle);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The index is passed to native code unchecked.
		/// </summary>
		public unsafe void RemoveAt(int nIndex)
		{
			NativeCore.GSThemeStyle* pThemeStyle = this.m_pThemeStyle;
			bool flag = pThemeStyle != null;
			if (flag)
			{
				NativeModule.UniqueThemeStyleRemoveAt((NativeCore.GSUniqueThemeStyle*)pThemeStyle, nIndex);
			}
			GC.KeepAlive(this);
		}

		public unsafe int GetCount()
		{
			NativeCore.GSThemeStyle* pThemeStyle = this.m_pThemeStyle;
			bool flag = pThemeStyle != null;
			int result;
			if (flag)
			{
				int num = NativeModule.UniqueThemeStyleGetCount((NativeCore.GSUniqueThemeStyle*)pThemeStyle);
				GC.KeepAlive(this);
				result = num;
			}
			else
			{
				GC.KeepAlive(this);
				// A wrapper without a native style reports zero entries.
				result = 0;
			}
			return result;
		}

		public override unsafe BELMEVANThemeStyle Clone()
		{
			// Clone throws on a missing native style, while the other members quietly do nothing.
			bool flag = this.m_pThemeStyle == null;
			if (flag)
			{
				throw new ObjectDisposedException("BELMEVANUniqueThemeStyle", InternationalResources.GetString(InternationalResources.InnerHandelNull));
			}
			GC.KeepAlive(this);
			return new BELMEVANUniqueThemeStyle(this);
		}
	}
}
