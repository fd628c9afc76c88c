/*
 * Kinds of status bar item, with implicit values from LonLatCoord 0 to Custom 8.
 */
namespace ZalveTia.Globe
{

/// <summary>
/// 状态栏项类型
/// </summary>
public enum EnumStatusBarItemType : int
{
    LonLatCoord, ProCoord, TerrainHeight, DownloadSpeed, FPS, EyeAltitude, TranglesCount, Level, Custom
}

}
