namespace ZalveTia.Data
{
    /// <summary>
    /// A data engine that can be loaded.
    /// </summary>
    public enum EnumEngineType
    {
        Undefined = 0,
        SqlServer = 1,
        Oracle = 2,
    }
}
