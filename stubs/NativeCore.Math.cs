// Plain stand-in of the native globe engine (see README): distances and the geographic tile grid, computed from the caller's values.
using System;

public static unsafe partial class NativeCore
{
    public partial struct GSGeometry
    {
        public static double GSGeomComputeVincentyDist(double lon1, double lat1, double lon2, double lat2)
        {
            const double a = 6378137.0, f = 1 / 298.257223563, b = a * (1 - f);
            double L = lon2 - lon1, U1 = Math.Atan((1 - f) * Math.Tan(lat1)), U2 = Math.Atan((1 - f) * Math.Tan(lat2));
            double sinU1 = Math.Sin(U1), cosU1 = Math.Cos(U1), sinU2 = Math.Sin(U2), cosU2 = Math.Cos(U2);
            double lambda = L, sinSigma = 0, cosSigma = 1, sigma = 0, cos2Alpha = 1, cos2SigmaM = 0;
            for (int i = 0; i < 200; i++)
            {
                double sinL = Math.Sin(lambda), cosL = Math.Cos(lambda);
                sinSigma = Math.Sqrt(Math.Pow(cosU2 * sinL, 2) + Math.Pow(cosU1 * sinU2 - sinU1 * cosU2 * cosL, 2));
                if (sinSigma == 0) return 0;
                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosL;
                sigma = Math.Atan2(sinSigma, cosSigma);
                double sinAlpha = cosU1 * cosU2 * sinL / sinSigma;
                cos2Alpha = 1 - sinAlpha * sinAlpha;
                cos2SigmaM = cos2Alpha != 0 ? cosSigma - 2 * sinU1 * sinU2 / cos2Alpha : 0;
                double C = f / 16 * cos2Alpha * (4 + f * (4 - 3 * cos2Alpha)), prev = lambda;
                lambda = L + (1 - C) * f * sinAlpha * (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
                if (Math.Abs(lambda - prev) < 1e-12) break;
            }
            double u2 = cos2Alpha * (a * a - b * b) / (b * b);
            double A = 1 + u2 / 16384 * (4096 + u2 * (-768 + u2 * (320 - 175 * u2))), B = u2 / 1024 * (256 + u2 * (-128 + u2 * (74 - 47 * u2)));
            double dSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM) - B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
            return b * A * (sigma - dSigma);
        }
    }

    public static class GSCsXform
    {
        public static double GSComputeTwoPointSphereDist(double lon1, double lat1, double lon2, double lat2, double radius)
        {
            double p1 = lat1 * Math.PI / 180, p2 = lat2 * Math.PI / 180, dp = p2 - p1, dl = (lon2 - lon1) * Math.PI / 180;
            double h = Math.Sin(dp / 2) * Math.Sin(dp / 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
            return 2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        public static int GSColRowOfLatitudeD(double latitude, int level) => (int)Math.Floor((latitude + 90) / (180.0 / (1 << level)));

        public static int GSColOfLongitudeD(double longitude, int level) => (int)Math.Floor((longitude + 180) / (180.0 / (1 << level)));
    }
}
