namespace ZalveTia.Data
{
    /// <summary>
    /// The line type of a line style or an outline.
    /// </summary>
    public enum EnumLineType
    {
        Solid = 0,
    }
}
