using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ZalveTia.Data
{
	/// <summary>
	/// The base class specifying the geometry(spatial data) 
	/// </summary>
	public abstract partial class BELMEVANGeometry : System.IDisposable
	{
		#region Data members

		/// <summary>
		/// The gscb handle
		/// </summary>
		internal unsafe NativeCore.GSGeometry* m_pGeometry;

		/// <summary>
		/// True when this wrapper owns the native geometry and deletes it on release.
		/// </summary>
		private protected bool m_bDisposable;

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the geometry's envelope(2D bounds).
		/// </summary>
		/// <value>The geometry's envelope.</value>
		public unsafe BELMEVANRect2d Bounds
		{
			get {
				BELMEVANRect2d belmevanRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					// Every accessor copies m_pGeometry to a local and checks it for null, so a
					// disposed or empty wrapper returns a default instead of calling native code.
					belmevanRet = BELMEVANConverter.ToRect2d(NativeCore.DLLImport.gsgeometry_getbounds(pGSGeometry));
				}
				else
				{
					// A null geometry reports an all-zero rectangle rather than throwing.
					belmevanRet = new BELMEVANRect2d(0, 0, 0, 0);
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return belmevanRet;
			}
		}

		/// <summary>
		/// Gets the geometry ID.
		/// </summary>
		/// <value>The ID.</value>
		public unsafe int ID
		{
			get {
				int nRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					nRet = (int)NativeCore.DLLImport.gsgeometry_getid(pGSGeometry);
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

		/// <summary>
		/// Gets or sets the custom ID.
		/// </summary>
		/// <value>The ID.</value>
		public unsafe int CustomID
		{
			get {
				int nRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					nRet = NativeCore.DLLImport.gsgeometry_getcustomid(pGSGeometry);
				}
				else
				{
					nRet = 0;
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return nRet;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					NativeCore.DLLImport.gsgeometry_setcustomid(pGSGeometry, value);
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets the name of the geometry
		/// </summary>
		/// <value>The name.</value>
		public unsafe string Name
		{
			get {
				string strRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					strRet = BELMEVANConverter.ToString(NativeCore.DLLImport.gsgeometry_getname(pGSGeometry));
				}
				else
				{
					strRet = "";
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return strRet;
			}
		}

		/// <summary>
		/// Gets or sets the extrude style.
		/// </summary>
		/// <value>The extrude style.</value>
		public unsafe BELMEVANExtrudeStyle ExtrudeStyle
		{
			get {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;

				// KeepAlive keeps the wrapper reachable until after the native call, so a
				// finalizer cannot free m_pGeometry while the call is running.
				GC.KeepAlive(this);

				//PRECONDITION
				if (pGSGeometry != null)
				{
					NativeCore.GSExtrudeStyle* pExtrudeStyle
						= NativeCore.DLLImport.gsgeometry_getextrudestyle(pGSGeometry);
					//PRECONDITION
					if (pExtrudeStyle != null)
					{

						GC.KeepAlive(this);
						// The returned style borrows the native pointer (flag 0), so disposing it
						// does not free the geometry's style.
						return new BELMEVANExtrudeStyle(pExtrudeStyle, 0);
					}
				}
				return null;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					if (value == null)
					{

						// Passing null to the native setter clears the extrude style.
						NativeCore.DLLImport.gsgeometry_setextrudestyle(
							pGSGeometry, null);
					}
					else
					{

						// Only the handle is passed; the caller's wrapper keeps its own ownership
						// of that object.
						NativeCore.DLLImport.gsgeometry_setextrudestyle(
							m_pGeometry, value.gscHandle);
					}
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the camera state.
		/// </summary>
		/// <value>The camera state.</value>
		public unsafe ZalveTia.Globe.BELMEVANCameraState CameraState
		{
			get {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;

				GC.KeepAlive(this);

				//PRECONDITION
				if (pGSGeometry != null)
				{
					NativeCore.GSCameraState* pCameraState
						= NativeCore.DLLImport.gsgeometry_getcamerastate(pGSGeometry);
					//PRECONDITION
					if (pCameraState != null)
					{

						GC.KeepAlive(this);
						// Borrowed wrapper (flag 0): it must not outlive this geometry.
						return new ZalveTia.Globe.BELMEVANCameraState(pCameraState, 0);
					}
				}
				return null;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					if (value == null)
					{

						NativeCore.DLLImport.gsgeometry_setcamerastate(
							pGSGeometry, null);
					}
					else
					{

						NativeCore.DLLImport.gsgeometry_setcamerastate(
							m_pGeometry, value.gscHandle);
					}
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the label.
		/// </summary>
		/// <value>The label.</value>
		public unsafe BELMEVANLabel Label
		{
			get {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;

				GC.KeepAlive(this);

				//PRECONDITION
				if (pGSGeometry != null)
				{
					NativeCore.GSLabel* pLabel
						= NativeCore.DLLImport.gsgeometry_getlabel(pGSGeometry);
					//PRECONDITION
					if (pLabel != null)
					{

						GC.KeepAlive(this);
						// Borrowed wrapper (flag 0): disposing it leaves the native label alone.
						return new BELMEVANLabel(pLabel, 0);
					}
				}
				return null;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					if (value == null)
					{

						NativeCore.DLLImport.gsgeometry_setlabel(
							pGSGeometry, null);
					}
					else
					{

						NativeCore.DLLImport.gsgeometry_setlabel(
							m_pGeometry, value.gscHandle);
					}
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the boolean value.
		/// True if the coordinate is a LatLon coordinate; otherwise False.
		/// </summary>
		/// <value><c>true</c> if the coordinate is a LatLon coordinate; otherwise, <c>false</c>.</value>
		public unsafe bool LatLonCoord
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool bLatlonCoord;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					// Native flag: any nonzero value means true.
					bLatlonCoord =
						!(NativeCore.DLLImport.gsgeometry_islatloncoord(pGSGeometry) == 0);
				}
				else
				{
					// A null geometry reports lat/lon coordinates, which is the assumed default.
					bLatlonCoord = true;
				}

				//POSTCONDITION:
				GC.KeepAlive(this);

				return bLatlonCoord;

			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					NativeCore.DLLImport.gsgeometry_setlatloncoord(
						pGSGeometry, (byte)(value == true ? 1 : 0));
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is playing.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is playing; otherwise, <c>false</c>.
		/// </value>
		public unsafe bool IsPlaying
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool bRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					bRet = !(NativeCore.DLLImport.gsgeometry_isplaying(pGSGeometry) == 0);
				}
				else
				{
					bRet = false;
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return bRet;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {

				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					// Setting true starts playback and false stops it, the same as Play and Stop.
					if (value == true)
					{
						NativeCore.DLLImport.gsgeometry_play(pGSGeometry);
					}
					else
					{
						NativeCore.DLLImport.gsgeometry_stop(pGSGeometry);
					}
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}

		}

		/// <summary>
		/// Gets or sets the Timer interval.
		/// </summary>
		/// <value>Timer interval.</value>
		public unsafe int TimerInterval
		{
			get {
				int nRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					nRet = NativeCore.DLLImport.gsgeometry_gettimerinterval(pGSGeometry);
				}
				else
				{
					// Fallback when there is no native geometry; it is not read from the native
					// side.
					nRet = 50;
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return nRet;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					NativeCore.DLLImport.gsgeometry_settimerinterval(pGSGeometry, value);
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the play speed.
		/// </summary>
		/// <value>The play speed.</value>
		public unsafe float PlaySpeed
		{
			get {
				float fRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					fRet = NativeCore.DLLImport.gsgeometry_getplayspeed(pGSGeometry);
				}
				else
				{
					// Fallback play speed when there is no native geometry.
					fRet = 20;
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return fRet;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					NativeCore.DLLImport.gsgeometry_setplayspeed(pGSGeometry, value);
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the repeat count.
		/// </summary>
		/// <value>The repeat count.</value>
		public unsafe int RepeatCount
		{
			get {
				int nRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					nRet = NativeCore.DLLImport.gsgeometry_getrepeatcount(pGSGeometry);
				}
				else
				{
					nRet = 0;
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
				return nRet;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					NativeCore.DLLImport.gsgeometry_setrepeatcount(pGSGeometry, value);
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		///  Gets the number of texture UV move parameters of the geometry mesh
		/// </summary>
		/// <returns>the number of texture UV values</returns>
		public unsafe int MeshUVMoveParamCount
		{
			get {
				int nRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					nRet = NativeCore.DLLImport.gsgeometry_getmeshuvmoveparamcount(pGSGeometry);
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

		/// <summary>
		/// Gets or sets the visible condition region.
		/// </summary>
		/// <value>The visible condition region.</value>
		public unsafe ZalveTia.Globe.BELMEVANVisibleConditionRegion VisibleConditionRegion
		{
			get {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//POSTCONDITION
				GC.KeepAlive(this);
				//PRECONDITION
				if (pGSGeometry != null)
				{
					NativeCore.GSVisibleConditionRegion* pVisibleConditionRegion
						= NativeCore.DLLImport.gsgeometry_getvisiblecondtionregion(pGSGeometry);
					//PRECONDITION
					if (pVisibleConditionRegion != null)
					{

						GC.KeepAlive(this);
						// Borrowed wrapper (flag 0), so its Dispose leaves the geometry's region
						// in place.
						return new ZalveTia.Globe.BELMEVANVisibleConditionRegion(pVisibleConditionRegion, 0);
					}
					return null;
				}
				return null;
			}
			set {
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{
					if (value == null)
					{

						NativeCore.DLLImport.gsgeometry_setvisiblecondtionregion(
							pGSGeometry, null);
					}
					else
					{

						NativeCore.DLLImport.gsgeometry_setvisiblecondtionregion(
							m_pGeometry, value.gscHandle);
					}
				}
				//POSTCONDITION:
				GC.KeepAlive(this);
			}
		}

		#endregion

		#region Internal functions

		internal unsafe NativeCore.GSGeometry* gscHandle
		{
			get { return m_pGeometry; }
		}

		internal unsafe static BELMEVANGeometry CreateManagedInstance(NativeCore.GSGeometry* pGSGeometry)
		{
			// Wraps without cloning (false), so the new wrapper shares the native geometry.
			return BELMEVANGeometry.CreateInstance(pGSGeometry, false);
		}

		/// <summary>
		/// Wraps a native geometry in the managed class of its engine kind.
		/// </summary>
		/// <param name="pGSGeometry">The native geometry.</param>
		/// <param name="bClone">True to clone the native geometry and own the clone.</param>
		/// <returns>The wrapper, or null for a null pointer or an unknown kind.</returns>
		internal unsafe static BELMEVANGeometry CreateInstance(NativeCore.GSGeometry* pGSGeometry, bool bClone)
		{
			//PRECONDITION
			if (pGSGeometry == null)
			{
				return null;
			}

			switch (NativeCore.DLLImport.gsgeometry_gettype(pGSGeometry))
			{
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoPolyline3D:
					return new BELMEVANGeoPolyline3D((NativeCore.GSGeoPolyline3D*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoPolygon3D:
					return new BELMEVANGeoPolygon3D((NativeCore.GSGeoPolygon3D*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoPoint3D:
					return new BELMEVANGeoPoint3D((NativeCore.GSGeoPoint3D*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoMarker:
					return new BELMEVANGeoMarker((NativeCore.GSGeoMarker*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicPoint3D:
					return new BELMEVANGeoDynamicPoint3D((NativeCore.GSGeoPoint3D*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicMarker:
					return new BELMEVANGeoDynamicMarker((NativeCore.GSGeoMarker*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicImagePolyline3D:
					return new BELMEVANGeoDynamicImagePolyline3D((NativeCore.GSGeoPolyline3D*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicImagePolygon3D:
					return new BELMEVANGeoDynamicImagePolygon3D((NativeCore.GSGeoPolygon3D*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoArrow:
					return new BELMEVANGeoArrow((NativeCore.GSGeoArrow*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoRectangle:
					return new BELMEVANGeoRectangle((NativeCore.GSGeoRectangle*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoPie:
					return new BELMEVANGeoPie((NativeCore.GSGeoPie*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoEllipsePie:
					return new BELMEVANGeoEllipsePie((NativeCore.GSGeoEllipsePie*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoEllipFrustumEntity:
					return new BELMEVANGeoEllipFrustumEntity((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoRangeEllipFrustumEntity:
					return new BELMEVANGeoRangeEllipFrustumEntity((NativeCore.GSGeoRangeEllipFrustumEntity*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoRangeEllipsoidEntity:
					return new BELMEVANGeoRangeEllipsoidEntity((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoRangeEllipCylinderEntity:
					return new BELMEVANGeoRangeEllipCylinderEntity((NativeCore.GSGeoRangeEllipCylinderEntity*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoScreenImage:
					return new BELMEVANGeoScreenImage((NativeCore.GSGeoScreenImage*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoScreenText:
					return new BELMEVANGeoScreenText((NativeCore.GSGeoScreenText*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoGroundOverlay:
					return new BELMEVANGeoGroundOverlay((NativeCore.GSGeoGroundOverlay*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoFountain:
					return new BELMEVANGeoFountain((NativeCore.GSGeoFountain*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicRoute:
					return new BELMEVANGeoDynamicRoute((NativeCore.GSGeoDynamicRoute*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoFrameAnimation:
					return new BELMEVANGeoFrameAnimation((NativeCore.GSGeoFrameAnimation*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoSkeletonAnimation:
					return new BELMEVANGeoSkeletonAnimation((NativeCore.GSGeoSkeletonAnimation*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoModel:
					return new BELMEVANGeoModel((NativeCore.GSGeoModel*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoModelBag:
					return new BELMEVANGeoModelBag((NativeCore.GSGeoModel*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoModelLOD:
					return new BELMEVANGeoModelLOD((NativeCore.GSGeoModelLOD*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoMultiGeometry:
					return new BELMEVANGeoMultiGeometry((NativeCore.GSGeoMultiGeometry*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoRain:
					return new ZalveTia.Globe.BELMEVANGeoRain((NativeCore.GSGeoRain*)pGSGeometry, bClone);
				case NativeCore.GSGeometry.GSEGeometryType.GSGeoSnow:
					return new ZalveTia.Globe.BELMEVANGeoSnow((NativeCore.GSGeoSnow*)pGSGeometry, bClone);
				default:
					return null;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Called by the CreateInstance function; instances of the derived
		/// classes are created through it.
		/// </summary>
		protected unsafe BELMEVANGeometry()
		{
			// Derived constructors set the handle; until they do, every member takes its null
			// branch.
			m_pGeometry = null;
		}

		#endregion

		#region public functions

		/// <summary>
		/// Clones this geometry.
		/// </summary>
		/// <returns>The cloned geometry</returns>
		public abstract BELMEVANGeometry Clone();

		/// <summary>
		/// Plays the texture UV move of the given mesh.
		/// </summary>
		/// <param name="nMeshID">The mesh ID.</param>
		public unsafe void PlayMeshUVMove(int nMeshID)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_playmeshuvmove(pGSGeometry, nMeshID);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Stops the texture UV move of the given mesh.
		/// </summary>
		/// <param name="nMeshID">The mesh ID.</param>
		public unsafe void StopMeshUVMove(int nMeshID)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_stopmeshuvmove(pGSGeometry, nMeshID);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Plays the texture UV move of all meshes.
		/// </summary>
		public unsafe void PlayAllMeshUVMove()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_playallmeshuvmove(pGSGeometry);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Stops the texture UV move of all meshes.
		/// </summary>
		public unsafe void StopAllMeshUVMove()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_stopallmeshuvmove(pGSGeometry);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets the texture UV move parameter at the given index.
		/// </summary>
		/// <param name="nIndex">The index.</param>
		/// <returns>The parameter, or null if there is none.</returns>
		public unsafe BELMEVANMeshUVMoveParam GetMeshUVMoveParamByIndex(int nIndex)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.GSSMeshUVMoveParam* pParam
					= NativeCore.DLLImport.gsgeometry_getmeshuvmoveparambyindex(pGSGeometry, nIndex);
				//PRECONDITION
				if (pParam != null)
				{
					GC.KeepAlive(this);
					// Borrowed parameter wrapper that is valid only while this geometry lives.
					return new BELMEVANMeshUVMoveParam(pParam, 0);
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the texture UV move parameter of the given mesh.
		/// </summary>
		/// <param name="nMeshID">The mesh ID.</param>
		/// <returns>The parameter, or null if there is none.</returns>
		public unsafe BELMEVANMeshUVMoveParam GetMeshUVMoveParamByMeshID(int nMeshID)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.GSSMeshUVMoveParam* pParam
					= NativeCore.DLLImport.gsgeometry_getmeshuvmoveparambymeshid(pGSGeometry, nMeshID);
				//PRECONDITION
				if (pParam != null)
				{
					GC.KeepAlive(this);
					return new BELMEVANMeshUVMoveParam(pParam, 0);
				}
			}
			return null;
		}

		/// <summary>
		/// Removes the texture UV move parameter at the given index.
		/// </summary>
		/// <param name="nMeshID">The index.</param>
		/// <returns>True if successful; false otherwise</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveMeshUVMoveParamByIndex(int nMeshID)
		{
			bool bRet;
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				// The parameter is named as a mesh ID but is passed to the by-index remove.
				bRet = !(NativeCore.DLLImport.gsgeometry_removemeshuvmoveparambyindex(pGSGeometry, nMeshID) == 0);
			}
			else
			{
				bRet = false;
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// Removes the texture UV move parameter of the given mesh.
		/// </summary>
		/// <param name="nMeshID">The mesh ID.</param>
		/// <returns>True if successful; false otherwise</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveMeshUVMoveParamByMeshID(int nMeshID)
		{
			bool bRet;
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				bRet = !(NativeCore.DLLImport.gsgeometry_removemeshuvmoveparambymeshid(pGSGeometry, nMeshID) == 0);
			}
			else
			{
				bRet = false;
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// Removes all texture UV move parameters.
		/// </summary>
		public unsafe void RemoveAllMeshUVMoveParam()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_removeallmeshuvmoveparam(pGSGeometry);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets the texture UV move speed of the given mesh.
		/// </summary>
		/// <param name="nMeshID">The mesh ID.</param>
		/// <param name="fUSpeed">The speed in U direction.</param>
		/// <param name="fVSpeed">The speed in V direction.</param>
		public unsafe void SetMeshUVMoveParam(int nMeshID, float fUSpeed, float fVSpeed)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_setmeshuvmoveparam(pGSGeometry, nMeshID, fUSpeed, fVSpeed);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Starts playing.
		/// </summary>
		public unsafe void Play()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_play(pGSGeometry);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Stops playing.
		/// </summary>
		public unsafe void Stop()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_stop(pGSGeometry);
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Copies the given geometry into this geometry.
		/// </summary>
		/// <param name="geometry">The source geometry.</param>
		public unsafe void Copy(BELMEVANGeometry geometry)
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			//PRECONDITION
			if (pGSGeometry != null && geometry != null)
			{
				NativeCore.GSGeometry* pSource = geometry.m_pGeometry;
				if (pSource != null)
				{
					// The copy goes from the source into this geometry; the source stays
					// unchanged.
					NativeCore.DLLImport.gsgeometry_copyto(pSource, pGSGeometry);
				}
			}
			//POSTCONDITION:
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="ZalveTia.Data.BELMEVANGeometry"/> class.
		/// </summary>
		~BELMEVANGeometry()
		{
			// Runs Dispose(true) even from the finalizer, so both paths do the same release
			// through ReleaseInnerPointer.
			Dispose(true);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="bDisposing">if set to <c>true</c> [bDisposing].</param>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			// Both branches release the same inner pointer; only the path taken differs.
			if (bDisposing)
			{
				// -Managed-
				RelaseManaged();
			}
			else
			{
				// -Unmanaged-
				ReleaseUnmanged();
			}
		}

		/// <summary>
		/// Releases the managed resources
		/// </summary>
		private void RelaseManaged()
		{
			ReleaseInnerPointer();
		}

		/// <summary>
		/// Releases the unmanaged resources
		/// </summary>
		private void ReleaseUnmanged()
		{
			ReleaseInnerPointer();
		}

		/// <summary>
		/// Deletes the native geometry if this wrapper owns it, then clears the handle.
		/// </summary>
		private unsafe void ReleaseInnerPointer()
		{
			NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
			if (m_bDisposable && pGSGeometry != null)
			{
				NativeCore.DLLImport.gsgeometry_delete(pGSGeometry);
			}
			m_pGeometry = null;
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or
		/// resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion

	}
}
