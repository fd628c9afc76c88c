namespace ZalveTia.Data
{
    /// <summary>
    /// How heights are taken: on the ground, above the ground, or above the ellipsoid.
    /// </summary>
    public enum EnumAltitudeMode
    {
        ClampToGround = 0,
        RelativeToGround = 1,
        Absolute = 2,
    }
}
