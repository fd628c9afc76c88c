/*
 * Adds longitude and latitude bounds to the ellipsoid wrapper. Each of the four accessors reads
 * m_pGeometry into a local, casts it to GSGeoRangeEllipsoidEntity*, and calls its paired native
 * getter or setter when the pointer is non-null. It then calls GC.KeepAlive so a finalizer cannot
 * free the geometry mid-call. A null geometry reads as 0.0 and ignores writes. Constructors set
 * m_bDisposable to say whether the wrapper owns the native object.
 */
using System;

namespace ZalveTia.Data
{
	public partial class BELMEVANGeoRangeEllipsoidEntity : BELMEVANGeoEllipsoidEntity
	{
        /// <summary>
        /// Module1.agtz reads and Module1.agty writes.
        /// </summary>
        public unsafe double StartLon
        {
            get
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    double dStartLon = Module1.agtz((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry);
								GC.KeepAlive(this);
								return dStartLon;
							}
                        else 
                        {
						    GC.KeepAlive(this);
						    return 0.0;
						}
					}
				}
			}
            set
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    Module1.agty((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry, value);
						}
					}
				}
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// Module1.agtv reads and Module1.agtu writes.
        /// </summary>
        public unsafe double EndLon
        {
            get
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    double dEndLon = Module1.agtv((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry);
								GC.KeepAlive(this);
								return dEndLon;
							}
                        else 
                        {
						    GC.KeepAlive(this);
						    return 0.0;
						}
					}
				}
			}
            set
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    Module1.agtu((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry, value);
						}
					}
				}
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// Module1.agtx reads and Module1.agtw writes. The native pairs do not follow the property
        /// order, so match each property to its pair when editing.
        /// </summary>
        public unsafe double StartLat
        {
            get
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    double dStartLat = Module1.agtx((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry);
								GC.KeepAlive(this);
								return dStartLat;
							}
                        else 
                        {
						    GC.KeepAlive(this);
						    return 0.0;
						}
					}
				}
			}
            set
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    Module1.agtw((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry, value);
						}
					}
				}
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// Module1.agtt reads and Module1.agts writes.
        /// </summary>
        public unsafe double EndLat
        {
            get
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    double dEndLat = Module1.agtt((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry);
								GC.KeepAlive(this);
								return dEndLat;
							}
                        else 
                        {
						    GC.KeepAlive(this);
						    return 0.0;
						}
					}
				}
			}
            set
            {
				unsafe
				{
				    {
					    NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
					    if (pGSGeometry != null)
					    {
						    Module1.agts((NativeCore.GSGeoRangeEllipsoidEntity*)pGSGeometry, value);
						}
					}
				}
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// Constructs a new range ellipsoid.
        /// </summary>
        public unsafe BELMEVANGeoRangeEllipsoidEntity()
        {
            // Creates a native geometry of the range ellipsoid type, owned by this wrapper.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoRangeEllipsoidEntity);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given range ellipsoid.
        /// </summary>
        public unsafe BELMEVANGeoRangeEllipsoidEntity(BELMEVANGeoRangeEllipsoidEntity geometry)
        {
            // A null source leaves a null, owned pointer, so all four bounds read 0.0. Otherwise
            // the source geometry is cloned and the clone is owned.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native range ellipsoid; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoRangeEllipsoidEntity(NativeCore.GSGeoRangeEllipsoidEntity* pGeometry, bool bClone)
        {
            // The pointer is borrowed when bClone is false, and disposal then leaves the native
            // ellipsoid to its owner.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns an owned clone typed as BELMEVANGeometry.
        /// </summary>
        public override BELMEVANGeometry Clone()
        { 
           return new BELMEVANGeoRangeEllipsoidEntity(this);
        }
    }
}
