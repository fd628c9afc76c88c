using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
	public partial class BELMEVANPolygonStyle3D : BELMEVANStyle3D
	{
		/// <summary>
		/// Both polygon flags return false when there is no handle, and their setters then do
		/// nothing.
		/// </summary>
		public unsafe bool OutLineVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				NativeCore.GSStyle* pStyle = this.m_pStyle;
				bool result;
				if (pStyle != null)
				{
					int num = (Module1.aivf((NativeCore.GSPolygonStyle3D*)pStyle) != 0) ? 1 : 0;
					bool flag = num != 0;
					System.GC.KeepAlive(this);
					result = flag;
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
					int num = (Module1.aivd((NativeCore.GSPolygonStyle3D*)pStyle) != 0) ? 1 : 0;
					bool flag = num != 0;
					System.GC.KeepAlive(this);
					result = flag;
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

		/// <summary>
		/// Unlike the other Clone methods, this one refuses to copy a null handle and throws
		/// ObjectDisposedException with a localised message.
		/// </summary>
		public override unsafe BELMEVANStyle Clone()
		{
			bool flag = this.m_pStyle == null;
			if (flag)
			{
				throw new System.ObjectDisposedException("BELMEVANPolygonStyle3D", InternationalResources.GetString(InternationalResources.InnerHandelNull));
			}
			// Keeps this object alive past the null check so the handle cannot be finalised before
			// the copy constructor reads it.
			System.GC.KeepAlive(this);
			return new BELMEVANPolygonStyle3D(this);
		}
	}
}
