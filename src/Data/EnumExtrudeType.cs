namespace ZalveTia.Data
{
    /// <summary>
    /// The extrusion type of an extrude style.
    /// </summary>
    public enum EnumExtrudeType
    {
        ExtrudeNone = 0,
    }
}
