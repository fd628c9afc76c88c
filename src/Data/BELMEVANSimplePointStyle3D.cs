/*
 * Wraps a native simple 3D point style pointer, held in the base class's m_pStyle, and reads its
 * color and size from native memory and writes its size back. A wrapper either owns a native clone
 * (m_bDisposable true) or borrows a pointer that it must not free. Each accessor checks the
 * pointer for null and falls back to a default. Each accessor also calls GC.KeepAlive so the
 * wrapper stays reachable until the native call returns.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using ZalveTia.Globe;

namespace ZalveTia.Data
{
	public class BELMEVANSimplePointStyle3D : BELMEVANPointStyle3D
	{
		public unsafe BELMEVANSimplePointStyle3D(BELMEVANSimplePointStyle3D style3D)
		{
			bool constructed = false;
			try
			{
				// The copy constructor clones the native style instead of sharing the pointer, so
				// each wrapper frees only its own copy.
				this.m_pStyle = NativeModule.StyleClone(style3D.m_pStyle);
				this.m_bDisposable = true;
				constructed = true;
			}
			finally
			{
				// If the clone throws, constructed stays false and the base dispose runs before
				// the exception leaves the constructor.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANSimplePointStyle3D(NativeCore.GSSimplePointStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
		{
			bool constructed = false;
			try
			{
				// bCloned decides ownership: true clones and owns the copy, while false borrows
				// the caller's pointer and m_bDisposable false keeps disposal from freeing it.
				if (bCloned)
				{
					this.m_pStyle = NativeModule.StyleClone((NativeCore.GSStyle*)pStyle);
					this.m_bDisposable = true;
					constructed = true;
				}
				else
				{
					this.m_pStyle = (NativeCore.GSStyle*)pStyle;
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

		public unsafe Color PointColor
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				Color result;
				if (pStyle != null)
				{
					Color color = BELMEVANConverter.ToColor(NativeModule.SimplePointStyle3DGetPointColor((NativeCore.GSSimplePointStyle3D*)pStyle));
					GC.KeepAlive(this);
					result = color;
				}
				else
				{
					// A null pointer, as after disposal, yields White instead of failing.
					Color color = Color.White;
					GC.KeepAlive(this);
					result = color;
				}
				return result;
			}
		}

		public unsafe double PointSize
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				double result;
				if (pStyle != null)
				{
					double size = NativeModule.SimplePointStyle3DGetPointSize((NativeCore.GSSimplePointStyle3D*)pStyle);
					GC.KeepAlive(this);
					result = size;
				}
				else
				{
					GC.KeepAlive(this);
					result = 1.0;
				}
				return result;
			}
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					// The value is narrowed to float, so reading PointSize back can differ
					// slightly from a double that float cannot hold exactly.
					NativeModule.SimplePointStyle3DSetPointSize((NativeCore.GSSimplePointStyle3D*)pStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		public override BELMEVANStyle Clone()
		{
			// Produces an owning copy through the copy constructor.
			return new BELMEVANSimplePointStyle3D(this);
		}
	}
}
