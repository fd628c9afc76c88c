/*
 * Wraps a native electric-line style pointer and adds a curve factor and a segment count to the
 * pipe-line style it derives from. Each accessor reads m_pStyle, calls one Module1 function on it,
 * and then calls GC.KeepAlive(this) so the wrapper stays reachable until the native call has
 * returned. On a null pointer, getters return 0 and setters do nothing. Both constructors first
 * pass the pointer to the base as borrowed, then set their own ownership in the body.
 */
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
	public class BELMEVANElecLineStyle3D : BELMEVANPipeLineStyle3D
	{
		/// <summary>
		/// The base constructor first stores the source's pointer with m_bDisposable false. The
		/// body then replaces it with the pointer from Module1.afxi and flags it disposable. If
		/// afxi throws, bSucceeded stays false, and base.Dispose(true) runs while m_pStyle still
		/// holds the source's pointer flagged false.
		/// </summary>
		public unsafe BELMEVANElecLineStyle3D(BELMEVANElecLineStyle3D style3D) : base((NativeCore.GSPipeLineStyle3D*)style3D.m_pStyle, false)
		{
			bool bSucceeded = false;
			try
			{
				this.m_pStyle = Module1.afxi(style3D.m_pStyle);
				this.m_bDisposable = true;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					base.Dispose(true);
				}
			}
		}

        internal unsafe BELMEVANElecLineStyle3D(NativeCore.GSElecLineStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned) : base((NativeCore.GSPipeLineStyle3D*)pStyle, false)
		{
			bool bSucceeded = false;
			try
			{
				if (bCloned)
				{
					this.m_pStyle = Module1.afxi((NativeCore.GSStyle*)pStyle);
					this.m_bDisposable = true;
					bSucceeded = true;
				}
				else
				{
					this.m_pStyle = (NativeCore.GSStyle*)pStyle;
					this.m_bDisposable = false;
					bSucceeded = true;
				}
			}
			finally
			{
				if (!bSucceeded)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe double CurveFactor
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				double result;
				if (pStyle != null)
				{
					double curveFactor = Module1.afxe((NativeCore.GSElecLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
					result = curveFactor;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.afxd((NativeCore.GSElecLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe int Segments
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				int result;
				if (pStyle != null)
				{
					int segments = Module1.afxg((NativeCore.GSElecLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
					result = segments;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = 0;
				}
				return result;
			}
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.afxf((NativeCore.GSElecLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		public override BELMEVANStyle Clone()
		{
			return new BELMEVANElecLineStyle3D(this);
		}
	}

}
