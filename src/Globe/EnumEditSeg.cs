namespace ZalveTia.Globe
{
    /// <summary>
    /// How the labels of a line's segments show while it is edited.
    /// </summary>
    public enum EnumEditSeg
    {
        None = 0,
    }
}
