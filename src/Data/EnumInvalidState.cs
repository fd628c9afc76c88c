namespace ZalveTia.Data
{
    /// <summary>
    /// Why a field or dataset name is not valid.
    /// </summary>
    public enum EnumInvalidState
    {
        Valid = 0,
        Null = 1,
        Empty = 2,
        OutOfRange = 3,
        InvalidChar = 4,
        PrefixError = 5,
    }
}
