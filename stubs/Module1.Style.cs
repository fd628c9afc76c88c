// Plain stand-in of the native globe engine (see README): styles, texture parameters, extrude styles, labels and label styles, arrow, pipe, electric, extended-section, simple-line, marker and entity styles, pipe joint parameters. Section points are made on an ellipse, rotated, taken from a geometry's points and re-anchored on the 3x3 alignment grid; they live on the style, which also serves as their point vector.
using System;
using System.Linq;
using static NativeCore;

internal unsafe partial class Module1
{
    static void StyleCopy(void* dst, void* src) { CopyState(dst, src, true); StyleOwnChildren(dst); }
    static void StyleLine(void* p, GSELineType t, ushort pattern) { Set(p, "LineType", t); Set(p, "LinePattern", pattern); }
    static void* StyleChild(void* p, string key, string kind) { if (St(p) != null && !St(p).Bag.ContainsKey(key)) SetPtr(p, key, Make(kind)); return Ptr(p, key); }

    internal static GSStyle* afxi(GSStyle* p) => (GSStyle*)StyleDeepClone(p);
    internal static void aiyu(GSStyle* src, GSStyle* dst) => StyleCopy(dst, src);

    internal static byte aizh(GSStyle3D* p) => (byte)Flag(p, "UsingDepthTest");
    internal static void afiz(GSStyle3D* p, byte v) => Set(p, "UsingDepthTest", v != 0);
    internal static byte aizg(GSStyle3D* p) => (byte)Flag(p, "UsingTexture", true);
    internal static void aizf(GSStyle3D* p, byte v) => Set(p, "UsingTexture", v != 0);
    internal static byte aize(GSStyle3D* p) => (byte)Flag(p, "UsingLight", true);
    internal static void aizd(GSStyle3D* p, byte v) => Set(p, "UsingLight", v != 0);
    internal static byte aizc(GSStyle3D* p) => (byte)Flag(p, "UsingSingleColor", true);
    internal static void aizb(GSStyle3D* p, byte v) => Set(p, "UsingSingleColor", v != 0);
    internal static byte aiza(GSStyle3D* p) => (byte)Flag(p, "UsingSecondaryColor", true);
    internal static void aiyz(GSStyle3D* p, byte v) => Set(p, "UsingSecondaryColor", v != 0);
    internal static byte aiyy(GSStyle3D* p) => (byte)Flag(p, "UsingBothFace", true);
    internal static void aiyx(GSStyle3D* p, byte v) => Set(p, "UsingBothFace", v != 0);
    internal static byte aiyw(GSStyle3D* p) => (byte)Flag(p, "UsingBlur", true);
    internal static void aiyv(GSStyle3D* p, byte v) => Set(p, "UsingBlur", v != 0);

    internal static byte aiiw(GSLineStyle3D* p) => (byte)Flag(p, "VertexVisible");
    internal static void aiiv(GSLineStyle3D* p, byte v) => Set(p, "VertexVisible", v != 0);
    internal static byte aiiu(GSLineStyle3D* p) => (byte)Flag(p, "ArrowVisible");
    internal static void aiit(GSLineStyle3D* p, byte v) => Set(p, "ArrowVisible", v != 0);

    internal static byte aivf(GSPolygonStyle3D* p) => (byte)Flag(p, "OutLineVisible");
    internal static void aive(GSPolygonStyle3D* p, byte v) => Set(p, "OutLineVisible", v != 0);
    internal static byte aivd(GSPolygonStyle3D* p) => (byte)Flag(p, "Fill");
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
    internal static byte ajdo(GSTextureParam* p) => (byte)Flag(p, "IsMipMapUsed");
    internal static void ajdn(GSTextureParam* p, byte v) => Set(p, "IsMipMapUsed", v != 0);
    internal static byte ajdm(GSTextureParam* p) => (byte)Flag(p, "IsAnisotropyUsed");
    internal static void ajdl(GSTextureParam* p, byte v) => Set(p, "IsAnisotropyUsed", v != 0);
    internal static byte ajdk(GSTextureParam* p) => (byte)Flag(p, "IsDataAsynLoaded");
    internal static void ajdj(GSTextureParam* p, byte v) => Set(p, "IsDataAsynLoaded", v != 0);
    internal static void ajdq(GSTextureParam* dst, GSTextureParam* src) => StyleCopy(dst, src);

