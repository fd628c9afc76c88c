// Plain stand-in of the native globe engine (see README): colours packed as ARGB, and engine times.
internal static unsafe partial class BELMEVANCore
{
    internal static uint GX_GSGetAlpha(uint color) => color >> 24;
    internal static uint GX_GSGetRed(uint color) => (color >> 16) & 0xff;
    internal static uint GX_GSGetGreen(uint color) => (color >> 8) & 0xff;
    internal static uint GX_GSGetBlue(uint color) => color & 0xff;
    internal static uint GX_GSCreateColorOpacity(byte r, byte g, byte b, byte a) => (uint)(a << 24 | r << 16 | g << 8 | b);
    internal static int GX_GSTime_GetYear(NativeCore.GSTime* t) => NativeCore.Get(t, "Year", 1);
    internal static int GX_GSTime_GetMonth(NativeCore.GSTime* t) => NativeCore.Get(t, "Month", 1);
    internal static int GX_GSTime_GetDay(NativeCore.GSTime* t) => NativeCore.Get(t, "Day", 1);
    internal static int GX_GSTime_GetHour(NativeCore.GSTime* t) => NativeCore.Get(t, "Hour", 0);
    internal static int GX_GSTime_GetMinute(NativeCore.GSTime* t) => NativeCore.Get(t, "Minute", 0);
    internal static int GX_GSTime_GetSecond(NativeCore.GSTime* t) => NativeCore.Get(t, "Second", 0);
    internal static void GX_GSTime_Set(NativeCore.GSTime* t, int year, int month, int day, int hour, int minute, int second)
    {
        NativeCore.Set(t, "Year", year);
        NativeCore.Set(t, "Month", month);
        NativeCore.Set(t, "Day", day);
        NativeCore.Set(t, "Hour", hour);
        NativeCore.Set(t, "Minute", minute);
        NativeCore.Set(t, "Second", second);
    }
}
