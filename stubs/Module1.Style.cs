// Plain stand-in of the native globe engine (see README): styles, texture parameters, extrude styles, labels and label styles.
using static NativeCore;

internal unsafe partial class Module1
{
    static byte StyleFlag(void* p, string key, bool def = false) => (byte)(Get(p, key, def) ? 1 : 0);
    static void StyleCopy(void* dst, void* src) { string kind = KindOf(dst); CopyState(dst, src); if (St(dst) != null) St(dst).Kind = kind; }
    static void* StyleChild(void* p, string key, string kind) { if (St(p) != null && !St(p).Bag.ContainsKey(key)) SetPtr(p, key, Make(kind)); return Ptr(p, key); }

    internal static GSStyle* afxi(GSStyle* p) => Clone(p);
    internal static void aiyu(GSStyle* src, GSStyle* dst) => StyleCopy(dst, src);

    internal static byte aizh(GSStyle3D* p) => StyleFlag(p, "UsingDepthTest");
    internal static void afiz(GSStyle3D* p, byte v) => Set(p, "UsingDepthTest", v != 0);
    internal static byte aizg(GSStyle3D* p) => StyleFlag(p, "UsingTexture", true);
    internal static void aizf(GSStyle3D* p, byte v) => Set(p, "UsingTexture", v != 0);
    internal static byte aize(GSStyle3D* p) => StyleFlag(p, "UsingLight", true);
    internal static void aizd(GSStyle3D* p, byte v) => Set(p, "UsingLight", v != 0);
    internal static byte aizc(GSStyle3D* p) => StyleFlag(p, "UsingSingleColor", true);
    internal static void aizb(GSStyle3D* p, byte v) => Set(p, "UsingSingleColor", v != 0);
    internal static byte aiza(GSStyle3D* p) => StyleFlag(p, "UsingSecondaryColor", true);
    internal static void aiyz(GSStyle3D* p, byte v) => Set(p, "UsingSecondaryColor", v != 0);
    internal static byte aiyy(GSStyle3D* p) => StyleFlag(p, "UsingBothFace", true);
    internal static void aiyx(GSStyle3D* p, byte v) => Set(p, "UsingBothFace", v != 0);
    internal static byte aiyw(GSStyle3D* p) => StyleFlag(p, "UsingBlur", true);
    internal static void aiyv(GSStyle3D* p, byte v) => Set(p, "UsingBlur", v != 0);

    internal static byte aiiw(GSLineStyle3D* p) => StyleFlag(p, "VertexVisible");
    internal static void aiiv(GSLineStyle3D* p, byte v) => Set(p, "VertexVisible", v != 0);
    internal static byte aiiu(GSLineStyle3D* p) => StyleFlag(p, "ArrowVisible");
    internal static void aiit(GSLineStyle3D* p, byte v) => Set(p, "ArrowVisible", v != 0);

    internal static byte aivf(GSPolygonStyle3D* p) => StyleFlag(p, "OutLineVisible");
    internal static void aive(GSPolygonStyle3D* p, byte v) => Set(p, "OutLineVisible", v != 0);
    internal static byte aivd(GSPolygonStyle3D* p) => StyleFlag(p, "Fill");
    internal static void aivc(GSPolygonStyle3D* p, byte v) => Set(p, "Fill", v != 0);

