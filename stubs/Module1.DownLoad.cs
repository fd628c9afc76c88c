// Plain stand-in of the native globe engine (see README): the tile download; it checks the tile against the geographic grid and, with no tile service reachable here, reports the fetch as a connection error after its one step.
using ZalveTia.Globe;
using static NativeCore;

public static unsafe partial class NativeCore
{
    public enum NetError { NE_FETCH_OK, NE_FETCH_MALLOC_FAILED, NE_FETCH_SMALL_BUFFER, NE_FETCH_CURL_ERROR, NE_FETCH_CURL_INIT_FAILED, NE_FETCH_CORRUPT_DATA, NE_FETCH_FAILED, NE_FETCH_NOT_FOUND, NE_GE_FORBIDEN, NE_AUTH_FAILED }

    public partial struct DataDownLoad
    {
        public enum DownLoadType { DLT_GuGeTerrain, DLT_GuGeImage, DLT_TDTImage, DLT_TDTAnnotationCIA, DLT_TDTAnnotationEVA, DLT_GuGeImage_TDTAnnotationCIA, DLT_GuGeImage_TDTAnnotationEVA, DLT_TDTImage_TDTAnnotationCIA, DLT_TDTImage_TDTAnnotationEVA, DLT_GaoDeRoad, DLT_GuGeImageTerrain }
    }
}

internal unsafe partial class Module1
{
    static NetError DownLoadFetch(string what, int level, int row, int col)
    {
        if (level < 0 || level > 29 || row < 0 || col < 0 || row >= 1 << level || col >= 2 << level) return NetError.NE_FETCH_NOT_FOUND;
        BELMEVANImageDownLoad.OnStepped(new SteppedEventArgs(0, what + " " + level + "/" + row + "/" + col));
        return NetError.NE_FETCH_CURL_ERROR;
    }

    internal static DataDownLoad* DataDownLoad_Construct(DataDownLoad* p) { if (St(p) is State s) s.Kind = "DataDownLoad"; return p; }
    internal static NetError fetchImageToPath(DataDownLoad* p, DataDownLoad.DownLoadType type, int level, int row, int col) => DownLoadFetch(type.ToString(), level, row, col);
    internal static NetError fetchTerrainToPath(DataDownLoad* p, int level, int row, int col) => DownLoadFetch("Terrain", level, row, col);
}
