namespace ZalveTia.Data
{
    /// <summary>
    /// The kind of licence the licence check found.
    /// </summary>
    public enum EnumLicType
    {
        None = 0,
        File = 1,
        Hard = 2,
        Net = 3,
    }
}
