/*
 * Geometry helpers: degree and radian conversion by π/180 and 180/π, two distance calls into
 * native code, a managed intersection of two infinite lines, and tile row and column lookups
 * forwarded to native code.
 */
using System.Runtime;
using System.Runtime.InteropServices;

using GSC = NativeCore;

namespace ZalveTia.Data
{
    public class BELMEVANMath
    {
        public static double DegreesToRadians(double degree)
        {
            return 0.017453292519943295*degree;
        }

        public static double RadiansToDegrees(double radian)
        {
            return (radian * 57.295779513082323);
        }

        public static double ComputeVincentyDist(double dLon1, double dLat1, double dLon2, double dLat2)
        {
            // Degrees are converted to radians by the same factor as DegreesToRadians before the
            // native Vincenty call, which takes longitude before latitude.
            return GSC.GSGeometry.GSGeomComputeVincentyDist(0.017453292519943295 * dLon1, 0.017453292519943295 * dLat1, 0.017453292519943295 * dLon2, 0.017453292519943295 * dLat2);
        }

        public static double ComputeTwoPointSphereDist(BELMEVANPoint3d pntStart, BELMEVANPoint3d pntEnd)
        {
            // X and Y are passed unconverted, Z is ignored, and 6378137.0 is always the last
            // argument.
            return GSC.GSCsXform.GSComputeTwoPointSphereDist(pntStart.X, pntStart.Y, pntEnd.X, pntEnd.Y, 6378137.0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ComputeLineIntesectPoint(BELMEVANPoint2d startPt1, BELMEVANPoint2d endPt1, BELMEVANPoint2d startPt2, BELMEVANPoint2d endPt2, out BELMEVANPoint2d resultPt)
        {
            resultPt = new BELMEVANPoint2d();
            if ((startPt1 == endPt1) || (startPt2 == endPt2))
            {
                return false;
            }
            double a1 = endPt1.Y - startPt1.Y;
            double b1 = startPt1.X - endPt1.X;
            double cross1 = startPt1.Y * endPt1.X;
            double c1 = cross1 - (startPt1.X * endPt1.Y);
            double a2 = endPt2.Y - startPt2.Y;
            double b2 = startPt2.X - endPt2.X;
            double cross2 = startPt2.Y * endPt2.X;
            double c2 = cross2 - (startPt2.X * endPt2.Y);
            // Each line is held as a*x + b*y + c = 0 and solved by Cramer's rule; det is zero for
            // parallel or coincident lines, and equal endpoints were already rejected above.
            // Example: (0,0)-(2,2) and (0,2)-(2,0) give det -8 and both numerators -8, so the
            // result is (1,1). The lines are unbounded, so the point may lie outside both
            // segments.
            double det = (b2 * a1) - (a2 * b1);
            if (det == 0.0)
            {
                return false;
            }
            double xNumerator = (c2 * b1) - (b2 * c1);
            double yNumerator = (a2 * c1) - (c2 * a1);
            resultPt.X = xNumerator / det;
            resultPt.Y = yNumerator / det;
            return true;
        }

        public static int GetRowFromLatitudeD(double latitude, int level)
        {
            return GSC.GSCsXform.GSColRowOfLatitudeD(latitude, level);
        }

        public static int GetColFromLongitudeD(double longitude, int level)
        {
            return GSC.GSCsXform.GSColOfLongitudeD(longitude, level);
        }
    }  

}
