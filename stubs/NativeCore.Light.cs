// Plain stand-in of the native globe engine (see README): the light keeps its mode, type and on flag; its colours read white.
public static unsafe partial class NativeCore
{
    public partial struct GSLight
    {
        public enum LightMode { Object = 0 }
        public enum LightType { Parallel = 0 }

        internal static LightMode globeHawk_GSLight_get_LightMode(GSLight* p) => Get(p, "LightMode", LightMode.Object);
        internal static void globeHawk_GSLight_set_LightMode(GSLight* p, LightMode v) => Set(p, "LightMode", v);
        internal static LightType globeHawk_GSLight_get_LightType(GSLight* p) => Get(p, "LightType", LightType.Parallel);
        internal static void globeHawk_GSLight_set_LightType(GSLight* p, LightType v) => Set(p, "LightType", v);
        internal static uint globeHawk_GSLight_get_Ambient(GSLight* p) => Get(p, "Ambient", 0xFFFFFFFFu);
        internal static uint globeHawk_GSLight_get_Diffuse(GSLight* p) => Get(p, "Diffuse", 0xFFFFFFFFu);
        internal static uint globeHawk_GSLight_get_Specular(GSLight* p) => Get(p, "Specular", 0xFFFFFFFFu);
        internal static int globelHawk_GSLight_get_LightOn(GSLight* p) => Get<int>(p, "LightOn");
        internal static void globelHawk_GSLight_set_LightOn(GSLight* p, int v) => Set(p, "LightOn", v);
    }
}
