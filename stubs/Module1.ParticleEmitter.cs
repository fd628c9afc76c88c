// Plain stand-in of the native globe engine (see README): particle emitters, made per kind; they keep their settings, random colour table and ordered effectors, copy and clone.
using System;
using System.Collections.Generic;
using static NativeCore;

public static unsafe partial class NativeCore
{
    public partial struct GSParticleEmitter { public enum EmitterType { Unknown, GSPointParticleEmitter, GSRectParticleEmitter, GSBoxParticleEmitter, GSRingParticleEmitter, GSSphereParticleEmitter } }
    public partial struct GSBoxParticleEmitter { }
    public enum GSEBillboardType { None }
}

internal static unsafe partial class OParticle_Module
{
    internal static GSParticleEmitter.EmitterType GetParticleEmitterType(GSParticleEmitter* p) => Enum.TryParse(KindOf(p), out GSParticleEmitter.EmitterType t) ? t : GSParticleEmitter.EmitterType.Unknown;
    internal static GSParticleEmitter* CloneParticleEmitter(GSParticleEmitter* p) { GSParticleEmitter* c = Clone(p); ParticleEmitterOwnEffectors(c); return c; }
    internal static void DeleteParticleEmitter(GSParticleEmitter* p) { Module1.aiqf(p); Free(p); }
    internal static void ParticleEmitterOwnEffectors(GSParticleEmitter* p) { List<IntPtr> l = List(p, "Effectors"); for (int i = 0; i < l.Count; i++) l[i] = (IntPtr)Clone((void*)l[i]); }
}

internal unsafe partial class Module1
{
    internal static GSParticleEmitter* aiqb(GSParticleEmitter* p) => OParticle_Module.CloneParticleEmitter(p);
    internal static void aiqb(GSParticleEmitter* src, GSParticleEmitter* dst) { if (St(src) == null || St(dst) == null || src == dst) return; aiqf(dst); CopyState(dst, src); OParticle_Module.ParticleEmitterOwnEffectors(dst); }

    internal static GSString* aisz(GSParticleEmitter* p) => Str(Get(p, "TexturePath", ""));
    internal static GSString* aita(GSString* s) => s;
    internal static GSString* aitc(GSParticleEmitter* p) => Str(Get(p, "Name", ""));

    internal static float aisx(GSParticleEmitter* p) => Get<float>(p, "VelFix");
    internal static void aisw(GSParticleEmitter* p, float v) => Set(p, "VelFix", v);
    internal static float aisv(GSParticleEmitter* p) => Get<float>(p, "VelRnd");
    internal static void aisu(GSParticleEmitter* p, float v) => Set(p, "VelRnd", v);
    internal static float aist(GSParticleEmitter* p) => Get<float>(p, "AccFix");
    internal static void aiss(GSParticleEmitter* p, float v) => Set(p, "AccFix", v);
    internal static float aisr(GSParticleEmitter* p) => Get<float>(p, "AccRnd");
    internal static void aisq(GSParticleEmitter* p, float v) => Set(p, "AccRnd", v);
    internal static float aisp(GSParticleEmitter* p) => Get<float>(p, "AngleXZFix");
    internal static void aiso(GSParticleEmitter* p, float v) => Set(p, "AngleXZFix", v);
    internal static float aisn(GSParticleEmitter* p) => Get<float>(p, "AngleXZRnd");
    internal static void aism(GSParticleEmitter* p, float v) => Set(p, "AngleXZRnd", v);
    internal static float aisl(GSParticleEmitter* p) => Get<float>(p, "AngleXYFix");
    internal static void aisk(GSParticleEmitter* p, float v) => Set(p, "AngleXYFix", v);
    internal static float aisj(GSParticleEmitter* p) => Get<float>(p, "AngleXYRnd");
    internal static void aisi(GSParticleEmitter* p, float v) => Set(p, "AngleXYRnd", v);
    internal static float aish(GSParticleEmitter* p) => Get<float>(p, "RotFix");
    internal static void aisg(GSParticleEmitter* p, float v) => Set(p, "RotFix", v);
    internal static float aisf(GSParticleEmitter* p) => Get<float>(p, "RotRnd");
    internal static void aise(GSParticleEmitter* p, float v) => Set(p, "RotRnd", v);
    internal static float aisd(GSParticleEmitter* p) => Get<float>(p, "RotVelFix");
    internal static void aisc(GSParticleEmitter* p, float v) => Set(p, "RotVelFix", v);
    internal static float aisb(GSParticleEmitter* p) => Get<float>(p, "RotVelRnd");
    internal static void aisa(GSParticleEmitter* p, float v) => Set(p, "RotVelRnd", v);
    internal static float airz(GSParticleEmitter* p) => Get<float>(p, "LifeFix");
    internal static void airy(GSParticleEmitter* p, float v) => Set(p, "LifeFix", v);
    internal static float airx(GSParticleEmitter* p) => Get<float>(p, "LifeRnd");
    internal static void airw(GSParticleEmitter* p, float v) => Set(p, "LifeRnd", v);
    internal static void airu(GSParticleEmitter* p, float w, float h) => Set(p, "SizeFix", new[] { w, h });
    internal static void airo(GSParticleEmitter* p, float w, float h) => Set(p, "SizeRnd", new[] { w, h });
    internal static int airj(GSParticleEmitter* p) => Get<int>(p, "InitCount");
    internal static void airi(GSParticleEmitter* p, int v) => Set(p, "InitCount", v);
    internal static int airh(GSParticleEmitter* p) => Get<int>(p, "MaxCount");
    internal static void airg(GSParticleEmitter* p, int v) => Set(p, "MaxCount", v);
    internal static float airf(GSParticleEmitter* p) => Get<float>(p, "EmitPerSec");
    internal static void aire(GSParticleEmitter* p, float v) => Set(p, "EmitPerSec", v);
    internal static float aird(GSParticleEmitter* p) => Get<float>(p, "GravityAcc");
    internal static void airc(GSParticleEmitter* p, float v) => Set(p, "GravityAcc", v);
    internal static float airb(GSParticleEmitter* p) => Get<float>(p, "StartEmitTime");
    internal static void aira(GSParticleEmitter* p, float v) => Set(p, "StartEmitTime", v);
    internal static float aiqz(GSParticleEmitter* p) => Get<float>(p, "EndEmitTime");
    internal static void aiqy(GSParticleEmitter* p, float v) => Set(p, "EndEmitTime", v);
    internal static byte aiqx(GSParticleEmitter* p) => Get<byte>(p, "IsLumAdded");
    internal static void aiqw(GSParticleEmitter* p, byte v) => Set(p, "IsLumAdded", v);
    internal static byte aiqv(GSParticleEmitter* p) => Get<byte>(p, "IsParticleIndepend");
    internal static void aiqu(GSParticleEmitter* p, byte v) => Set(p, "IsParticleIndepend", v);
    internal static byte aiqt(GSParticleEmitter* p) => Get<byte>(p, "IsRndColorPart");
    internal static void aiqs(GSParticleEmitter* p, byte v) => Set(p, "IsRndColorPart", v);
    internal static byte aiqr(GSParticleEmitter* p) => Get<byte>(p, "IsUseRndColorTable");
    internal static void aiqq(GSParticleEmitter* p, byte v) => Set(p, "IsUseRndColorTable", v);
    internal static GSEBillboardType aiqp(GSParticleEmitter* p) => Get(p, "BillboardType", GSEBillboardType.None);
    internal static void aiqo(GSParticleEmitter* p, GSEBillboardType v) => Set(p, "BillboardType", v);

