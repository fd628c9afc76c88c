namespace ZalveTia.Globe
{
    /// <summary>
    /// The unit an area ruler reports in; its values are the engine's.
    /// </summary>
    public enum EnumAreaUnitMode
    {
    }
}