    internal static GSEExtrudeType afzd(GSExtrudeStyle* p) => Get(p, "ExtrudeType", GSEExtrudeType.ExtrudeNone);
    internal static void afzc(GSExtrudeStyle* p, GSEExtrudeType v) => Set(p, "ExtrudeType", v);
    internal static double afyv(GSExtrudeStyle* p) => Get(p, "ExtrudeValue", 0.0);
    internal static void afyu(GSExtrudeStyle* p, double v) => Set(p, "ExtrudeValue", v);
    internal static byte afzb(GSExtrudeStyle* p) => (byte)Flag(p, "TailPartVisible");
    internal static void afza(GSExtrudeStyle* p, byte v) => Set(p, "TailPartVisible", v != 0);
    internal static byte afyz(GSExtrudeStyle* p) => (byte)Flag(p, "HeadPartVisible");
    internal static void afyy(GSExtrudeStyle* p, byte v) => Set(p, "HeadPartVisible", v != 0);
    internal static byte afyx(GSExtrudeStyle* p) => (byte)Flag(p, "BodyPartVisible");
    internal static void afyw(GSExtrudeStyle* p, byte v) => Set(p, "BodyPartVisible", v != 0);
    internal static GSString* afyt(GSExtrudeStyle* p) => (GSString*)Ptr(p, "ExtrudeField");
    internal static GSStyle* afyo(GSExtrudeStyle* p) => (GSStyle*)Ptr(p, "BodyStyle");
    internal static void afyn(GSExtrudeStyle* p, long v) => SetPtr(p, "BodyStyle", StyleDeepClone((void*)v));
    internal static void afym(GSExtrudeStyle* p, GSStyle* v) => SetPtr(p, "BodyStyle", StyleDeepClone(v));
    internal static GSStyle* afyr(GSExtrudeStyle* p) => (GSStyle*)Ptr(p, "TailStyle");
    internal static void afyq(GSExtrudeStyle* p, long v) => SetPtr(p, "TailStyle", StyleDeepClone((void*)v));
    internal static void afyp(GSExtrudeStyle* p, GSStyle* v) => SetPtr(p, "TailStyle", StyleDeepClone(v));

    internal static GSLabel* aibx(GSLabel* p) { St(p).Kind = "GSLabel"; return p; }
    internal static void aibw(GSLabel* dst, GSLabel* src) => StyleCopy(dst, src);
    internal static void aibv(GSLabel* p) => St(p)?.Bag.Clear();
    internal static byte aibu(GSLabel* p) => (byte)Flag(p, "Visible");
    internal static void aibt(GSLabel* p, byte v) => Set(p, "Visible", v != 0);
    internal static GSLabelStyle* aibo(GSLabel* p) => (GSLabelStyle*)StyleChild(p, "Style", "GSLabelStyle");
    internal static void aibn(GSLabel* p, GSLabelStyle* v) => SetPtr(p, "Style", StyleDeepClone(v));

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
    internal static byte aicd(GSLabelStyle* p) => (byte)Flag(p, "IsSizeFixed");
    internal static void aicc(GSLabelStyle* p, byte v) => Set(p, "IsSizeFixed", v != 0);
    internal static byte aicb(GSLabelStyle* p) => (byte)Flag(p, "HasTracktionLine");
    internal static void aica(GSLabelStyle* p, byte v) => Set(p, "HasTracktionLine", v != 0);
    internal static GSTextStyle* aibz(GSLabelStyle* p) => (GSTextStyle*)StyleChild(p, "TextStyle", "GSTextStyle");
    internal static void aiby(GSLabelStyle* p, GSTextStyle* v) => SetPtr(p, "TextStyle", StyleDeepClone(v));
    static double[] StylePts(void* p) => Get<double[]>(p, "Points") ?? new double[0];
    static void StyleMap(void* p, Func<double, double, double[]> f) { double[] a = StylePts(p); Set(p, "Points", Enumerable.Range(0, a.Length / 3).SelectMany(i => f(a[3 * i], a[3 * i + 1]).Concat(new[] { a[3 * i + 2] })).ToArray()); }
    static void StyleAnchor(void* p, GSEnumAlign e)
    {
        double[] a = StylePts(p);
        if (a.Length == 0) return;
        var xs = Enumerable.Range(0, a.Length / 3).Select(i => a[3 * i]).ToList(); var ys = Enumerable.Range(0, a.Length / 3).Select(i => a[3 * i + 1]).ToList();
        double ax = xs.Min() + (xs.Max() - xs.Min()) * ((int)e % 3) / 2, ay = ys.Max() - (ys.Max() - ys.Min()) * ((int)e / 3) / 2;
        StyleMap(p, (x, y) => new[] { x - ax, y - ay });
    }

