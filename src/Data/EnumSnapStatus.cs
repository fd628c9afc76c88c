namespace ZalveTia.Data
{
    /// <summary>
    /// What an edit snapped to.
    /// </summary>
    public enum EnumSnapStatus
    {
        None = 0,
        Node = 1,
        Edge = 2,
    }
}
