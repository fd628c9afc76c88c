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
		/// Constructs a new point.
		/// </summary>
		public unsafe BELMEVANGeoPoint3D()
		{
			m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoPoint3D);
			m_bDisposable = true;
		}

		/// <summary>
		/// Constructs a deep copy of the given point.
		/// </summary>
		public unsafe BELMEVANGeoPoint3D(BELMEVANGeoPoint3D geometry)
		{
			m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
			m_bDisposable = true;
		}

		/// <summary>
		/// With bClone set the wrapper owns a copy of the native point; otherwise it borrows the pointer.
		/// </summary>
		internal unsafe BELMEVANGeoPoint3D(NativeCore.GSGeoPoint3D* pGeometry, bool bClone)
		{
			m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
			m_bDisposable = bClone;
		}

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