    internal static uint afth(GSArrowStyle* p) => Get(p, "ArrowColor", 0xFFFFFFFFu);
    internal static uint aftf(GSArrowStyle* p) => Get(p, "OutlineColor", 0xFFFFFFFFu);
    internal static GSArrowStyle.Shape aftc(GSArrowStyle* p) => Get(p, "ArrowShape", GSArrowStyle.Shape.Shape3D);
    internal static void aftb(GSArrowStyle* p, GSArrowStyle.Shape v) => Set(p, "ArrowShape", v);
    internal static float afta(GSArrowStyle* p) => Get(p, "BodyLen", 0f);
    internal static void afsz(GSArrowStyle* p, float v) => Set(p, "BodyLen", v);
    internal static float afsy(GSArrowStyle* p) => Get(p, "BodyWidth", 0f);
    internal static void afsx(GSArrowStyle* p, float v) => Set(p, "BodyWidth", v);
    internal static float afsw(GSArrowStyle* p) => Get(p, "HeadLen", 0f);
    internal static void afsv(GSArrowStyle* p, float v) => Set(p, "HeadLen", v);
    internal static float afsu(GSArrowStyle* p) => Get(p, "HeadWidth", 0f);
    internal static void afst(GSArrowStyle* p, float v) => Set(p, "HeadWidth", v);
    internal static float afss(GSArrowStyle* p) => Get(p, "ArrowGap", 0f);
    internal static void afsr(GSArrowStyle* p, float v) => Set(p, "ArrowGap", v);
    internal static byte aftd(GSArrowStyle* p) => (byte)Flag(p, "IsPlaying");
    internal static void afrs(GSArrowStyle* p) => Set(p, "IsPlaying", true);
    internal static void afrr(GSArrowStyle* p) => Set(p, "IsPlaying", false);
    internal static float afrv(GSArrowStyle* p) => Get(p, "OutlineWidth", 0f);
    internal static void afru(GSArrowStyle* p, float v) => Set(p, "OutlineWidth", v);
    internal static GSELineType afry(GSArrowStyle* p) => Get(p, "LineType", GSELineType.Solid);
    internal static ushort afrw(GSArrowStyle* p) => Get(p, "LinePattern", (ushort)0xFFFF);
    internal static void afrx(GSArrowStyle* p, GSELineType t, ushort pattern) => StyleLine(p, t, pattern);
    internal static byte afsk(GSArrowStyle* p) => (byte)Flag(p, "UsingDepthTest");
    internal static void afsj(GSArrowStyle* p, byte v) => Set(p, "UsingDepthTest", v != 0);
    internal static byte afsi(GSArrowStyle* p) => (byte)Flag(p, "UsingPixelLen");
    internal static void afsh(GSArrowStyle* p, byte v) => Set(p, "UsingPixelLen", v != 0);
    internal static byte afsg(GSArrowStyle* p) => (byte)Flag(p, "IsNegtiveDir");
    internal static void afsf(GSArrowStyle* p, byte v) => Set(p, "IsNegtiveDir", v != 0);
    internal static byte afse(GSArrowStyle* p) => (byte)Flag(p, "OutlineVisible");
    internal static void afsd(GSArrowStyle* p, byte v) => Set(p, "OutlineVisible", v != 0);
    internal static byte afsc(GSArrowStyle* p) => (byte)Flag(p, "IsAlongCenter");
    internal static void afsb(GSArrowStyle* p, byte v) => Set(p, "IsAlongCenter", v != 0);
    internal static GSString* afsa(GSArrowStyle* p) => (GSString*)Ptr(p, "DirField");
    internal static int afrt(GSArrowStyle* p) => Get(p, "TimerInterval", 0);
    internal static void afrq(GSArrowStyle* p, int v) => Set(p, "TimerInterval", v);
    internal static float afsq(GSArrowStyle* p) => Get(p, "Speed", 0f);
    internal static void afsp(GSArrowStyle* p, float v) => Set(p, "Speed", v);
    internal static float afso(GSArrowStyle* p) => Get(p, "MinVisibleDistance", 0f);
    internal static void afsn(GSArrowStyle* p, float v) => Set(p, "MinVisibleDistance", v);
    internal static float afsm(GSArrowStyle* p) => Get(p, "MaxVisibleDistance", 0f);
    internal static void afsl(GSArrowStyle* p, float v) => Set(p, "MaxVisibleDistance", v);
    internal static void afti(GSArrowStyle* dst, GSArrowStyle* src) => StyleCopy(dst, src);

