namespace ZalveTia.Globe
{
    /// <summary>
    /// The kind of layer a file holds.
    /// </summary>
    public enum EnumLayerType
    {
        Undefined = 0,
        GS3DTilesLayer = 1,
        GS3DTilesPointLayer = 2,
    }
}
