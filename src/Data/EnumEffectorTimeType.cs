namespace ZalveTia.Data
{
    /// <summary>
    /// Where a particle effector's start or end time is counted from in a particle's life.
    /// </summary>
    public enum EnumEffectorTimeType
    {
        FromBornSeconds = 0,
        FromDyingSeconds = 1,
    }
}