    internal static int aity(GSPipeLineStyle3D* p) => (int)Get(p, "LineColor", 0xFFFFFFFFu);
    internal static double aitw(GSPipeLineStyle3D* p) => Get(p, "Radius", 0.0);
    internal static void aitv(GSPipeLineStyle3D* p, double v) => Set(p, "Radius", v);
    internal static double aits(GSPipeLineStyle3D* p) => Get(p, "Thickness", 0.0);
    internal static void aitr(GSPipeLineStyle3D* p, double v) => Set(p, "Thickness", v);
    internal static double aitu(GSPipeLineStyle3D* p) => Get(p, "CornerSliceAngle", 0.0);
    internal static void aitt(GSPipeLineStyle3D* p, double v) => Set(p, "CornerSliceAngle", v);
    internal static int aitq(GSPipeLineStyle3D* p) => Get(p, "Slice", 0);
    internal static void aitp(GSPipeLineStyle3D* p, int v) => Set(p, "Slice", v);

    internal static double afxe(GSElecLineStyle3D* p) => Get(p, "CurveFactor", 0.0);
    internal static void afxd(GSElecLineStyle3D* p, double v) => Set(p, "CurveFactor", v);
    internal static int afxg(GSElecLineStyle3D* p) => Get(p, "Segments", 0);
    internal static void afxf(GSElecLineStyle3D* p, int v) => Set(p, "Segments", v);

    internal static PolygonMode afxk(GSEntityStyle3D* p) => Get(p, "PolygonMode", PolygonMode.Solid);
    internal static void afxj(GSEntityStyle3D* p, PolygonMode v) => Set(p, "PolygonMode", v);

    internal static byte afyk(GSExtendSectionLineStyle3D* p) => (byte)Flag(p, "IsClosed", true);
    internal static void afyj(GSExtendSectionLineStyle3D* p, byte v) => Set(p, "IsClosed", v != 0);
    internal static byte afyi(GSExtendSectionLineStyle3D* p) => (byte)Flag(p, "IsEndsClosed", true);
    internal static void afyh(GSExtendSectionLineStyle3D* p, byte v) => Set(p, "IsEndsClosed", v != 0);
    internal static byte afyg(GSExtendSectionLineStyle3D* p) => (byte)Flag(p, "IsNormalSmooth", true);
    internal static void afyf(GSExtendSectionLineStyle3D* p, byte v) => Set(p, "IsNormalSmooth", v != 0);
    internal static byte afye(GSExtendSectionLineStyle3D* p) => (byte)Flag(p, "IsConerSmooth", true);
    internal static void afyd(GSExtendSectionLineStyle3D* p, byte v) => Set(p, "IsConerSmooth", v != 0);
    internal static int afyc(GSExtendSectionLineStyle3D* p) => (int)Get(p, "LineColor", 0xFFFFFFFFu);
    internal static double afya(GSExtendSectionLineStyle3D* p) => Get(p, "CornerAxisOffset", 0.0);
    internal static void afxz(GSExtendSectionLineStyle3D* p, double v) => Set(p, "CornerAxisOffset", v);
    internal static double afxw(GSExtendSectionLineStyle3D* p) => Get(p, "Thickness", 0.0);
    internal static void afxv(GSExtendSectionLineStyle3D* p, double v) => Set(p, "Thickness", v);
    internal static double afxy(GSExtendSectionLineStyle3D* p) => Get(p, "CornerSliceAngle", 0.0);
    internal static void afxx(GSExtendSectionLineStyle3D* p, double v) => Set(p, "CornerSliceAngle", v);
    internal static void afxs(GSExtendSectionLineStyle3D* p, GSEnumAlign e) => StyleAnchor(p, e);
    internal static void afxr(GSExtendSectionLineStyle3D* p, GSGeometry* g) => Set(p, "Points", (Get<double[][]>(g, "parts") ?? new double[0][]).SelectMany(q => q).ToArray());
    internal static void afxp(GSExtendSectionLineStyle3D* p, double deg) { double a = deg * Math.PI / 180; StyleMap(p, (x, y) => new[] { x * Math.Cos(a) - y * Math.Sin(a), x * Math.Sin(a) + y * Math.Cos(a) }); }
    internal static void afxo(GSExtendSectionLineStyle3D* p, double rx, double ry, int n) => Set(p, "Points", Enumerable.Range(0, Math.Max(n, 0)).SelectMany(i => new[] { rx * Math.Cos(2 * Math.PI * i / n), ry * Math.Sin(2 * Math.PI * i / n), 0 }).ToArray());
    internal static void afxo(GSExtendSectionLineStyle3D* p, double r, int n) => afxo(p, r, r, n);
    internal static GSPoint3Ds* afxq(GSExtendSectionLineStyle3D* p) => (GSPoint3Ds*)p;

