/*
 * Wraps a native three-dimensional marker style and exposes its text style, text avoidance, text
 * visibility and icon visibility as managed properties. Each constructor passes null and false to
 * the base, then sets m_pStyle and m_bDisposable itself. A pointer that comes from Module1.afxi is
 * marked disposable, while a pointer passed in with bCloned false is kept as given and marked not
 * disposable. Every property checks m_pStyle for null before any native call; on a null handle a
 * read returns null or false and a write is dropped. Clone builds a new wrapper through the copy
 * constructor.
 */
using System;
using System.Runtime.InteropServices;
using ZalveTia.Data;

namespace ZalveTia.Data
{
	// 三维标注样式
	public class BELMEVANMarkerStyle3D : BELMEVANIconPointStyle3D
	{
		/// <summary>
		/// style3D must be non-null, because its m_pStyle is read without a check. The new wrapper
		/// always stores the pointer Module1.afxi returns and marks it disposable. If that
		/// assignment throws, the finally block disposes the half-built object through the base.
		/// </summary>
		public unsafe BELMEVANMarkerStyle3D(BELMEVANMarkerStyle3D style3D) : base(null, false)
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
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// With bCloned true, the wrapper stores what Module1.afxi returns and marks it disposable.
		/// With bCloned false, pStyle is stored as is and m_bDisposable is false.
		/// </summary>
		internal unsafe BELMEVANMarkerStyle3D(NativeCore.GSMarkerStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned) : base(null, false)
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

		// 标注文字样式
		public unsafe BELMEVANTextStyle TextStyle
		{
			get
			{
				if (this.m_pStyle != null)
				{
					// A null native text style gives null, the same result as a null handle.
					NativeCore.GSTextStyle* pTextStyle = Module1.aijg((NativeCore.GSMarkerStyle3D*)this.m_pStyle);
					if (pTextStyle != null)
					{
						GC.KeepAlive(this);
						return new BELMEVANTextStyle(pTextStyle, 0);
					}
				}
				return null;
			}
			set
			{
				if (this.m_pStyle != null)
				{
					// Null is sent to Module1.aijf with a null pointer, while any other value goes
					// to Module1.aije with its native handle, so the two cases use different
					// native calls.
					if (value == null)
					{
						Module1.aijf((NativeCore.GSMarkerStyle3D*)this.m_pStyle, null);
					}
					else
					{
						Module1.aije((NativeCore.GSMarkerStyle3D*)this.m_pStyle, value.gscHandle);
					}
					GC.KeepAlive(this);
				}
			}
		}

		// 文字是否避让
		public unsafe bool TextAvoidance
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (this.m_pStyle != null)
				{
					// The native flag comes back as a byte, and any nonzero value reads as true;
					// the other two flags below work the same way.
					result = Module1.aijd((NativeCore.GSMarkerStyle3D*)this.m_pStyle) != 0;
					GC.KeepAlive(this);
				}
				else
				{
					GC.KeepAlive(this);
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_pStyle != null)
				{
					// True is written as byte 1 and false as 0, and on a null handle the write is
					// silently dropped.
					Module1.aijc((NativeCore.GSMarkerStyle3D*)this.m_pStyle, (byte)(value ? 1 : 0));
				}
				GC.KeepAlive(this);
			}
		}

		// 文字是否可见
		public unsafe bool TextVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (this.m_pStyle != null)
				{
					result = Module1.aijb((NativeCore.GSMarkerStyle3D*)this.m_pStyle) != 0;
					GC.KeepAlive(this);
				}
				else
				{
					GC.KeepAlive(this);
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_pStyle != null)
				{
					Module1.aija((NativeCore.GSMarkerStyle3D*)this.m_pStyle, (byte)(value ? 1 : 0));
				}
				GC.KeepAlive(this);
			}
		}

		// 图标是否可见
		public unsafe bool IconVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (this.m_pStyle != null)
				{
					result = Module1.aiiz((NativeCore.GSMarkerStyle3D*)this.m_pStyle) != 0;
					GC.KeepAlive(this);
				}
				else
				{
					GC.KeepAlive(this);
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_pStyle != null)
				{
					Module1.aiiy((NativeCore.GSMarkerStyle3D*)this.m_pStyle, (byte)(value ? 1 : 0));
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The copy constructor makes the clone store its own pointer from Module1.afxi and marks
		/// it disposable.
		/// </summary>
		public override BELMEVANStyle Clone()
		{
			return new BELMEVANMarkerStyle3D(this);
		}
	}
}
