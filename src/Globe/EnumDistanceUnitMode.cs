namespace ZalveTia.Globe
{
    /// <summary>
    /// The unit a distance ruler reports in; its values are the engine's.
    /// </summary>
    public enum EnumDistanceUnitMode
    {
    }
}
