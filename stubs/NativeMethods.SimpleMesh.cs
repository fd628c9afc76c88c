// Plain stand-in of the native globe engine (see README): simple meshes and a model's ordered meshes.
using System;
using static NativeCore;

internal static unsafe partial class NativeMethods
{
    internal static GSSimpleMesh* SimpleMeshCreate() => Make<GSSimpleMesh>("GSSimpleMesh");
    internal static GSSimpleMesh* SimpleMeshClone(GSSimpleMesh* p) => Clone(p);
    internal static void SimpleMeshAssign(GSSimpleMesh* dst, GSSimpleMesh* src) => CopyState(dst, src);
    internal static int SimpleMeshGetMaterialID(GSSimpleMesh* p) => Get(p, "MaterialID", -1);
    internal static void SimpleMeshSetMaterialID(GSSimpleMesh* p, int v) => Set(p, "MaterialID", v);
    internal static void SimpleMeshComputeTexCoord(GSSimpleMesh* p, float w, float h, float angle) => Set(p, "TexCoordParam", new[] { w, h, angle });

    internal static int GeoModelGetMeshCount(GSGeoModel* p) => List(p, "Meshes").Count;
    internal static GSSimpleMesh* GeoModelGetMesh(GSGeoModel* p, int i) => (GSSimpleMesh*)At(p, "Meshes", i);

    internal static GSSimpleMesh* GeoModelInsertMesh(GSGeoModel* p, int i, GSSimpleMesh* mesh)
    {
        if (St(p) == null || St(mesh) == null || i < 0 || i > GeoModelGetMeshCount(p)) return null;
        GSSimpleMesh* copy = Clone(mesh);
        List(p, "Meshes").Insert(i, (IntPtr)copy);
        return copy;
    }

    internal static void GeoModelRemoveMesh(GSGeoModel* p, int i) { void* m = At(p, "Meshes", i); if (m == null) return; List(p, "Meshes").RemoveAt(i); Free(m); }
}
