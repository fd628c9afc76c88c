// Plain stand-in of the native globe engine (see README): the style family's enums, kind checks and deep copies (a style's child styles and texture parameters are copied with it).
using System.Collections.Generic;

public static unsafe partial class NativeCore
{
    public enum GSEExtrudeType { ExtrudeNone }
    public enum GSELineType { Solid }
    public enum PolygonMode { Solid }
    public partial struct GSColor { public uint m_argb; public static implicit operator uint(GSColor c) => c.m_argb; }
    public partial struct GSArrowStyle { public enum Shape { Shape3D } }
    public partial struct GSModelPointStyle3D { public GSStyle* Clone() { fixed (GSModelPointStyle3D* p = &this) return (GSStyle*)StyleDeepClone(p); } }
    public partial struct GSPointStyle3D { }
    public partial struct GSTextureParam { public enum GSETextureSizeType { RepeatCount } }
    public partial struct GSLabelStyle
    {
        public enum TracktionLineType { Dot }
        public enum TracktionLineMode { Normal }
        public enum BkEffect { EFFECT_SOLID }
    }

    static readonly Dictionary<string, string> StyleBaseKinds = new Dictionary<string, string>
    {
        ["GSStyle3D"] = "GSStyle", ["GSPointStyle3D"] = "GSStyle3D", ["GSLineStyle3D"] = "GSStyle3D", ["GSPolygonStyle3D"] = "GSStyle3D", ["GSEntityStyle3D"] = "GSStyle3D",
        ["GSIconPointStyle3D"] = "GSPointStyle3D", ["GSMarkerStyle3D"] = "GSIconPointStyle3D", ["GSSimplePointStyle3D"] = "GSPointStyle3D", ["GSModelPointStyle3D"] = "GSPointStyle3D", ["GSGeometryPointStyle3D"] = "GSPointStyle3D",
        ["GSSimpleLineStyle3D"] = "GSLineStyle3D", ["GSPipeLineStyle3D"] = "GSLineStyle3D", ["GSElecLineStyle3D"] = "GSPipeLineStyle3D", ["GSExtendSectionLineStyle3D"] = "GSLineStyle3D",
        ["GSSimplePolygonStyle3D"] = "GSPolygonStyle3D",
    };

    internal static byte GSStyle_IsKindOf(GSStyle* p, string kind)
    {
        for (string k = KindOf(p); k != null; k = StyleBaseKinds.TryGetValue(k, out string b) ? b : null) if (k == kind) return 1;
        return 0;
    }

    internal static byte GSThemeStyle_IsKindOf(GSThemeStyle* p, string kind) => (byte)(Is(p, kind) ? 1 : 0);

    static readonly string[] StyleChildKeys = { "Style", "TextStyle", "TextureParam", "BodyStyle", "TailStyle" };
    internal static void* StyleDeepClone(void* p) { void* c = Clone(p); StyleOwnChildren(c); return c; }
    internal static void StyleOwnChildren(void* p) { foreach (string k in StyleChildKeys) if (St(p) != null && St(p).Bag.ContainsKey(k)) SetPtr(p, k, StyleDeepClone(Ptr(p, k))); }

    internal static GSStyle* GSStyle_Clone(GSStyle* p) => (GSStyle*)StyleDeepClone(p);
    internal static GSArrowStyle* GSArrowStyle_Clone(GSArrowStyle* p) => (GSArrowStyle*)StyleDeepClone(p);
    internal static GSTextureParam* GSTextureParam_Clone(GSTextureParam* p) => (GSTextureParam*)StyleDeepClone(p);
    internal static GSExtrudeStyle* GSExtrudeStyle_Clone(GSExtrudeStyle* p) => (GSExtrudeStyle*)StyleDeepClone(p);
    internal static GSLabelStyle* GSLabelStyle_Clone(GSLabelStyle* p) => (GSLabelStyle*)StyleDeepClone(p);
    internal static GSTextStyle* GSTextStyle_Clone(GSTextStyle* p) => (GSTextStyle*)StyleDeepClone(p);
    internal static NativePoint3dVector* NativePoint3dVector_Clone(NativePoint3dVector* p) { NativePoint3dVector* c = Make<NativePoint3dVector>("NativePoint3dVector", 32); Set(c, "Points", (Get<double[]>(p, "Points") ?? new double[0]).Clone()); return c; }
    internal static GSThemeLabel* GSThemeLabel_Clone(GSThemeLabel* p) => (GSThemeLabel*)StyleDeepClone(p);
}
