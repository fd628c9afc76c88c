namespace ZalveTia.Data
{
    /// <summary>
    /// The kind of database a data source connection opens.
    /// </summary>
    public enum EnumDataSourceType
    {
        Undefined = 0,
        SqlServer = 1,
        Oracle = 2,
    }
}
