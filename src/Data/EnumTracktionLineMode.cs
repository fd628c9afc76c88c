namespace ZalveTia.Data
{
    /// <summary>
    /// How a label's traction line is drawn.
    /// </summary>
    public enum EnumTracktionLineMode
    {
        Normal = 0,
    }
}
