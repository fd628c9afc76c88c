namespace ZalveTia.Data
{
    /// <summary>
    /// How a dataset's data is encoded.
    /// </summary>
    public enum EnumEncodeType
    {
        None = 0,
        Byte = 1,
        Int16 = 2,
        Int24 = 3,
        Int32 = 4,
        DCT = 5,
        SGL = 6,
        LZW = 7,
    }
}
