namespace ZalveTia.Globe
{
    /// <summary>
    /// Which length a distance ruler measures: in space, along the sphere, or along the ground.
    /// </summary>
    public enum EnumDistanceMeasureMode
    {
        Space = 0,
        Sphere = 1,
        Ground = 2,
    }
}
