/*
 * Wraps a native entity style pointer and exposes its polygon mode. It maps between the native
 * PolygonMode and EnumPolygonMode by a numeric cast, so the two enums must keep matching values.
 */
namespace ZalveTia.Data
{
	public partial class BELMEVANEntityStyle3D : BELMEVANStyle3D
	{
		/// <summary>
		/// The copy owns a native copy of the source's style.
		/// </summary>
		public unsafe BELMEVANEntityStyle3D(BELMEVANEntityStyle3D style3D)
		{
			this.m_pStyle = Module1.afxi(style3D.m_pStyle);
			this.m_bDisposable = true;
		}

		/// <summary>
		/// With bCloned the wrapper owns a native copy; otherwise it borrows pStyle.
		/// </summary>
		internal unsafe BELMEVANEntityStyle3D(NativeCore.GSEntityStyle3D* pStyle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCloned)
		{
			this.m_pStyle = bCloned ? Module1.afxi((NativeCore.GSStyle*)pStyle) : (NativeCore.GSStyle*)pStyle;
			this.m_bDisposable = bCloned;
		}

		public unsafe EnumPolygonMode PolygonMode
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				EnumPolygonMode result;
				if (pStyle != null)
				{
					global::NativeCore.PolygonMode polygonMode = Module1.afxk((NativeCore.GSEntityStyle3D*)pStyle);
					// KeepAlive holds the wrapper reachable until afxk has returned with its
					// pointer.
					System.GC.KeepAlive(this);
					result = (EnumPolygonMode)polygonMode;
				}
				else
				{
					System.GC.KeepAlive(this);
					// A null handle makes the getter report Solid and the setter do nothing, so
					// reading after a write on a null handle still gives Solid.
					result = EnumPolygonMode.Solid;
				}
				return result;
			}
			set
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				if (pStyle != null)
				{
					Module1.afxj((NativeCore.GSEntityStyle3D*)pStyle, (global::NativeCore.PolygonMode)value);
				}
				System.GC.KeepAlive(this);
			}
		}

		public override BELMEVANStyle Clone()
		{
			return new BELMEVANEntityStyle3D(this);
		}
	}
}
