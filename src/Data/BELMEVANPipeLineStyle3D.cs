/*
 * Wraps a native pipe-line style pointer with colour, radius, thickness, corner slice angle and
 * slice count, and serves as the base of the electric-line style. Each getter returns the native
 * value, or White, 0.0 or 0 when m_pStyle is null, and each setter then does nothing. Every
 * accessor calls GC.KeepAlive(this) after the native call so the wrapper stays reachable until it
 * returns. The internal constructor either holds afxi's pointer flagged disposable or the caller's
 * pointer flagged not disposable.
 */
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{

	public class BELMEVANPipeLineStyle3D : BELMEVANLineStyle3D
	{
		/// <summary>
		/// Holds the pointer returned by Module1.afxi for the source's m_pStyle, flagged
		/// disposable; the source keeps its own pointer and flag untouched.
		/// </summary>
		public unsafe BELMEVANPipeLineStyle3D(BELMEVANPipeLineStyle3D style3D)
		{
			bool constructed = false;
			try
			{
				this.m_pStyle = Module1.afxi(style3D.m_pStyle);
				this.m_bDisposable = true;
				constructed = true;
			}
			finally
			{
				// If the copy throws before constructed is set, the partly built object releases whatever
				// it holds instead of leaving a half-initialised handle.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

        /// <summary>
        /// The electric-line style calls this with bCloned false to get the borrowed setup before
        /// replacing it. With bCloned true, the pointer comes from afxi and is flagged disposable.
        /// </summary>
        internal unsafe BELMEVANPipeLineStyle3D(NativeCore.GSPipeLineStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
		{
			bool constructed = false;
			try
			{
				if (bCloned)
				{
					this.m_pStyle = Module1.afxi((NativeCore.GSStyle*)pStyle);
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

		public unsafe System.Drawing.Color LineColor
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				System.Drawing.Color result;
				if (pStyle != null)
				{
					// The native colour is returned as an integer and converted with
					// BELMEVANConverter.ToColor; the property has no setter.
					result = BELMEVANConverter.ToColor((uint)Module1.aity((NativeCore.GSPipeLineStyle3D*)pStyle));
					System.GC.KeepAlive(this);
				}
				else
				{
					result = System.Drawing.Color.White;
					System.GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe double Radius
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				double result;
				if (pStyle != null)
				{
					result = Module1.aitw((NativeCore.GSPipeLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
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
					Module1.aitv((NativeCore.GSPipeLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe double Thickness
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				double result;
				if (pStyle != null)
				{
					result = Module1.aits((NativeCore.GSPipeLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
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
					Module1.aitr((NativeCore.GSPipeLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe double CornerSliceAngle
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				double result;
				if (pStyle != null)
				{
					result = Module1.aitu((NativeCore.GSPipeLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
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
					Module1.aitt((NativeCore.GSPipeLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Slice falls back to 0 on a null handle, and any value set then is dropped, so reading it
		/// back still gives 0.
		/// </summary>
		public unsafe int Slice
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				int result;
				if (pStyle != null)
				{
					result = Module1.aitq((NativeCore.GSPipeLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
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
					Module1.aitp((NativeCore.GSPipeLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		public override BELMEVANStyle Clone()
		{
			return new BELMEVANPipeLineStyle3D(this);
		}
	}
}
