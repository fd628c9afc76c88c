namespace ZalveTia.Globe
{
    /// <summary>
    /// The action of a 3D window's mouse tool.
    /// </summary>
    public enum EnumAction3D
    {
        None = 0,
        Pan = 1,
        Select = 2,
        Draw = 3,
        Edit = 4,
    }
}
