/*
 * Wraps a native geo model held in the inherited m_pGeometry pointer; every member casts that
 * pointer to GSGeoModel and forwards to an AGlobe function, calling GC.KeepAlive(this) so the
 * wrapper stays reachable until the native call has returned. The constructors set ownership
 * through m_bDisposable: the public ones own a new or cloned native model, and the internal one
 * borrows the caller's pointer unless asked to clone. Materials come back as borrowing
 * BELMEVANMaterial wrappers, and the mesh wrapper is built once and cached in m_meshes.
 */
using System;
using ZalveTia.Globe;
using ZalveTia.Data;
namespace ZalveTia.Data
{
    public partial class BELMEVANGeoModel : BELMEVANGeoEntity
    {
        public unsafe string FilePath
        {
            get
            {
                // The path is read from the native model and converted with BELMEVANConverter, and
                // the call runs on m_pGeometry whether or not it is null.
                string text = BELMEVANConverter.ToString(AGlobe.GSModelGetFilePath((NativeCore.GSGeoModel*)(this.m_pGeometry)));
                GC.KeepAlive(this);

                return text;
            }
        }

        public unsafe BELMEVANPoint3d OriginPoint
        {
            set
            {
                // The setter is write-only, and with no native model the assignment is ignored
                // without an error.
                if (this.m_pGeometry != null)
                {
                    AGlobe.GSModelSetOriginPointXYZ((NativeCore.GSGeoModel*)(this.m_pGeometry), value.X, value.Y, value.Z);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe bool HasRotation
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The native flag counts as true for any nonzero value, and a missing native
                    // model reads as false.
                    bool rtValue = (AGlobe.GSModelGetHasRotation((NativeCore.GSGeoModel*)pGSGeometry) != 0);
                    GC.KeepAlive(this);
                    return rtValue;
                }
                GC.KeepAlive(this);
                return false;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // True is stored as 1 and false as 0.
                    AGlobe.GSModelSetHasRotation((NativeCore.GSGeoModel*)pGSGeometry, (Byte)((value ? 1 : 0)));
                }
                GC.KeepAlive(this);
            }
        }


        public unsafe BELMEVANMaterial getMaterial(Int32 nIndex)
        {
            // A null result (no material at nIndex) is returned as null; otherwise the wrapper is
            // built with bCloned 0, so it borrows the native material and disposing it will not
            // free it.
            NativeCore.GSMaterial* pMaterial = AGlobe.GSModelGetMaterialByIndex((NativeCore.GSGeoModel*)(this.m_pGeometry), nIndex);
            if (pMaterial != null)
            {
                GC.KeepAlive(this);
                return new BELMEVANMaterial(pMaterial, 0);
            }
            return null;
        }

        /// <summary>
        /// This caches the mesh wrapper. It is created on the first SimpleMeshes read that finds a
        /// native model, and later reads return the same instance.
        /// </summary>
        internal BELMEVANSimpleMeshes m_meshes;

        public unsafe BELMEVANSimpleMeshes SimpleMeshes
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = m_pGeometry;
                // A missing native model returns null and leaves the cache untouched, so a later
                // read can still build it.
                if (pGSGeometry == null)
                {
                    return null;
                }

                if (m_meshes == null)
                {
                    m_meshes = new BELMEVANSimpleMeshes((NativeCore.GSGeoModel*)pGSGeometry);
                }

                return m_meshes;
            }
        }

        public unsafe bool IsCoordInfoValid()
        {
            // Any nonzero native result means the coordinate info is valid.
            bool rtValue = (AGlobe.GSModelIsCoordInfoValid((NativeCore.GSGeoModel*)(this.m_pGeometry)) != 0);
            GC.KeepAlive(this);
            return rtValue;
        }

        public unsafe bool IsLoaded()
        {
            bool rtValue = (AGlobe.GSModelIsLoaded((NativeCore.GSGeoModel*)(this.m_pGeometry)) != 0);
            GC.KeepAlive(this);

            return rtValue;
        }

        public unsafe void Load()
        {
            AGlobe.Load((NativeCore.GSGeoModel*)(this.m_pGeometry));
            GC.KeepAlive(this);
        }

        #region BELMEVANGeometry Members

        /// <summary>
        /// Constructs a new model.
        /// </summary>
        public unsafe BELMEVANGeoModel()
        {
            // A fresh native object of the GSGeoModel geometry type is created, and this wrapper
            // owns it.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoModel);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given model.
        /// </summary>
        public unsafe BELMEVANGeoModel(BELMEVANGeoModel geometry)
        {
            // A null source leaves m_pGeometry null but still marks the wrapper as owning.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native model; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoModel(NativeCore.GSGeoModel* pGeometry, bool bClone)
        {
            // Example: bClone false stores the caller's pointer with m_bDisposable false, so the
            // wrapper never frees it; bClone true clones it and owns the copy.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public  override BELMEVANGeometry Clone()
        {
            // Going through the copy constructor means the clone holds its own native copy and
            // owns it.
            return new BELMEVANGeoModel(this);
        }

        #endregion

        public unsafe void ComputeTexCoord(Single fTexWidth, Single fTexHeight, Single fRotAngle, BELMEVANGeoModel preModel)
        {
            NativeCore.GSGeoModel* pModel = (NativeCore.GSGeoModel*)m_pGeometry;
            if (pModel != null)
            {
                // A null preModel is passed to the native call as a null pointer instead of being
                // dereferenced.
                if (preModel == null)
                {
                    AGlobe.GSModelComputeTexCoord(pModel, fTexWidth, fTexHeight, fRotAngle, (NativeCore.GSGeoModel*)0);
                }
                else
                {
                    AGlobe.GSModelComputeTexCoord(pModel, fTexWidth, fTexHeight, fRotAngle, (NativeCore.GSGeoModel*)preModel.m_pGeometry);
                }

            }
            GC.KeepAlive(this);
        }
    }
}
