namespace ZalveTia.Globe
{
    /// <summary>
    /// The engine's flag values and null pointer value.
    /// </summary>
    internal static class GSConstant
    {
        internal const int GS_TRUE = 1;
        internal const int GS_FALSE = 0;
        internal const int NULL = 0;
    }
}
