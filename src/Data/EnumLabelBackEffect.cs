namespace ZalveTia.Data
{
    /// <summary>
    /// The fill effect of a label's background.
    /// </summary>
    public enum EnumLabelBackEffect
    {
        EFFECT_SOLID = 0,
    }
}
