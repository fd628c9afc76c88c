namespace ZalveTia.Globe
{
    /// <summary>
    /// The reference ellipsoid of the globe.
    /// </summary>
    public enum EnumEllipsoidType
    {
        WGS84 = 0,
        CGCS2000 = 1,
        Sphere = 2,
    }
}