    internal static float ajcw(GSTextureParam* p) => Get(p, "StartU", 0f);
    internal static void ajcv(GSTextureParam* p, float v) => Set(p, "StartU", v);
    internal static float ajcu(GSTextureParam* p) => Get(p, "StartV", 0f);
    internal static void ajct(GSTextureParam* p, float v) => Set(p, "StartV", v);
    internal static float ajdc(GSTextureParam* p) => Get(p, "USize", 1f);
    internal static void ajdb(GSTextureParam* p, float v) => Set(p, "USize", v);
    internal static float ajcy(GSTextureParam* p) => Get(p, "VSize", 1f);
    internal static void ajcx(GSTextureParam* p, float v) => Set(p, "VSize", v);
    internal static float ajda(GSTextureParam* p) => Get(p, "Rotation", 0f);
    internal static void ajcz(GSTextureParam* p, float v) => Set(p, "Rotation", v);
    internal static GSTextureParam.GSETextureSizeType ajdg(GSTextureParam* p) => Get(p, "USizeType", GSTextureParam.GSETextureSizeType.RepeatCount);
    internal static void ajdf(GSTextureParam* p, GSTextureParam.GSETextureSizeType v) => Set(p, "USizeType", v);
    internal static GSTextureParam.GSETextureSizeType ajde(GSTextureParam* p) => Get(p, "VSizeType", GSTextureParam.GSETextureSizeType.RepeatCount);
    internal static void ajdd(GSTextureParam* p, GSTextureParam.GSETextureSizeType v) => Set(p, "VSizeType", v);
    internal static byte ajdo(GSTextureParam* p) => StyleFlag(p, "IsMipMapUsed");
    internal static void ajdn(GSTextureParam* p, byte v) => Set(p, "IsMipMapUsed", v != 0);
    internal static byte ajdm(GSTextureParam* p) => StyleFlag(p, "IsAnisotropyUsed");
    internal static void ajdl(GSTextureParam* p, byte v) => Set(p, "IsAnisotropyUsed", v != 0);
    internal static byte ajdk(GSTextureParam* p) => StyleFlag(p, "IsDataAsynLoaded");
    internal static void ajdj(GSTextureParam* p, byte v) => Set(p, "IsDataAsynLoaded", v != 0);
    internal static void ajdq(GSTextureParam* dst, GSTextureParam* src) => StyleCopy(dst, src);

    internal static GSEExtrudeType afzd(GSExtrudeStyle* p) => Get(p, "ExtrudeType", GSEExtrudeType.ExtrudeNone);
    internal static void afzc(GSExtrudeStyle* p, GSEExtrudeType v) => Set(p, "ExtrudeType", v);
    internal static double afyv(GSExtrudeStyle* p) => Get(p, "ExtrudeValue", 0.0);
    internal static void afyu(GSExtrudeStyle* p, double v) => Set(p, "ExtrudeValue", v);
    internal static byte afzb(GSExtrudeStyle* p) => StyleFlag(p, "TailPartVisible");
    internal static void afza(GSExtrudeStyle* p, byte v) => Set(p, "TailPartVisible", v != 0);
    internal static byte afyz(GSExtrudeStyle* p) => StyleFlag(p, "HeadPartVisible");
    internal static void afyy(GSExtrudeStyle* p, byte v) => Set(p, "HeadPartVisible", v != 0);
    internal static byte afyx(GSExtrudeStyle* p) => StyleFlag(p, "BodyPartVisible");
    internal static void afyw(GSExtrudeStyle* p, byte v) => Set(p, "BodyPartVisible", v != 0);
    internal static GSString* afyt(GSExtrudeStyle* p) => (GSString*)Ptr(p, "ExtrudeField");
    internal static GSStyle* afyo(GSExtrudeStyle* p) => (GSStyle*)Ptr(p, "BodyStyle");
    internal static void afyn(GSExtrudeStyle* p, long v) => SetPtr(p, "BodyStyle", (void*)v);
    internal static void afym(GSExtrudeStyle* p, GSStyle* v) => SetPtr(p, "BodyStyle", v);
    internal static GSStyle* afyr(GSExtrudeStyle* p) => (GSStyle*)Ptr(p, "TailStyle");
    internal static void afyq(GSExtrudeStyle* p, long v) => SetPtr(p, "TailStyle", (void*)v);
    internal static void afyp(GSExtrudeStyle* p, GSStyle* v) => SetPtr(p, "TailStyle", v);