    internal static GSColor aixy(GSSimpleLineStyle3D* p) => new GSColor { m_argb = Get(p, "LineColor", 0xFFFFFFFFu) };
    internal static float aixw(GSSimpleLineStyle3D* p) => Get(p, "LineWidth", 1f);
    internal static void aixv(GSSimpleLineStyle3D* p, float v) => Set(p, "LineWidth", v);
    internal static GSELineType aixu(GSSimpleLineStyle3D* p) => Get(p, "LineType", GSELineType.Solid);
    internal static ushort aixs(GSSimpleLineStyle3D* p) => Get(p, "LinePattern", (ushort)0xFFFF);
    internal static void aixt(GSSimpleLineStyle3D* p, GSELineType t, ushort pattern) => StyleLine(p, t, pattern);

    internal static GSTextStyle* aijg(GSMarkerStyle3D* p) => (GSTextStyle*)StyleChild(p, "TextStyle", "GSTextStyle");
    internal static void aijf(GSMarkerStyle3D* p, GSTextStyle* v) => SetPtr(p, "TextStyle", v);
    internal static void aije(GSMarkerStyle3D* p, GSTextStyle* v) => SetPtr(p, "TextStyle", StyleDeepClone(v));
    internal static byte aijd(GSMarkerStyle3D* p) => (byte)Flag(p, "TextAvoidance");
    internal static void aijc(GSMarkerStyle3D* p, byte v) => Set(p, "TextAvoidance", v != 0);
    internal static byte aijb(GSMarkerStyle3D* p) => (byte)Flag(p, "TextVisible");
    internal static void aija(GSMarkerStyle3D* p, byte v) => Set(p, "TextVisible", v != 0);
    internal static byte aiiz(GSMarkerStyle3D* p) => (byte)Flag(p, "IconVisible");
    internal static void aiiy(GSMarkerStyle3D* p, byte v) => Set(p, "IconVisible", v != 0);

    internal static byte aitm(GSPipeJointParam* p) => (byte)Flag(p, "IsDiffRadius");
    internal static void aitl(GSPipeJointParam* p, byte v) => Set(p, "IsDiffRadius", v != 0);
    internal static float aitk(GSPipeJointParam* p) => Get(p, "Extent", 0f);
    internal static void aitj(GSPipeJointParam* p, float v) => Set(p, "Extent", v);
    internal static float aiti(GSPipeJointParam* p) => Get(p, "JointRadius", 0f);
    internal static void aith(GSPipeJointParam* p, float v) => Set(p, "JointRadius", v);
    internal static GSString* aitf(GSPipeJointParam* p) => (GSString*)Ptr(p, "JointRadiusField");
    internal static GSString* aite(GSPipeJointParam* p) => (GSString*)Ptr(p, "ExtentField");
    internal static GSString* aitd(GSPipeJointParam* p) => (GSString*)Ptr(p, "JointPointField");
}