    internal static void aiql(GSParticleEmitter* p, int i) { List<IntPtr> l = List(p, "RndColorTable"); if (i >= 0 && i < l.Count) l.RemoveAt(i); }
    internal static void aiqj(GSParticleEmitter* p) => List(p, "RndColorTable").Clear();

    internal static void aiqi(GSParticleEmitter* p, GSParticleEffector* e) => aiqh(p, aiqc(p), e);
    internal static void aiqh(GSParticleEmitter* p, int i, GSParticleEffector* e) { if (St(p) != null && St(e) != null && i >= 0 && i <= aiqc(p)) List(p, "Effectors").Insert(i, (IntPtr)Clone(e)); }
    internal static void aiqg(GSParticleEmitter* p, int i) { void* e = At(p, "Effectors", i); if (e == null) return; List(p, "Effectors").RemoveAt(i); Free(e); }
    internal static void aiqf(GSParticleEmitter* p) { List<IntPtr> l = List(p, "Effectors"); foreach (IntPtr e in l) Free((void*)e); l.Clear(); }
    internal static GSParticleEffector* aiqe(GSParticleEmitter* p, int i) => (GSParticleEffector*)At(p, "Effectors", i);
    internal static int aiqc(GSParticleEmitter* p) => List(p, "Effectors").Count;

    internal static void aipy(GSPointParticleEmitter* p, double x, double y, double z) => Set(p, "Position", new[] { x, y, z });
    internal static float aipw(GSRectParticleEmitter* p) => Get<float>(p, "Length");
    internal static void aipv(GSRectParticleEmitter* p, float v) => Set(p, "Length", v);
    internal static float aipu(GSRectParticleEmitter* p) => Get<float>(p, "Width");
    internal static void aipt(GSRectParticleEmitter* p, float v) => Set(p, "Width", v);
    internal static float aipr(GSBoxParticleEmitter* p) => Get<float>(p, "Height");
    internal static void aipq(GSBoxParticleEmitter* p, float v) => Set(p, "Height", v);
    internal static float aipo(GSRingParticleEmitter* p) => Get<float>(p, "OuterRadius");
    internal static void aipn(GSRingParticleEmitter* p, float v) => Set(p, "OuterRadius", v);
    internal static float aipm(GSRingParticleEmitter* p) => Get<float>(p, "InnerRadius");
    internal static void aipl(GSRingParticleEmitter* p, float v) => Set(p, "InnerRadius", v);
    internal static float aipk(GSRingParticleEmitter* p) => Get<float>(p, "StartAngle");
    internal static void aipj(GSRingParticleEmitter* p, float v) => Set(p, "StartAngle", v);
    internal static float aipi(GSRingParticleEmitter* p) => Get<float>(p, "EndAngle");
    internal static void aiph(GSRingParticleEmitter* p, float v) => Set(p, "EndAngle", v);
}
