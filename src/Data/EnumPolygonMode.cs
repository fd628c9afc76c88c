namespace ZalveTia.Data
{
    /// <summary>
    /// How an entity style fills its polygons.
    /// </summary>
    public enum EnumPolygonMode
    {
        Solid = 0,
    }
}
