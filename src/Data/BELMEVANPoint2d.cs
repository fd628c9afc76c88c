/*
 * Holds a plane point as two public doubles that are compared exactly. == tests X and Y with plain
 * double equality, Equals goes through ==, and the hash XORs the two parts, so equal points hash
 * alike.
 */
namespace ZalveTia.Data
{
    /// <summary>
    /// A point in the plane.
    /// </summary>
    public struct BELMEVANPoint2d
    {
        public double X;
        public double Y;

        public BELMEVANPoint2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static bool operator ==(BELMEVANPoint2d a, BELMEVANPoint2d b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(BELMEVANPoint2d a, BELMEVANPoint2d b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is BELMEVANPoint2d && this == (BELMEVANPoint2d)obj;
        }

        public override int GetHashCode()
        {
            // XOR is symmetric, so swapped points such as (1,2) and (2,1) always share a hash.
            return X.GetHashCode() ^ Y.GetHashCode();
        }
    }
}
