namespace ZalveTia.Data
{
    /// <summary>
    /// The shape of an arrow style's arrows.
    /// </summary>
    public enum EnumArrowShape
    {
        Shape3D = 0,
    }
}
