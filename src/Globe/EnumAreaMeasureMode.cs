namespace ZalveTia.Globe
{
    /// <summary>
    /// Which area an area ruler measures: in space, on the sphere, or on the ground.
    /// </summary>
    public enum EnumAreaMeasureMode
    {
        Space = 0,
        Sphere = 1,
        Ground = 2,
    }
}
