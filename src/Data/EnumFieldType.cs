namespace ZalveTia.Data
{
    /// <summary>
    /// The type of an attribute field.
    /// </summary>
    public enum EnumFieldType
    {
        None = 0,
        Integer = 1,
    }
}
