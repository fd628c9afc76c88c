// Plain stand-in of the native globe engine (see README): the style family's enums, kind checks and copies.
using System.Collections.Generic;

public static unsafe partial class NativeCore
{
    public enum GSEExtrudeType { ExtrudeNone }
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

    internal static GSTextureParam* GSTextureParam_Clone(GSTextureParam* p) => Clone(p);
    internal static GSExtrudeStyle* GSExtrudeStyle_Clone(GSExtrudeStyle* p) => Clone(p);
    internal static GSLabelStyle* GSLabelStyle_Clone(GSLabelStyle* p) => Clone(p);
    internal static GSTextStyle* GSTextStyle_Clone(GSTextStyle* p) => Clone(p);
    internal static GSThemeLabel* GSThemeLabel_Clone(GSThemeLabel* p) => Clone(p);
}
