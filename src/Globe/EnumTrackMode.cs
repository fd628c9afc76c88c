/*
 * Track modes, with GroundTrack fixed at 0 and TimeTrack at 1.
 */
namespace ZalveTia.Globe
{
    /// <summary>
    /// 追踪类型（地面追踪、时间追踪）。
    /// </summary>
    public enum EnumTrackMode
    {
        GroundTrack = 0,
        TimeTrack = 1,
    }
}
