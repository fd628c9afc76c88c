namespace ZalveTia.Globe
{
    /// <summary>
    /// The mode in which a JSON file is checked.
    /// </summary>
    public enum EnumCheckJsonType
    {
    }
}
