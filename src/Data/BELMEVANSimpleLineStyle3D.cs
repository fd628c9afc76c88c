/*
 * Wraps a native three-dimensional simple line style and exposes its colour, width, line type and
 * dash pattern. The constructors set m_pStyle and m_bDisposable as the marker style does: a
 * pointer from Module1.afxi is marked disposable, and a pointer passed with bCloned false is kept
 * as given. On a null handle each property returns a fixed default (white, 1.0, Solid, 65535) and
 * ignores writes. LineType and LinePattern share one native setter, Module1.aixt, which takes both
 * a type and a pattern, so writing either property writes both values.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalveTia.Data;

namespace ZalveTia.Data
{
	// 三维简单线样式
	public class BELMEVANSimpleLineStyle3D : BELMEVANLineStyle3D
	{
		/// <summary>
		/// Unlike the marker style, this constructor builds the base with its parameterless
		/// constructor. If the copy throws, the finally block disposes through this.Dispose.
		/// </summary>
		public unsafe BELMEVANSimpleLineStyle3D(BELMEVANSimpleLineStyle3D style3D)
		{
			bool constructed = false;
			try
			{m_pStyle =  Module1.afxi(style3D.m_pStyle); 
			m_bDisposable = true;
			constructed = true; }
			finally
			{
				if (!constructed)
				{
					this.Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANSimpleLineStyle3D(NativeCore.GSSimpleLineStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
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
					this.Dispose(true);
				}
			}
		}

		public unsafe System.Drawing.Color LineColor
		{
			get
			{
				System.Drawing.Color result;
				if (this.m_pStyle != null)
				{
					// LineColor has only a getter, and BELMEVANConverter.ToColor turns the native
					// value into a System.Drawing.Color.
					System.Drawing.Color color = BELMEVANConverter.ToColor(Module1.aixy((NativeCore.GSSimpleLineStyle3D*)this.m_pStyle));
					GC.KeepAlive(this);
					result = color;
				}
				else
				{
					System.Drawing.Color color = System.Drawing.Color.White;
					GC.KeepAlive(this);
					result = color;
				}
				return result;
			}
		}

		public unsafe double LineWidth
		{
			get
			{
				double result;
				if (this.m_pStyle != null)
				{
					double width = Module1.aixw((NativeCore.GSSimpleLineStyle3D*)this.m_pStyle);
					GC.KeepAlive(this);
					result = width;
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
				if (this.m_pStyle != null)
				{
					// The width is narrowed to float on the way in, so a value such as 0.1 can
					// read back slightly different through the getter.
					Module1.aixv((NativeCore.GSSimpleLineStyle3D*)this.m_pStyle, (float)value);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe EnumLineType LineType
		{
			get
			{
				EnumLineType result;
				if (m_pStyle != null)
				{
					NativeCore.GSELineType enumType = Module1.aixu((NativeCore.GSSimpleLineStyle3D*)this.m_pStyle);
					GC.KeepAlive(this);
					// The native enum is cast straight to EnumLineType, so both enums must keep
					// the same numeric values.
					result = (EnumLineType)enumType;
				}
				else
				{
					GC.KeepAlive(this);
					result = EnumLineType.Solid;
				}
				return result;
			}
			set
			{
				if (m_pStyle != null)
				{
					// Writing a line type also writes the pattern 65535, the same value
					// LinePattern reports on a null handle.
					Module1.aixt((NativeCore.GSSimpleLineStyle3D*)this.m_pStyle, (NativeCore.GSELineType)value, 65535);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe ushort LinePattern
		{
			get
			{
				ushort result;
				if (m_pStyle != null)
				{
					ushort wPattern = Module1.aixs((NativeCore.GSSimpleLineStyle3D*)m_pStyle);
					GC.KeepAlive(this);
					result = wPattern;
				}
				else
				{
					GC.KeepAlive(this);
					result = 65535;
				}
				return result;
			}
			set
			{
				if (m_pStyle != null)
				{
					// The same call also passes line type 5, so LinePattern and LineType cannot be
					// set independently of each other.
					Module1.aixt((NativeCore.GSSimpleLineStyle3D*)m_pStyle, (NativeCore.GSELineType)5, value);
				}
				GC.KeepAlive(this);
			}
		}

		public override unsafe BELMEVANStyle Clone()
		{
			// A null handle is refused with ObjectDisposedException, which names this class and
			// uses the InnerHandleNull message.
			if (this.m_pStyle == null)
			{
				throw new System.ObjectDisposedException("BELMEVANSimpleLineStyle3D", InternationalResources.GetString(InternationalResources.InnerHandleNull));
			}
			BELMEVANSimpleLineStyle3D result = new BELMEVANSimpleLineStyle3D(this);
			GC.KeepAlive(this);
			return result;
		}
	}
}
