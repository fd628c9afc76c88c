namespace ZalveTia.Data
{
    /// <summary>
    /// A point in 3D space.
    /// </summary>
    public struct BELMEVANPoint3d
    {
        public double X;
        public double Y;
        public double Z;

        public BELMEVANPoint3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
