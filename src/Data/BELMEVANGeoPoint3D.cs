using System;

namespace ZalveTia.Data
{
	/// <summary>
	/// The point object in the 3d world corordinate system.
	/// </summary>
	public partial class BELMEVANGeoPoint3D : BELMEVANGeometry
	{
		#region Public properties

		/// <summary>
		/// Gets or sets the X coordinate of the point.
		/// </summary>
		/// <value>The X coordinate of the point.</value>
		public unsafe double X
		{
			get
			{
				// No null check here: m_pGeometry is cast and passed straight to native code.
				double dRet = NativeCore.DLLImport.gsgeopoint3d_getx((NativeCore.GSGeoPoint3D*)m_pGeometry);
				GC.KeepAlive(this);
				return dRet;
			}
			set
			{
				NativeCore.DLLImport.gsgeopoint3d_setx((NativeCore.GSGeoPoint3D*)m_pGeometry, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the Y coordinate of the point.
		/// </summary>
		/// <value>The  Y coordinate of the point.</value>
		public unsafe double Y
		{
			get
			{
				double dRet = NativeCore.DLLImport.gsgeopoint3d_gety((NativeCore.GSGeoPoint3D*)m_pGeometry);
				GC.KeepAlive(this);
				return dRet;
			}
			set
			{
				NativeCore.DLLImport.gsgeopoint3d_sety((NativeCore.GSGeoPoint3D*)m_pGeometry, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the Z coordinate of the point.
		/// </summary>
		/// <value>The  Z coordinate of the point.</value>
		public unsafe double Z
		{
			get
			{
				double dRet = NativeCore.DLLImport.gsgeopoint3d_getz((NativeCore.GSGeoPoint3D*)m_pGeometry);
				GC.KeepAlive(this);
				return dRet;
			}
			set
			{
				NativeCore.DLLImport.gsgeopoint3d_setz((NativeCore.GSGeoPoint3D*)m_pGeometry, value);
				GC.KeepAlive(this);
			}
		}

		#endregion

		#region public functions

		/// <summary>
		/// Clones this geometry.
		/// </summary>
		/// <returns>The cloned geometry</returns>
		public override BELMEVANGeometry Clone()
		{
			// Clone builds a new wrapper from this one.
			return new BELMEVANGeoPoint3D(this);
		}

		#endregion
	}
}
