using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZalveTia.Data
{
	/// <summary>
	/// A closured polyon3d object
	/// </summary>
	public partial class BELMEVANGeoPolygon3D : BELMEVANGeometry {

		#region public properties

		/// <summary>
		/// Gets the area.
		/// </summary>
		/// <value>The area.</value>
		public unsafe double Area
		{
			get
			{
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					double dRet = NativeCore.DLLImport.gsgeopolyon3d_getarea((NativeCore.GSGeoPolygon3D*)pGSGeometry);

					//POSTCONDITION:
					GC.KeepAlive(this);

					return dRet;

				}
				GC.KeepAlive(this);
				// A null geometry reports zero area.
				return 0;
			}
		}

		/// <summary>
		/// Gets the perimeter.
		/// </summary>
		/// <value>The perimeter.</value>
		public double Perimeter
		{
			get
			{
				// Always returns 0 and never queries the native geometry.
				return 0;
			}
		}

		/// <summary>
		/// Gets the rotate.
		/// </summary>
		/// <value>The rotate.</value>
		public unsafe double Rotate
		{
			get
			{
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					double dRet = NativeCore.DLLImport.gsgeopolygon3d_getrotate((NativeCore.GSGeoPolygon3D*)pGSGeometry);
					//POSTCONDITION:
					GC.KeepAlive(this);
					return dRet;
				}
				GC.KeepAlive(this);
				return 0;
			}
		}

		#endregion

		#region Public functions

		/// <summary>
		///  Converts the closed domain to GeoPolyline
		/// </summary>
		/// <returns>返回一个GeoPolyline</returns>
		public BELMEVANGeoPolyline3D ConvertToGeoPolyline3D()
		{
			// true requests a closed polyline; the no-closed variant passes false.
			return ConvertToPolyline3D(true);
		}
		/// <summary>
		/// Converts to no closed geo polylilne3 D.
		/// </summary>
		/// <returns>a no closed polyline3d object</returns>
		public BELMEVANGeoPolyline3D ConvertToNoClosedGeoPolylilne3D()
		{
			return ConvertToPolyline3D(false);
		}

		/// <summary>
		/// Converts the polygon's parts to a new polyline.
		/// </summary>
		/// <param name="bClosed">True to close each part; false to leave it open.</param>
		/// <returns>A new polyline, or null when there is no native polygon.</returns>
		unsafe BELMEVANGeoPolyline3D ConvertToPolyline3D(bool bClosed)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry == null)
			{
				return null;
			}

			BELMEVANGeoPolyline3D polyline = new BELMEVANGeoPolyline3D();
			NativeCore.DLLImport.gsgeopolygon3d_converttopolyline3d((NativeCore.GSGeoPolygon3D*)pGSGeometry,
				(NativeCore.GSGeoPolyline3D*)polyline.gscHandle, bClosed ? (byte)1 : (byte)0);

			GC.KeepAlive(this);
			return polyline;
		}

		/// <summary>
		///  Deletes  a part
		/// </summary>
		/// <param name="index">The part index</param>
		/// <returns>bool value to indicate the flag.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemovePart(int index)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry == null)
			{
				return false;
			}

			bool bRet = !(NativeCore.DLLImport.gsgeopolygon3d_removepart((NativeCore.GSGeoPolygon3D*)pGSGeometry, index) == 0);

			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// Reverses the polygon.
		/// </summary>
		/// <returns>bool value to indicate the flag.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Reverse()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry == null)
			{
				return false;
			}

			bool bRet = !(NativeCore.DLLImport.gsgeopolygon3d_reverse(
				(NativeCore.GSGeoPolygon3D*)pGSGeometry) == 0);

			GC.KeepAlive(this);

			return bRet;
		}


		/// <summary>
		/// Smoothes the polyline to spline.
		/// </summary>
		/// <param name="bIgnoreZ">if ignore Z,ignore Z.]</param>
		public unsafe void SmoothToSpline([MarshalAs(UnmanagedType.U1)]bool bIgnoreZ)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				NativeCore.DLLImport.gsgeopolygon3d_smooth((NativeCore.GSGeoPolygon3D*)pGSGeometry,
					bIgnoreZ ? (byte)1 : (byte)0);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Removes the redundant point.
		/// </summary>
		/// <param name="dToleranceXY">The tolerance in X and Y direction</param>
		/// <param name="bIgnoreZ">if ignore Z,copy Z value from the original point.]</param>
		/// <param name="dToleranceZ">The tolerance in Z direction.</param>
		public unsafe void RemoveRedundant(double dToleranceXY, [MarshalAs(UnmanagedType.U1)]
										  bool bIgnoreZ, double dToleranceZ)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				NativeCore.DLLImport.gsgeopolygon3d_removeredundant((NativeCore.GSGeoPolygon3D*)pGSGeometry,
					dToleranceXY, bIgnoreZ ? (byte)1 : (byte)0, dToleranceZ);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Inserts the points between the start and end points of per segment
		/// Until the length of each segment is no more than the given maximums
		/// </summary>
		/// <param name="dMaxGap">The max gap</param>
		/// <param name="bIgnoreZ">if ignore Z,copy Z value from the original point.]</param>
		public unsafe void InsertPointsToLine(double dMaxGap,
			[MarshalAs(UnmanagedType.U1)]bool bIgnoreZ)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				NativeCore.DLLImport.gsgeopolygon3d_insertline(
					(NativeCore.GSGeoPolygon3D*)pGSGeometry, dMaxGap, bIgnoreZ ? (byte)1 : (byte)0);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Removes  the all of the self-intersection points.
		/// </summary>
		public unsafe void RemoveSelfIntersection()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				// The flag is always passed as 1; callers cannot choose it.
				NativeCore.DLLImport.gsgeopolygon3d_removeselfintersection(
					(NativeCore.GSGeoPolygon3D*)pGSGeometry, (byte)1);
			}
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Clones this geometry.
		/// </summary>
		/// <returns>The cloned geometry</returns>
		public override BELMEVANGeometry Clone()
		{
			return new BELMEVANGeoPolygon3D(this);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a new empty <see cref="BELMEVANGeoPolygon3D"/>.
		/// </summary>
		public unsafe BELMEVANGeoPolygon3D()
		{
			m_pGeometry = (NativeCore.GSGeometry*)NativeCore.DLLImport.gsgeopolygon3d_new();
			m_bDisposable = true;
		}

		/// <summary>
		/// Constructs a deep copy of the given polygon.
		/// </summary>
		/// <param name="geoPolygon">The source polygon.</param>
		public unsafe BELMEVANGeoPolygon3D(BELMEVANGeoPolygon3D geoPolygon)
		{
			// An empty source yields an empty wrapper rather than an exception.
			m_pGeometry = (geoPolygon == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geoPolygon.m_pGeometry);
			m_bDisposable = true;
		}

		/// <summary>
		/// With bClone set the native polygon is copied and this wrapper owns the copy;
		/// otherwise it only borrows the pointer and never deletes it.
		/// </summary>
		internal unsafe BELMEVANGeoPolygon3D(NativeCore.GSGeoPolygon3D* pGSGeoPolygon3D, bool bClone)
		{
			m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGSGeoPolygon3D)
				: (NativeCore.GSGeometry*)pGSGeoPolygon3D;
			m_bDisposable = bClone;
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="bDisposing">if set to <c>true</c> [bDisposing].</param>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			// Forwards the flag unchanged to the base release; the catch blocks only rethrow.
			if (bDisposing)
			{
				// right now, the dispose operation looks same of the base dispose.
				try
				{
					base.Dispose(true);
				}
				catch
				{
					throw;
				}
			}
			else
			{
				try
				{
					base.Dispose(false);
				}
				catch
				{
					throw;
				}
			}
		}

		#endregion

	}
}
