// Plain stand-in of the native globe engine (see README): animation effects, animated objects and their groups, timelines with key frames, and break points.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static NativeCore;

internal unsafe partial class Module1
{
    static T AniType<T>(void* p, string prefix) where T : struct => KindOf(p) is string k && k.StartsWith(prefix) && Enum.TryParse(k.Substring(prefix.Length), out T t) ? t : (T)Enum.ToObject(typeof(T), -1);
    static void AniCopy(void* dst, void* src) { CopyState(dst, src, true); AniOwn(dst); }
    static void AniOwn(void* p) { List<IntPtr> l = List(p, "Objects"); for (int i = 0; i < l.Count; i++) l[i] = (IntPtr)Clone((void*)l[i]); foreach (IntPtr q in l) AniOwn((void*)q); }
    static int AniRemove(void* p, string key, int i) { void* q = At(p, key, i); if (q == null) return 0; List(p, key).RemoveAt(i); Free(q); return 1; }
    static void AniRemoveAll(void* p, string key) { foreach (IntPtr q in List(p, key)) Free((void*)q); List(p, key).Clear(); }

    internal static GSAniEffect* AniEffect_Create(GSAniEffect.GSEAniEffectType t) => Make<GSAniEffect>("GSAniEffect" + t);
    internal static GSAniEffect.GSEAniEffectType AniEffect_GetType(GSAniEffect* p) => AniType<GSAniEffect.GSEAniEffectType>(p, "GSAniEffect");
    internal static GSAniEffect* AniEffect_Clone(GSAniEffect* p) => Clone(p);
    internal static void afna(GSAniEffect* src, GSAniEffect* dst) => AniCopy(dst, src);
    internal static GSString* afmt(GSAniEffect* p) => Str(Get(p, "Name", ""));
    internal static byte afmz(GSAniEffect* p) => (byte)Flag(p, "IsSmooth");
    internal static void afmy(GSAniEffect* p, byte v) => Set(p, "IsSmooth", v != 0);
    internal static float afmx(GSAniEffect* p) => Get(p, "RepeatCount", 1f);
    internal static void afmw(GSAniEffect* p, float v) => Set(p, "RepeatCount", v);
    internal static int afmv(GSAniEffect* p) => Get(p, "FrameCount", 1);
    internal static void afmu(GSAniEffect* p, int v) => Set(p, "FrameCount", v);

