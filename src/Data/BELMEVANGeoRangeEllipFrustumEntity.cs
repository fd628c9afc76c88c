/*
 * Adds start and end angles to the elliptic frustum wrapper. Unlike the sibling wrappers, every
 * constructor here chains to a base constructor. The base therefore sets m_pGeometry, and this
 * class only adjusts ownership where needed. Accessors cast m_pGeometry to
 * GSGeoRangeEllipFrustumEntity* and follow the base null-check and KeepAlive pattern, returning
 * 0.0 and ignoring writes when there is no geometry.
 */
using System;

namespace ZalveTia.Data
{
    public partial class BELMEVANGeoRangeEllipFrustumEntity : BELMEVANGeoEllipFrustumEntity
    {
        /// <summary>
        /// Module1.agtq reads and Module1.agtp writes. A null geometry gives 0.0, and writes to it
        /// are dropped.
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
                            double ellipFrustumStartPos = Module1.agtq((NativeCore.GSGeoRangeEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumStartPos;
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
                            Module1.agtp((NativeCore.GSGeoRangeEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Module1.agto reads and Module1.agtn writes, with the same null handling as StartAngle.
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
                            double ellipFrustumEndPos = Module1.agto((NativeCore.GSGeoRangeEllipFrustumEntity*)pGSGeometry);
                            GC.KeepAlive(this);
                            return ellipFrustumEndPos;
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
                            Module1.agtn((NativeCore.GSGeoRangeEllipFrustumEntity*)pGSGeometry, value);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Constructs a new range elliptic frustum.
        /// </summary>
        public unsafe BELMEVANGeoRangeEllipFrustumEntity()
            : base((NativeCore.GSGeoEllipFrustumEntity*)NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoRangeEllipFrustumEntity), false)
        {
            // Trace: the base constructor receives the new native geometry with bClone false, so
            // it stores the pointer as borrowed with m_bDisposable false. Setting the flag true
            // here makes this wrapper the owner, so disposal frees the geometry it created.
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given range elliptic frustum.
        /// </summary>
        public BELMEVANGeoRangeEllipFrustumEntity(BELMEVANGeoRangeEllipFrustumEntity geometry)
            : base(geometry)
        {
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native range elliptic frustum; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoRangeEllipFrustumEntity(NativeCore.GSGeoRangeEllipFrustumEntity* pGeometry, bool bClone)
            : base((NativeCore.GSGeoEllipFrustumEntity*)pGeometry, bClone)
        {
        }

        /// <summary>
        /// Goes through the copy constructor, whose base call clones the native geometry into a
        /// pointer the new wrapper owns.
        /// </summary>
        public override BELMEVANGeometry Clone()
        { 
            return new BELMEVANGeoRangeEllipFrustumEntity(this);
        }
    }
}
