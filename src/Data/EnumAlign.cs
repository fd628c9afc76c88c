namespace ZalveTia.Data
{
    /// <summary>
    /// Alignment on a 3×3 grid, numbered row by row from the top, each row left to right.
    /// </summary>
    public enum EnumAlign
    {
        TopLeft = 0,
        TopCenter = 1,
        TopRight = 2,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        BottomLeft = 6,
        BottomCenter = 7,
        BottomRight = 8,
    }
}
