namespace ZalveTia.Data
{
    /// <summary>
    /// A 2D rectangle given by its edges.
    /// </summary>
    public struct BELMEVANRect2d
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;

        public BELMEVANRect2d(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }
}
