/*
 * Wraps a native polygon style pointer with two flags, outline visibility and fill. Both are
 * passed to native code as byte 1 or 0 and read back as true for any non-zero result. A null
 * pointer makes both getters return false and both setters do nothing. Clone is the one member
 * here that rejects a null pointer, throwing instead of building a wrapper.
 */
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
	public partial class BELMEVANPolygonStyle3D : BELMEVANStyle3D
	{
		/// <summary>
		/// Leaves m_pStyle unassigned for a subclass constructor to fill.
		/// </summary>
		protected BELMEVANPolygonStyle3D()
		{
		}

		/// <summary>
		/// The copy owns a native copy of the source's style.
		/// </summary>
		public unsafe BELMEVANPolygonStyle3D(BELMEVANPolygonStyle3D style3D)
		{
			this.m_pStyle = Module1.afxi(style3D.m_pStyle);
			this.m_bDisposable = true;
		}

		/// <summary>
		/// With bCloned the wrapper owns a native copy; otherwise it borrows pStyle.
		/// </summary>
		internal unsafe BELMEVANPolygonStyle3D(NativeCore.GSPolygonStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
		{
			this.m_pStyle = bCloned ? Module1.afxi((NativeCore.GSStyle*)pStyle) : (NativeCore.GSStyle*)pStyle;
			this.m_bDisposable = bCloned;
		}

		public unsafe bool OutLineVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					// KeepAlive follows the native read so the wrapper cannot be collected while
					// aivf uses its pointer.
					bool visible = Module1.aivf((NativeCore.GSPolygonStyle3D*)pStyle) != 0;
					System.GC.KeepAlive(this);
					result = visible;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.aive((NativeCore.GSPolygonStyle3D*)pStyle, (byte)(value ? 1 : 0));
				}
				System.GC.KeepAlive(this);
			}
		}

		public unsafe bool Fill
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					bool fill = Module1.aivd((NativeCore.GSPolygonStyle3D*)pStyle) != 0;
					System.GC.KeepAlive(this);
					result = fill;
				}
				else
				{
					System.GC.KeepAlive(this);
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.aivc((NativeCore.GSPolygonStyle3D*)pStyle, (byte)(value ? 1 : 0));
				}
				System.GC.KeepAlive(this);
			}
		}

		public override unsafe BELMEVANStyle Clone()
		{
			// A null handle throws ObjectDisposedException with the InnerHandleNull message. Since
			// GetString falls back to the key, the message is at least the key text when no
			// resource entry exists.
			if (this.m_pStyle == null)
			{
				throw new System.ObjectDisposedException("BELMEVANPolygonStyle3D", InternationalResources.GetString(InternationalResources.InnerHandleNull));
			}
			System.GC.KeepAlive(this);
			return new BELMEVANPolygonStyle3D(this);
		}
	}
}
