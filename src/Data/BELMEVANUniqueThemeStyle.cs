/*
 * Wraps a native unique theme style, held in the base's m_pThemeStyle, with calls that remove
 * entries and count them. Cloning gives the wrapper an owned copy, while a borrowed pointer is
 * never freed by it. A null pointer makes the removals do nothing and the count return zero, but
 * Clone rejects it with ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;
using ZalveTia.Data;

namespace ZalveTia.Data
{
	public class BELMEVANUniqueThemeStyle : BELMEVANThemeStyle
	{
		public unsafe BELMEVANUniqueThemeStyle(BELMEVANUniqueThemeStyle style3D)
		{
			bool constructed = false;
			try
			{
				// Clones the native theme style, so the new wrapper owns an independent copy.
				this.m_pThemeStyle = NativeModule.ThemeStyleClone(style3D.m_pThemeStyle);
				this.m_bDisposable = true;
				constructed = true;
			}
			finally
			{
				// If the clone throws, the base dispose runs before the exception escapes.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANUniqueThemeStyle(NativeCore.GSUniqueThemeStyle* pThemeStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
		{
			bool constructed = false;
			try
			{
				// True clones and owns; false borrows, and m_bDisposable false stops disposal from
				// freeing the pointer.
				if (bCloned)
				{
					this.m_pThemeStyle = NativeModule.ThemeStyleClone((NativeCore.GSThemeStyle*)pThemeStyle);
					this.m_bDisposable = true;
					constructed = true;
				}
				else
				{
					this.m_pThemeStyle = (NativeCore.GSThemeStyle*)pThemeStyle;
					this.m_bDisposable = false;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe void RemoveAll()
		{
			NativeCore.GSThemeStyle* pThemeStyle = this.m_pThemeStyle;
			if (pThemeStyle != null)
			{
				NativeModule.UniqueThemeStyleRemoveAll((NativeCore.GSUniqueThemeStyle*)pThemeStyle);
			}
			GC.KeepAlive(this);
		}

		public unsafe void RemoveAt(int nIndex)
		{
			NativeCore.GSThemeStyle* pThemeStyle = this.m_pThemeStyle;
			if (pThemeStyle != null)
			{
				// nIndex goes to the native call with no managed range check.
				NativeModule.UniqueThemeStyleRemoveAt((NativeCore.GSUniqueThemeStyle*)pThemeStyle, nIndex);
			}
			GC.KeepAlive(this);
		}

		public unsafe int GetCount()
		{
			NativeCore.GSThemeStyle* pThemeStyle = this.m_pThemeStyle;
			int result;
			if (pThemeStyle != null)
			{
				int count = NativeModule.UniqueThemeStyleGetCount((NativeCore.GSUniqueThemeStyle*)pThemeStyle);
				GC.KeepAlive(this);
				result = count;
			}
			else
			{
				GC.KeepAlive(this);
				result = 0;
			}
			return result;
		}

		public override unsafe BELMEVANThemeStyle Clone()
		{
			if (this.m_pThemeStyle == null)
			{
				// Unlike the other members, Clone fails loudly on a null pointer instead of
				// returning a default.
				throw new ObjectDisposedException("BELMEVANUniqueThemeStyle", InternationalResources.GetString(InternationalResources.InnerHandleNull));
			}
			GC.KeepAlive(this);
			return new BELMEVANUniqueThemeStyle(this);
		}
	}
}