    internal static byte afmq(GSAniEffectVisibility* p) => (byte)Flag(p, "Visible");
    internal static void afmp(GSAniEffectVisibility* p, byte v) => Set(p, "Visible", v != 0);
    internal static byte afly(GSAniEffectTimeChange* p) => (byte)Flag(p, "RealTimeUsed");
    internal static void aflx(GSAniEffectTimeChange* p, byte v) => Set(p, "RealTimeUsed", v != 0);
    internal static GSStyle* aflk(GSAniEffectStyleChange* p) => (GSStyle*)Ptr(p, "StartStyle");
    internal static void aflj(GSAniEffectStyleChange* p, GSStyle* v) => SetPtr(p, "StartStyle", v);
    internal static GSStyle* afli(GSAniEffectStyleChange* p) => (GSStyle*)Ptr(p, "EndStyle");
    internal static void aflh(GSAniEffectStyleChange* p, GSStyle* v) => SetPtr(p, "EndStyle", v);
    internal static GSExtrudeStyle* aflf(GSAniEffectExtrudeStyleChange* p) => (GSExtrudeStyle*)Ptr(p, "StartExtrudeStyle");
    internal static void afle(GSAniEffectExtrudeStyleChange* p, GSExtrudeStyle* v) => SetPtr(p, "StartExtrudeStyle", v);
    internal static GSExtrudeStyle* afld(GSAniEffectExtrudeStyleChange* p) => (GSExtrudeStyle*)Ptr(p, "EndExtrudeStyle");
    internal static void aflc(GSAniEffectExtrudeStyleChange* p, GSExtrudeStyle* v) => SetPtr(p, "EndExtrudeStyle", v);
    internal static GSLabel* afla(GSAniEffectLabelChange* p) => (GSLabel*)Ptr(p, "Label");
    internal static void afkz(GSAniEffectLabelChange* p, GSLabel* v) => SetPtr(p, "Label", v);
    internal static GSRoute* afkx(GSAniEffectRoute* p) => (GSRoute*)Ptr(p, "Route");
    internal static void afkw(GSAniEffectRoute* p, GSRoute* v) => SetPtr(p, "Route", v);
    internal static double afku(GSAniEffectValueChange* p) => Get(p, "StartValue", 0.0);
    internal static void afkt(GSAniEffectValueChange* p, double v) => Set(p, "StartValue", v);
    internal static double afks(GSAniEffectValueChange* p) => Get(p, "EndValue", 1.0);
    internal static void afkr(GSAniEffectValueChange* p, double v) => Set(p, "EndValue", v);
    internal static GSFeature* afkp(GSAniEffectLineGrow* p) => (GSFeature*)Ptr(p, "ActorFeature");
    internal static void afko(GSAniEffectLineGrow* p, GSFeature* v) => SetPtr(p, "ActorFeature", v);
    internal static byte afkl(GSAniEffectLineGrow* p) => (byte)Flag(p, "GrowByLen", true);
    internal static void afkk(GSAniEffectLineGrow* p, byte v) => Set(p, "GrowByLen", v != 0);
    internal static byte afkj(GSAniEffectLineGrow* p) => (byte)Flag(p, "ActorDirAlongLine", true);
    internal static void afki(GSAniEffectLineGrow* p, byte v) => Set(p, "ActorDirAlongLine", v != 0);
    internal static double afkg(GSAniEffectClipGrow* p) => Get(p, "ClipAngle", 0f);
    internal static void afkf(GSAniEffectClipGrow* p, float v) => Set(p, "ClipAngle", v);
    internal static GSCameraState* afka(GSAniEffectCameraStateChange* p) => (GSCameraState*)Ptr(p, "StartState");
    internal static void afjz(GSAniEffectCameraStateChange* p, GSCameraState* v) => SetPtr(p, "StartState", Clone(v));
    internal static GSCameraState* afjy(GSAniEffectCameraStateChange* p) => (GSCameraState*)Ptr(p, "EndState");
    internal static void afjx(GSAniEffectCameraStateChange* p, GSCameraState* v) => SetPtr(p, "EndState", Clone(v));
    internal static void afkb(GSCameraState* dst, GSCameraState* src) => CopyState(dst, src);
    internal static float afjw(GSAniEffectCameraStateChange* p) => Get(p, "ZoomOutTime", 0f);
    internal static void afjv(GSAniEffectCameraStateChange* p, float v) => Set(p, "ZoomOutTime", v);

    internal static GSAniObject* AniObject_Create(GSAniObject.GSEAniObjectType t) => Make<GSAniObject>("GSAni" + t);
    internal static GSAniObject.GSEAniObjectType AniObject_GetType(GSAniObject* p) => AniType<GSAniObject.GSEAniObjectType>(p, "GSAni");
    internal static GSAniObject* AniObject_Clone(GSAniObject* p) { GSAniObject* c = Clone(p); AniOwn(c); return c; }
    internal static void afqn(GSAniObject* src, GSAniObject* dst) => AniCopy(dst, src);
    internal static GSLayer* afql(GSAniLayer* p) => (GSLayer*)Ptr(p, "Layer");
    internal static void afqk(GSAniLayer* p, GSLayer* v) => SetPtr(p, "Layer", v);
    internal static GSFeature* afqi(GSAniFeature* p) => (GSFeature*)Ptr(p, "Feature");
    internal static void afqh(GSAniFeature* p, GSFeature* v) => SetPtr(p, "Feature", v);
    internal static GSTerrain* afqf(GSAniTerrain* p) => (GSTerrain*)Ptr(p, "Terrain");
    internal static void afqe(GSAniTerrain* p, GSTerrain* v) => SetPtr(p, "Terrain", v);
    internal static void afqc(GSAniScene* p, GSAniScene.SceneElement v) => Set(p, "Element", v);
    internal static GSString* afpy(GSAniAudio* p) => Str(Get(p, "AudioPath", ""));

