namespace ZalveTia.Globe
{
    /// <summary>
    /// 光源模式。
    /// </summary>
    public enum EnumLightMode
    {
        Object = 0,
    }
}
