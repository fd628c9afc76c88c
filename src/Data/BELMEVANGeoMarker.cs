using System;

namespace ZalveTia.Data
{
	/// <summary>
	/// The marker object in the 3d world corordinate system
	/// </summary>
	public partial class BELMEVANGeoMarker : BELMEVANGeoPoint3D
	{
		#region Public properties

		/// <summary>
		/// Gets the text of marker
		/// </summary>
		/// <value>The text.</value>
		public unsafe string Text
		{
			get
			{
				string strRet;
				NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
				//PRECONDITION
				if (pGSGeometry != null)
				{

					// The marker type uses its own native getter on the cast handle; null yields
					// an empty string.
					strRet = BELMEVANConverter.ToString(NativeCore.DLLImport.gsgeomarker_gettext(
						(NativeCore.GSGeoMarker*)pGSGeometry));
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

		#endregion

		#region Public functions

		/// <summary>
		/// Constructs a new marker.
		/// </summary>
		public unsafe BELMEVANGeoMarker()
			: base((NativeCore.GSGeoPoint3D*)NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoMarker), false)
		{
			m_bDisposable = true;
		}

		/// <summary>
		/// Constructs a deep copy of the given marker.
		/// </summary>
		public BELMEVANGeoMarker(BELMEVANGeoMarker geometry)
			: base(geometry)
		{
		}

		/// <summary>
		/// With bClone set the wrapper owns a copy of the native marker; otherwise it borrows the pointer.
		/// </summary>
		internal unsafe BELMEVANGeoMarker(NativeCore.GSGeoMarker* pGeometry, bool bClone)
			: base((NativeCore.GSGeoPoint3D*)pGeometry, bClone)
		{
		}

		/// <summary>
		/// Clones this geometry.
		/// </summary>
		/// <returns>The cloned geometry</returns>
		public override BELMEVANGeometry Clone()
		{
			// Clone returns a new marker rather than a plain point, so the marker type is kept.
			return new BELMEVANGeoMarker(this);
		}

		#endregion

	}
}
