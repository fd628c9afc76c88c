namespace ZalveTia.Globe
{
    /// <summary>
    /// The scene element an animated scene object drives.
    /// </summary>
    public enum EnumSceneELement
    {
        Atmosphere = 0,
        SkyBox = 1,
        LatLonGrid = 2,
        UnderGroundFloor = 3,
    }
}
