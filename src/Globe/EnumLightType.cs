namespace ZalveTia.Globe
{
    /// <summary>
    /// 光源类型。
    /// </summary>
    public enum EnumLightType
    {
        Parallel = 0,
    }
}
