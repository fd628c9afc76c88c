// Plain stand-in of the native globe engine (see README): the dataset kind (feature, raster, network) and a feature dataset's features.
public static unsafe partial class NativeCore
{
    public partial struct GSDataset
    {
        public enum GSEDatasetType { Unknown, FeatureDataset, RasterDataset, NetworkDataset }
    }

    public static GSDataset.GSEDatasetType GSDataset_GetType(GSDataset* p) => Is(p, "GSFeatureDataset") ? GSDataset.GSEDatasetType.FeatureDataset : Is(p, "GSRasterDataset") ? GSDataset.GSEDatasetType.RasterDataset : Is(p, "GSNetworkDataset") ? GSDataset.GSEDatasetType.NetworkDataset : GSDataset.GSEDatasetType.Unknown;

    public static GSFeatureArray* GSFeatureDataset_GetAllFeatures(GSFeatureDataset* p, byte bCloned) => St(p) == null ? null : LayerFeatureArray(p, bCloned != 0);
}
