/*
 * Exposes the six parameters of a native elliptic frustum held in the inherited m_pGeometry. Each
 * accessor copies the pointer to a local, casts it to GSGeoEllipFrustumEntity*, and calls its own
 * native getter or setter. It then ends with GC.KeepAlive, so a finalizer cannot free the geometry
 * during the call. A null geometry makes getters return zero and setters do nothing. The
 * constructors set ownership through m_bDisposable: the public ones own a new or cloned native
 * object, the internal one borrows unless bClone is set, and Clone goes through the copy
 * constructor.
 */
using System;

namespace ZalveTia.Data
{
    public partial class BELMEVANGeoEllipFrustumEntity : BELMEVANGeoEntity
    {
        /// <summary>
        /// Read through Module1.aggx and written through Module1.aggw. 0.0 is also what a disposed
        /// or empty wrapper reports.
        /// </summary>
        public unsafe double BottomXRadius
        {
            get
            {
                unsafe
                {
                    {
                        // The field is read once into a local, so the null test and the native
                        // call use the same pointer.
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double ellipFrustumBottomRadiusX = Module1.aggx((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry);
                            // KeepAlive comes after the native call. Without it, the wrapper could
                            // be finalized, and an owned geometry freed, while the call still uses
                            // the local pointer.
                            GC.KeepAlive(this);
                            return ellipFrustumBottomRadiusX;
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
                            Module1.aggw((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                // In the setters KeepAlive sits outside the null test, so it runs whether or not
                // the value was passed on.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Module1.aggv reads and Module1.aggu writes, with the same null handling as
        /// BottomXRadius.
        /// </summary>
        public unsafe double BottomYRadius
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double ellipFrustumBottomRadiusY = Module1.aggv((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumBottomRadiusY;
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
                            Module1.aggu((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Module1.aggt reads and Module1.aggs writes.
        /// </summary>
        public unsafe double TopXRadius
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double ellipFrustumTopRadiusX = Module1.aggt((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumTopRadiusX;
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
                            Module1.aggs((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Module1.aggr reads and Module1.aggq writes.
        /// </summary>
        public unsafe double TopYRadius
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double ellipFrustumTopRadiusY = Module1.aggr((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumTopRadiusY;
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
                            Module1.aggq((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Module1.aggp reads and Module1.aggo writes. This Length is a double parameter of the
        /// geometry, not an element count.
        /// </summary>
        public unsafe double Length
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double ellipFrustumHeight = Module1.aggp((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumHeight;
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
                            Module1.aggo((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This is the only integer parameter, read by Module1.aggn and written by Module1.aggm. A
        /// null geometry reads as 0.
        /// </summary>
        public unsafe int Slices
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            int ellipFrustumSlices = Module1.aggn((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumSlices;
                        }
                        else
                        {
                            GC.KeepAlive(this);
                            return 0;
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
                            Module1.aggm((NativeCore.GSGeoEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Constructs a new elliptic frustum.
        /// </summary>
        public unsafe BELMEVANGeoEllipFrustumEntity()
        {
            // gsgeometry_new is asked for the elliptic frustum type, and this wrapper owns the
            // result.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoEllipFrustumEntity);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given elliptic frustum.
        /// </summary>
        public unsafe BELMEVANGeoEllipFrustumEntity(BELMEVANGeoEllipFrustumEntity geometry)
        {
            // A null source leaves m_pGeometry null but still marked owned, giving a wrapper whose
            // getters all return 0.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native elliptic frustum; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoEllipFrustumEntity(NativeCore.GSGeoEllipFrustumEntity* pGeometry, bool bClone)
        {
            // With bClone false, m_bDisposable is false, so freeing stays with the pointer's
            // owner.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Returns the copy typed as BELMEVANGeometry. The copy owns the pointer returned by
        /// gsgeometry_clone.
        /// </summary>
        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoEllipFrustumEntity(this);
        }
    }
}
