namespace ZalveTia.Data
{
	public partial class BELMEVANEntityStyle3D : BELMEVANStyle3D
	{
		/// <summary>
		/// With a null handle this returns Solid instead of throwing. Values are cast straight
		/// between the managed and native enums, so both must keep matching numeric values.
		/// </summary>
		public unsafe EnumPolygonMode PolygonMode
		{
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				EnumPolygonMode result;
				if (pStyle != null)
				{
					global::NativeCore.PolygonMode polygonMode = Module1.afxk((NativeCore.GSEntityStyle3D*)pStyle);
					System.GC.KeepAlive(this);
					result = (EnumPolygonMode)polygonMode;
				}
				else
				{
					System.GC.KeepAlive(this);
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

		/// <summary>
		/// Produces a copy through the copy constructor.
		/// </summary>
		public override BELMEVANStyle Clone()
		{
			return new BELMEVANEntityStyle3D(this);
		}
	}
}
