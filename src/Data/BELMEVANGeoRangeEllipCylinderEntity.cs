/*
 * Adds start and end angles to the elliptic cylinder wrapper, following the same pattern. Each
 * accessor reads m_pGeometry into a local, casts it to GSGeoRangeEllipCylinderEntity*, and calls
 * the native getter or setter if the pointer is non-null. It then calls GC.KeepAlive. Inherited
 * accessors act on the same pointer through their own casts. Ownership follows m_bDisposable as
 * the three constructors set it.
 */
using System;

namespace ZalveTia.Data
{
    public partial class BELMEVANGeoRangeEllipCylinderEntity : BELMEVANGeoEllipCylinderEntity
    {
        /// <summary>
        /// Module1.agtl reads and Module1.agtk writes. A null geometry reads as 0.0, which looks
        /// the same as a stored zero angle.
        /// </summary>
        public unsafe double StartAngle
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double dStartAngle = Module1.agtl((NativeCore.GSGeoRangeEllipCylinderEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return dStartAngle;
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
                            Module1.agtk((NativeCore.GSGeoRangeEllipCylinderEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Module1.agtj reads and Module1.agti writes, with the same null handling as StartAngle.
        /// </summary>
        public unsafe double EndAngle
        {
            get
            {
                unsafe
                {
                    {
                        NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                        if (pGSGeometry != null)
                        {
                            double dEndAngle = Module1.agtj((NativeCore.GSGeoRangeEllipCylinderEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return dEndAngle;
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
                            Module1.agti((NativeCore.GSGeoRangeEllipCylinderEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Constructs a new range elliptic cylinder.
        /// </summary>
        public unsafe BELMEVANGeoRangeEllipCylinderEntity()
        {
            // Creates a native geometry of the range cylinder type, owned by this wrapper.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoRangeEllipCylinderEntity);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given range elliptic cylinder.
        /// </summary>
        public unsafe BELMEVANGeoRangeEllipCylinderEntity(BELMEVANGeoRangeEllipCylinderEntity geometry)
        {
            // A null source gives a null but owned pointer. Otherwise the source's native geometry
            // is cloned, and this wrapper owns the clone.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native range elliptic cylinder; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoRangeEllipCylinderEntity(NativeCore.GSGeoRangeEllipCylinderEntity* pGeometry, bool bClone)
        {
            // bClone chooses between an owned clone and a borrowed pointer, and m_bDisposable
            // records which.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        /// <summary>
        /// Copies through the copy constructor, so the result owns its own clone.
        /// </summary>
        public override BELMEVANGeometry Clone()
        { 
           return new BELMEVANGeoRangeEllipCylinderEntity(this);
        }
    }
}
