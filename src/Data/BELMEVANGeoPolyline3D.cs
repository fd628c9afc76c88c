using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZalveTia.Data
{
	/// <summary>
	/// A line in 3d world object
	/// </summary>
	public partial class BELMEVANGeoPolyline3D : BELMEVANGeometry
	{

		#region public properties

		/// <summary>
		/// Gets the part count.
		/// </summary>
		/// <value>The part count.</value>
		public unsafe int PartCount
		{
			get
			{
				int nRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					nRet = NativeCore.DLLImport.gsgeopolyline3d_getpartcount((NativeCore.GSGeoPolyline3D*)pGSGeometry);
				}
				else
				{
					nRet = 0;
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return nRet;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a new empty <see cref="BELMEVANGeoPolyline3D"/>.
		/// </summary>
		public unsafe BELMEVANGeoPolyline3D()
		{
			m_pGeometry = (NativeCore.GSGeometry*)NativeCore.DLLImport.gsgeopolyline3d_new();
			m_bDisposable = true;
		}

		/// <summary>
		/// Constructs a deep copy of the given polyline.
		/// </summary>
		/// <param name="geoPolyline">The source polyline.</param>
		public unsafe BELMEVANGeoPolyline3D(BELMEVANGeoPolyline3D geoPolyline)
		{
			// An empty source yields an empty wrapper rather than an exception.
			m_pGeometry = (geoPolyline == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geoPolyline.m_pGeometry);
			m_bDisposable = true;
		}

		/// <summary>
		/// With bClone set the native polyline is copied and this wrapper owns the copy;
		/// otherwise it only borrows the pointer and never deletes it.
		/// </summary>
		internal unsafe BELMEVANGeoPolyline3D(NativeCore.GSGeoPolyline3D* pGSGeoPolyline3D, bool bClone)
		{
			m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGSGeoPolyline3D)
				: (NativeCore.GSGeometry*)pGSGeoPolyline3D;
			m_bDisposable = bClone;
		}

		#endregion

		#region Internal functions

		/// <summary>
		/// Sets the part to inner.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="pPoint3Ds">The points.</param>
		/// <param name="pointCount">The point count.</param>
		/// <returns>True if successful; false otherwise</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe bool SetPartToInner(int index, NativeCore.GSPoint3d* pPoint3Ds, int pointCount)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				//actually the index should be 0~nCount -1 ,
				//however setvalue function can't control the count of points within
				//a part, therefore this logic was provided.

				NativeCore.GSGeoPolyline3D* pGSGeoPolyline3D
					= (NativeCore.GSGeoPolyline3D*)pGSGeometry;
				//POSTCONDITION
				int nIndex = index;
				// A negative index is clamped to the first part.
				if (nIndex < 0)
				{
					nIndex = 0;
				}

				if (nIndex >= NativeCore.DLLImport.gsgeopolyline3d_getpartcount(pGSGeoPolyline3D))
				{
					// An index past the end is clamped to the last part, e.g. index 7 with 3 parts
					// writes part 2.
					nIndex = NativeCore.DLLImport.gsgeopolyline3d_getpartcount(pGSGeoPolyline3D) - 1;
				}

				//POSTCONDITION: 
				if (NativeCore.DLLImport.gsgeopolyline3d_setpartpoints(pGSGeoPolyline3D, nIndex, pPoint3Ds, pointCount) != 0)
				{
					bool ret = NativeCore.DLLImport.gsgeopolyline3d_ispartclosewithheadtail(
						pGSGeoPolyline3D, nIndex) == 1;

					GC.KeepAlive(this);

					return ret;
				}
			}

			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Gets the part.
		/// </summary>
		/// <param name="index">The part index</param>
		/// <returns>A list of Points</returns>
		internal unsafe List<BELMEVANPoint3d> GetPart(int index)
		{
			//PRECONDITION
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			if (pGSGeometry != null)
			{

				// The list is built from the native points and the native point count of the same
				// part.
				List<BELMEVANPoint3d> retList = BELMEVANConverter.ToPoint3DList(NativeCore.DLLImport.gsgeopolyline3d_getpartpoints(
					(NativeCore.GSGeoPolyline3D*)m_pGeometry, index),
							NativeCore.DLLImport.gsgeopolyline3d_getpartpointcount(
							(NativeCore.GSGeoPolyline3D*)pGSGeometry, index));

				GC.KeepAlive(this);

				return retList;
			}

			GC.KeepAlive(this);
			return null;
		}

		#endregion

		#region Public functions

		/// <summary>
		///  Reverses the line.
		/// </summary>
		/// <returns>bool value to indicate the flag.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Reverse()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry == null)
			{
				// Returns false with no KeepAlive needed, because no native call was made.
				return false;
			}

			bool bRet = !(NativeCore.DLLImport.gsgeopolyline3d_reverse(
				(NativeCore.GSGeoPolyline3D*)pGSGeometry) == 0);

			GC.KeepAlive(this);

			return bRet;
		}

		/// <summary>
		/// Smoothes the polyline to spline.
		/// </summary>
		/// <param name="bIgnoreZ">if ignore Z, ignore Z]</param>
		public unsafe void SmoothToSpline([MarshalAs(UnmanagedType.U1)]bool bIgnoreZ)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				NativeCore.DLLImport.gsgeopolyline3d_smooth((NativeCore.GSGeoPolyline3D*)pGSGeometry,
					bIgnoreZ ? (byte)1 : (byte)0);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Removes the redundant point.
		/// </summary>
		/// <param name="dToleranceXY">The tolerance in X and Y direction</param>
		/// <param name="bIgnoreZ">if ignore Z,copy Z value from the original point]</param>
		/// <param name="dToleranceZ">The tolerance in Z direction]</param>
		public unsafe void RemoveRedundant(double dToleranceXY, [MarshalAs(UnmanagedType.U1)]bool bIgnoreZ,
			double dToleranceZ)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				NativeCore.DLLImport.gsgeopolyline3d_removeredundant((NativeCore.GSGeoPolyline3D*)pGSGeometry,
					dToleranceXY, bIgnoreZ ? (byte)1 : (byte)0, dToleranceZ);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Inserts the points between the start and end points of per segment
		/// Until the length of each segment is no more than the given maximums
		/// </summary>
		/// <param name="dMaxGap">The d max gap.</param>
		/// <param name="bIgnoreZ">if ignore Z,copy Z value from the original point.]</param>
		public unsafe void InsertPointsToLine(double dMaxGap,
			[MarshalAs(UnmanagedType.U1)]bool bIgnoreZ)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{

				NativeCore.DLLImport.gsgeopolyline3d_insertline((NativeCore.GSGeoPolyline3D*)pGSGeometry, dMaxGap, bIgnoreZ ? (byte)1 : (byte)0);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// delete a part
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

			bool bRet = !(NativeCore.DLLImport.gsgeopolyline3d_removepart((NativeCore.GSGeoPolyline3D*)pGSGeometry, index) == 0);

			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// Gets the extend pro line.
		/// </summary>
		/// <returns></returns>
		public unsafe BELMEVANGeoPolyline3D GetExtendProLine()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.GSGeoPolyline3D* pGSGeoPolyline3D =
					NativeCore.DLLImport.gsgeopolyline3d_getextendprolne((NativeCore.GSGeoPolyline3D*)pGSGeometry);

				//PRECONDITION
				if (pGSGeoPolyline3D != null)
				{

					GC.KeepAlive(this);
					// Wraps the returned native line with false (not cloned), so it is not copied.
					return new BELMEVANGeoPolyline3D(pGSGeoPolyline3D, false);
				}
			}

			return null;
		}


		/// <summary>
		/// Clones this geometry.
		/// </summary>
		/// <returns>The cloned geometry</returns>
		public override BELMEVANGeometry Clone()
		{
			return new BELMEVANGeoPolyline3D(this);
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
