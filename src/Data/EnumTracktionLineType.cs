namespace ZalveTia.Data
{
    /// <summary>
    /// The line type of a label's traction line.
    /// </summary>
    public enum EnumTracktionLineType
    {
        Dot = 0,
    }
}
