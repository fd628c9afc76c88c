// Plain stand-in of the native globe engine (see README): models and their materials; a material keeps its four colours (red, green, blue, alpha) in its own block.
using System;
using static NativeCore;

internal static unsafe partial class AGlobe
{
    internal static IntPtr @new(ulong size) => (IntPtr)Alloc(size);
    internal static void delete(void* p, ulong size) => Free(p);
    internal static void free(void* p) => Free(p);

    static float* MaterialColor(GSMaterial* p, int i) => p == null ? null : (float*)p + 4 * i;
    static void MaterialSetColor(GSMaterial* p, int i, float* v) { for (int k = 0; p != null && k < 4; k++) MaterialColor(p, i)[k] = v[k]; }
    static void MaterialCopy(GSMaterial* dst, GSMaterial* src) { for (int i = 0; dst != null && src != null && i < 4; i++) MaterialSetColor(dst, i, MaterialColor(src, i)); CopyState(dst, src); }

    internal static GSMaterial* GSMaterialCreateEx0(GSMaterial* p) { if (St(p) != null) St(p).Kind = "GSMaterial"; for (int k = 0; p != null && k < 16; k++) ((float*)p)[k] = 1f; return p; }
    internal static GSMaterial* GSMaterialCreateEx1(GSMaterial* p, GSMaterial* src) { MaterialCopy(GSMaterialCreateEx0(p), src); return p; }
    internal static void GSMaterialFree0(GSMaterial* p) { }
    internal static void GSMaterialReset(GSMaterial* dst, GSMaterial* src) => MaterialCopy(dst, src);
    internal static float* GSMaterialGetDiffuse(GSMaterial* p) => MaterialColor(p, 0);
    internal static void GSMaterialSetDiffuse(GSMaterial* p, float* v) => MaterialSetColor(p, 0, v);
    internal static float* GSMaterialGetAmbient(GSMaterial* p) => MaterialColor(p, 1);
    internal static void GSMaterialSetAmbient(GSMaterial* p, float* v) => MaterialSetColor(p, 1, v);
    internal static float* GSMaterialGetSpecular(GSMaterial* p) => MaterialColor(p, 2);
    internal static void GSMaterialSetSpecular(GSMaterial* p, float* v) => MaterialSetColor(p, 2, v);
    internal static float* GSMaterialGetEmission(GSMaterial* p) => MaterialColor(p, 3);
    internal static void GSMaterialSetEmission(GSMaterial* p, float* v) => MaterialSetColor(p, 3, v);
    internal static float GSMaterialGetShininess(GSMaterial* p) => Get(p, "Shininess", 0f);
    internal static void GSMaterialSetShininess(GSMaterial* p, float v) => Set(p, "Shininess", v);
    internal static float GSMaterialGetTexRotation(GSMaterial* p) => Get(p, "TexRotation", 0f);
    internal static void GSMaterialSetTexRotation(GSMaterial* p, float v) => Set(p, "TexRotation", v);
    internal static GSString* GSMaterialGetTexturePath(GSMaterial* p) => Str(Get(p, "TexturePath", ""));
    internal static byte GSMaterialIsTextureChange(GSMaterial* p) => (byte)Flag(p, "TextureChange");
    internal static void GSMaterialSetTextureChange(GSMaterial* p, byte v) => Set(p, "TextureChange", v != 0);

    internal static GSString* GSModelGetFilePath(GSGeoModel* p) => GSGeoModel_FilePath_Get(p);
    internal static void GSModelSetOriginPointXYZ(GSGeoModel* p, double x, double y, double z) => Set(p, "parts", new[] { new[] { x, y, z } });
    internal static byte GSModelGetHasRotation(GSGeoModel* p) => (byte)Flag(p, "HasRotation");
    internal static void GSModelSetHasRotation(GSGeoModel* p, byte v) => Set(p, "HasRotation", v != 0);
    internal static GSMaterial* GSModelGetMaterialByIndex(GSGeoModel* p, int i) => (GSMaterial*)At(p, "Materials", i);
    internal static byte GSModelIsCoordInfoValid(GSGeoModel* p) => GSGeoModel_IsCoordInfoValid(p);
    internal static byte GSModelIsLoaded(GSGeoModel* p) => GSGeoModel_IsLoaded(p);
    internal static void Load(GSGeoModel* p) => GSGeoModel_Load(p);
    internal static void GSModelComputeTexCoord(GSGeoModel* p, float w, float h, float angle, GSGeoModel* pre) { foreach (IntPtr m in List(p, "Meshes")) NativeMethods.SimpleMeshComputeTexCoord((GSSimpleMesh*)m, w, h, angle); }
}