    internal static GSLabel* aibx(GSLabel* p) { St(p).Kind = "GSLabel"; return p; }
    internal static void aibw(GSLabel* dst, GSLabel* src) => StyleCopy(dst, src);
    internal static void aibv(GSLabel* p) => St(p)?.Bag.Clear();
    internal static byte aibu(GSLabel* p) => StyleFlag(p, "Visible");
    internal static void aibt(GSLabel* p, byte v) => Set(p, "Visible", v != 0);
    internal static GSLabelStyle* aibo(GSLabel* p) => (GSLabelStyle*)StyleChild(p, "Style", "GSLabelStyle");
    internal static void aibn(GSLabel* p, GSLabelStyle* v) => SetPtr(p, "Style", v);

    internal static GSLabelStyle.TracktionLineType aidn(GSLabelStyle* p) => Get(p, "TracktionLineType", GSLabelStyle.TracktionLineType.Dot);
    internal static void aidm(GSLabelStyle* p, GSLabelStyle.TracktionLineType v) => Set(p, "TracktionLineType", v);
    internal static GSLabelStyle.TracktionLineMode aidl(GSLabelStyle* p) => Get(p, "TracktionLineMode", GSLabelStyle.TracktionLineMode.Normal);
    internal static void aidk(GSLabelStyle* p, GSLabelStyle.TracktionLineMode v) => Set(p, "TracktionLineMode", v);
    internal static float aidh(GSLabelStyle* p) => Get(p, "TracktionLineWidth", 0f);
    internal static void aidg(GSLabelStyle* p, float v) => Set(p, "TracktionLineWidth", v);
    internal static float aidf(GSLabelStyle* p) => Get(p, "OutlineWidth", 0f);
    internal static void aide(GSLabelStyle* p, float v) => Set(p, "OutlineWidth", v);
    internal static byte aicv(GSLabelStyle* p) => Get(p, "BackGranularity", (byte)0);
    internal static void aicu(GSLabelStyle* p, byte v) => Set(p, "BackGranularity", v);
    internal static GSLabelStyle.BkEffect aict(GSLabelStyle* p) => Get(p, "BackFillEffect", GSLabelStyle.BkEffect.EFFECT_SOLID);
    internal static void aics(GSLabelStyle* p, GSLabelStyle.BkEffect v) => Set(p, "BackFillEffect", v);
    internal static float aicr(GSLabelStyle* p) => Get(p, "Opaque", 0f);
    internal static void aicq(GSLabelStyle* p, float v) => Set(p, "Opaque", v);
    internal static float aicp(GSLabelStyle* p) => Get(p, "TextMarginX", 0f);
    internal static void aico(GSLabelStyle* p, float v) => Set(p, "TextMarginX", v);
    internal static float aicn(GSLabelStyle* p) => Get(p, "TextMarginY", 0f);
    internal static void aicm(GSLabelStyle* p, float v) => Set(p, "TextMarginY", v);
    internal static float aicl(GSLabelStyle* p) => Get(p, "TextRowGap", 0f);
    internal static void aick(GSLabelStyle* p, float v) => Set(p, "TextRowGap", v);
    internal static double aicj(GSLabelStyle* p) => Get(p, "MinVisibleDistance", 0.0);
    internal static void aici(GSLabelStyle* p, double v) => Set(p, "MinVisibleDistance", v);
    internal static double aich(GSLabelStyle* p) => Get(p, "MaxVisibleDistance", 0.0);
    internal static void aicg(GSLabelStyle* p, double v) => Set(p, "MaxVisibleDistance", v);
    internal static byte aicd(GSLabelStyle* p) => StyleFlag(p, "IsSizeFixed");
    internal static void aicc(GSLabelStyle* p, byte v) => Set(p, "IsSizeFixed", v != 0);
    internal static byte aicb(GSLabelStyle* p) => StyleFlag(p, "HasTracktionLine");
    internal static void aica(GSLabelStyle* p, byte v) => Set(p, "HasTracktionLine", v != 0);
    internal static GSTextStyle* aibz(GSLabelStyle* p) => (GSTextStyle*)StyleChild(p, "TextStyle", "GSTextStyle");
    internal static void aiby(GSLabelStyle* p, GSTextStyle* v) => SetPtr(p, "TextStyle", v);
}
