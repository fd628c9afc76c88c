namespace ZalveTia.Data
{
    /// <summary>
    /// How a texture's width or height size is given.
    /// </summary>
    public enum EnumTexSizeType
    {
        RepeatCount = 0,
    }
}