    internal static GSAniObject* AniObjGroup_GetAt(GSAniObjGroup* p, int i) => (GSAniObject*)At(p, "Objects", i);
    internal static int AniObjGroup_GetLength(GSAniObjGroup* p) => List(p, "Objects").Count;
    internal static void AniObjGroup_Add(GSAniObjGroup* p, GSAniObject* o) => AniObjGroup_AddTail(p, o);
    internal static void AniObjGroup_AddTail(GSAniObjGroup* p, GSAniObject* o) { if (St(p) != null) List(p, "Objects").Add((IntPtr)o); }
    internal static void AniObjGroup_AddHead(GSAniObjGroup* p, GSAniObject* o) => AniObjGroup_InsertAt(p, 0, o);
    internal static void AniObjGroup_InsertAt(GSAniObjGroup* p, int i, GSAniObject* o) { if (St(p) != null && i >= 0 && i <= List(p, "Objects").Count) List(p, "Objects").Insert(i, (IntPtr)o); }
    internal static int AniObjGroup_RemoveAt(GSAniObjGroup* p, int i) => AniRemove(p, "Objects", i);
    internal static int AniObjGroup_RemoveHead(GSAniObjGroup* p) => AniRemove(p, "Objects", 0);
    internal static int AniObjGroup_RemoveTail(GSAniObjGroup* p) => AniRemove(p, "Objects", List(p, "Objects").Count - 1);
    internal static void AniObjGroup_RemoveAll(GSAniObjGroup* p) => AniRemoveAll(p, "Objects");
    internal static GSAniObject* AniObjGroup_GetHead(GSAniObjGroup* p) => AniObjGroup_GetAt(p, 0);
    internal static GSAniObject* AniObjGroup_GetTail(GSAniObjGroup* p) => AniObjGroup_GetAt(p, AniObjGroup_GetLength(p) - 1);

    internal static GSAniObject* AniObjTimeLine_GetAniObject(GSAniObjTimeLine* p) => (GSAniObject*)Ptr(p, "AniObject");
    internal static void AniObjTimeLine_SetAniObject(GSAniObjTimeLine* p, GSAniObject* v) => SetPtr(p, "AniObject", v);
    internal static int AniObjTimeLine_IsActive(GSAniObjTimeLine* p) => Get(p, "Active", true) ? 1 : 0;
    internal static void AniObjTimeLine_SetActive(GSAniObjTimeLine* p, byte v) => Set(p, "Active", v != 0);
    internal static int AniObjTimeLine_GetKeyFrameCount(GSAniObjTimeLine* p) => List(p, "KeyFrames").Count;
    internal static GSAniKeyFrame* AniObjTimeLine_GetKeyFrameAt(GSAniObjTimeLine* p, int i) => (GSAniKeyFrame*)At(p, "KeyFrames", i);
    internal static GSAniKeyFrame* AniObjTimeLine_GetTailKeyFrame(GSAniObjTimeLine* p) => AniObjTimeLine_GetKeyFrameAt(p, AniObjTimeLine_GetKeyFrameCount(p) - 1);
    internal static int AniObjTimeLine_RemoveKeyFrameAt(GSAniObjTimeLine* p, int i) => AniRemove(p, "KeyFrames", i);
    internal static int AniObjTimeLine_RemoveTailKeyFrame(GSAniObjTimeLine* p) => AniRemove(p, "KeyFrames", AniObjTimeLine_GetKeyFrameCount(p) - 1);
    internal static void AniObjTimeLine_RemoveAllKeyFrames(GSAniObjTimeLine* p) => AniRemoveAll(p, "KeyFrames");

    internal static int AniBreakPoint_GetFrame(GSAniBreakPoint* p) => Get(p, "Frame", 0);
    internal static void AniBreakPoint_SetFrame(GSAniBreakPoint* p, int v) => Set(p, "Frame", v);
    internal static float AniBreakPoint_GetDuration(GSAniBreakPoint* p) => Get(p, "Duration", 0f);
    internal static void AniBreakPoint_SetDuration(GSAniBreakPoint* p, float v) => Set(p, "Duration", v);
}
