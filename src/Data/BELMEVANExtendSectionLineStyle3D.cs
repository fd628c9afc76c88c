/*
 * Wraps a native extended section-line style: four flags, an offset, a thickness and an angle,
 * plus section points that can be built from radii or a geometry, rotated, and read back as a
 * BELMEVANPoint3ds. Each accessor and action calls one Module1 function when m_pStyle is non-null,
 * then calls GC.KeepAlive(this) so the wrapper stays reachable until that call has returned. On a
 * null pointer, setters and actions do nothing, and getters return fixed fallbacks: true for the
 * flags, White for the colour, 0.0 for the numbers and null for the points.
 */
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
	public class BELMEVANExtendSectionLineStyle3D : BELMEVANLineStyle3D
	{
		/// <summary>
		/// No pointer is passed to a base constructor here, so if afxi throws, base.Dispose(true)
		/// runs before this body has assigned m_pStyle.
		/// </summary>
		public unsafe BELMEVANExtendSectionLineStyle3D(BELMEVANExtendSectionLineStyle3D style3D)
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

        /// <summary>
        /// With bCloned true, the pointer returned by Module1.afxi(pStyle) is stored with
        /// m_bDisposable true. With bCloned false, pStyle itself is stored with m_bDisposable
        /// false. Both branches set bSucceeded, so the finally only disposes when afxi throws.
        /// </summary>
        internal unsafe BELMEVANExtendSectionLineStyle3D(NativeCore.GSExtendSectionLineStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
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

		public unsafe bool IsClosed
		{
			// U1 marshals the flag as a single byte. The value is afyk's result compared with 0,
			// so any non-zero byte reads as true.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					bool closed = Module1.afyk((NativeCore.GSExtendSectionLineStyle3D*)pStyle) != 0;
					System.GC.KeepAlive(this);
					result = closed;
				}
				else
				{
					System.GC.KeepAlive(this);
					// A null handle reports true here and for the three flags below, the reverse
					// of the polygon style's false fallbacks.
					result = true;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					// The flag reaches the native setter as byte 1 or 0.
					Module1.afyj((NativeCore.GSExtendSectionLineStyle3D*)pStyle, (byte)(value ? 1 : 0));
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe bool IsEndsClosed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					bool endsClosed = Module1.afyi((NativeCore.GSExtendSectionLineStyle3D*)pStyle) != 0;
					System.GC.KeepAlive(this);
					result = endsClosed;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = true;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.afyh((NativeCore.GSExtendSectionLineStyle3D*)pStyle, (byte)(value ? 1 : 0));
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe bool IsNormalSmooth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					bool normalSmooth = Module1.afyg((NativeCore.GSExtendSectionLineStyle3D*)pStyle) != 0;
					System.GC.KeepAlive(this);
					result = normalSmooth;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = true;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.afyf((NativeCore.GSExtendSectionLineStyle3D*)pStyle, (byte)(value ? 1 : 0));
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe bool IsConerSmooth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					bool cornerSmooth = Module1.afye((NativeCore.GSExtendSectionLineStyle3D*)pStyle) != 0;
					System.GC.KeepAlive(this);
					result = cornerSmooth;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = true;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.afyd((NativeCore.GSExtendSectionLineStyle3D*)pStyle, (byte)(value ? 1 : 0));
				}
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Read-only. The native colour comes back as an integer, and BELMEVANConverter.ToColor
		/// turns it into a Color; White is the fallback for a null handle.
		/// </summary>
		public unsafe System.Drawing.Color LineColor
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				System.Drawing.Color result;
				if (pStyle != null)
				{
					System.Drawing.Color color = BELMEVANConverter.ToColor((uint)Module1.afyc((NativeCore.GSExtendSectionLineStyle3D*)pStyle));
					System.GC.KeepAlive(this);
					result = color;
				}
				else
				{
					result = System.Drawing.Color.White;
					System.GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe double CornerAxisOffset
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				double result;
				if (pStyle != null)
				{
					double cornerAxisOffset = Module1.afya((NativeCore.GSExtendSectionLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
					result = cornerAxisOffset;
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
					Module1.afxz((NativeCore.GSExtendSectionLineStyle3D*)pStyle, value);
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
					double thickness = Module1.afxw((NativeCore.GSExtendSectionLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
					result = thickness;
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
					Module1.afxv((NativeCore.GSExtendSectionLineStyle3D*)pStyle, value);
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
					double cornerSliceAngle = Module1.afxy((NativeCore.GSExtendSectionLineStyle3D*)pStyle);
					System.GC.KeepAlive(this);
					result = cornerSliceAngle;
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
					Module1.afxx((NativeCore.GSExtendSectionLineStyle3D*)pStyle, value);
				}
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// EnumAlign is cast to the native GSEnumAlign by number, so the two enums must keep the
		/// same values.
		/// </summary>
		public unsafe void SetAnchorByAlign(EnumAlign eAlign)
		{
			NativeCore.GSStyle* pStyle = this.m_pStyle;
			if (pStyle != null)
			{
				Module1.afxs((NativeCore.GSExtendSectionLineStyle3D*)pStyle, (global::NativeCore.GSEnumAlign)eAlign);
			}
			System.GC.KeepAlive(this);
		}

		public unsafe void SetSectionPointsByGeometry(BELMEVANGeometry geometry)
		{
			// A null geometry is skipped just like a null handle; otherwise the geometry's
			// gscHandle is handed to afxr.
			if (this.m_pStyle != null && geometry != null)
			{
				Module1.afxr((NativeCore.GSExtendSectionLineStyle3D*)this.m_pStyle, geometry.gscHandle);
			}
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The angle is passed through as given in degrees with no normalising here, so 370 reaches
		/// afxp as 370.
		/// </summary>
		public unsafe void RotateSectionPoints(double dAngleDegree)
		{
			NativeCore.GSStyle* pStyle = this.m_pStyle;
			if (pStyle != null)
			{
				Module1.afxp((NativeCore.GSExtendSectionLineStyle3D*)pStyle, dAngleDegree);
			}
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// nSlices arrives as a double and the int cast truncates it toward zero before afxo is
		/// called: 12.9 becomes 12 and -2.5 becomes -2.
		/// </summary>
		public unsafe void CreateSectionPoints(double dRadiusX, double dRadiusY, double nSlices)
		{
			NativeCore.GSStyle* pStyle = this.m_pStyle;
			if (pStyle != null)
			{
				Module1.afxo((NativeCore.GSExtendSectionLineStyle3D*)pStyle, dRadiusX, dRadiusY, (int)nSlices);
			}
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Calls the same native name afxo as the two-radius overload, but with one radius and an
		/// int slice count, so nothing is truncated here.
		/// </summary>
		public unsafe void CreateSectionPoints(double dRadius, int nSlices)
		{
			NativeCore.GSStyle* pStyle = this.m_pStyle;
			if (pStyle != null)
			{
				Module1.afxo((NativeCore.GSExtendSectionLineStyle3D*)pStyle, dRadius, nSlices);
			}
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The native GSPoint3Ds pointer from afxq is converted through
		/// BELMEVANConverter.ToPoint3ds. Callers must handle null, which comes back when the handle
		/// is null.
		/// </summary>
		public unsafe BELMEVANPoint3ds GetSectionPoints()
		{
			NativeCore.GSStyle* pStyle = this.m_pStyle;
			BELMEVANPoint3ds result;
			if (pStyle != null)
			{
				NativeCore.GSPoint3Ds* points = Module1.afxq((NativeCore.GSExtendSectionLineStyle3D*)pStyle);
				BELMEVANPoint3ds gsopoint3ds = BELMEVANConverter.ToPoint3ds(points);
				System.GC.KeepAlive(this);
				result = gsopoint3ds;
			}
			else
			{
				System.GC.KeepAlive(this);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Unlike the polygon style, this does not test m_pStyle first. The copy constructor passes
		/// it straight to afxi and flags the result disposable.
		/// </summary>
		public override BELMEVANStyle Clone()
		{
			return new BELMEVANExtendSectionLineStyle3D(this);
		}
	}
}
