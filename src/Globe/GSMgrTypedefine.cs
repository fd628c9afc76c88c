/*
 * Defines integer-backed enumerations for download outcomes, download source kinds and status bar
 * fields.
 */
namespace ZalveTia.Globe
{

/// <summary>
/// Values are explicit and run 0 to 9, so NE_FETCH_OK is the only zero.
/// </summary>
public enum DownLoadResult : int
{
    NE_FETCH_OK = 0,
    NE_FETCH_MALLOC_FAILED = 1,
    NE_FETCH_SMALL_BUFFER = 2,
    NE_FETCH_CURL_ERROR = 3,
    NE_FETCH_CURL_INIT_FAILED = 4,
    NE_FETCH_CORRUPT_DATA = 5,
    NE_FETCH_FAILED = 6,
    NE_FETCH_NOT_FOUND = 7,
    NE_GE_FORBIDEN = 8,
    NE_AUTH_FAILED = 9
}

public enum DownLoadType : int
{
    /// <summary>
    /// Only the first member is set explicitly; the rest count up from it, so DLT_GuGeImageTerrain
    /// is 10.
    /// </summary>
    DLT_GuGeTerrain = 0, DLT_GuGeImage, DLT_TDTImage, DLT_TDTAnnotationCIA, DLT_TDTAnnotationEVA, DLT_GuGeImage_TDTAnnotationCIA, DLT_GuGeImage_TDTAnnotationEVA, DLT_TDTImage_TDTAnnotationCIA,
    DLT_TDTImage_TDTAnnotationEVA, DLT_GaoDeRoad, DLT_GuGeImageTerrain
}

public enum EnumStatusBarText : int
{
    /// <summary>
    /// Implicit values run 0 through 7, ending with Level.
    /// </summary>
    LonLatCoord, ProCoord, TerrainHeight, DownloadSpeed, FPS, EyeAltitude, TranglesCount, Level
}

}
