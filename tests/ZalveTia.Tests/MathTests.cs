/*
 * Checks the math helpers with inputs that can be checked by hand. It covers degree and radian
 * conversion, the crossing point of two lines, and geodesic and spherical distances.
 */
using System;
using Xunit;
using ZalveTia.Data;

namespace ZalveTia.Tests
{
    public class MathTests
    {
        [Fact]
        public void DegreesAndRadiansConvert()
        {
            // The last argument is the number of decimal places compared.
            Assert.Equal(Math.PI, BELMEVANMath.DegreesToRadians(180), 12);
            Assert.Equal(90, BELMEVANMath.RadiansToDegrees(Math.PI / 2), 9);
        }

        [Fact]
        public void LinesIntersectUnlessParallel()
        {
            // The diagonals of the square from (0,0) to (2,2) cross at (1,1).
            Assert.True(BELMEVANMath.ComputeLineIntesectPoint(new BELMEVANPoint2d(0, 0), new BELMEVANPoint2d(2, 2), new BELMEVANPoint2d(0, 2), new BELMEVANPoint2d(2, 0), out BELMEVANPoint2d p));
            Assert.Equal(1, p.X, 9);
            Assert.Equal(1, p.Y, 9);
            // Both lines have slope 1 and are offset by 1, so they never meet and the call returns
            // false.
            Assert.False(BELMEVANMath.ComputeLineIntesectPoint(new BELMEVANPoint2d(0, 0), new BELMEVANPoint2d(1, 1), new BELMEVANPoint2d(0, 1), new BELMEVANPoint2d(1, 2), out _));
        }

        [Fact]
        public void DistancesBetweenTwoPoints()
        {
            // One degree of longitude on the equator: 111319.49 m on WGS84 and on the sphere of the same radius.
            Assert.Equal(111319.49, BELMEVANMath.ComputeVincentyDist(0, 0, 1, 0), 1);
            // The points differ by 1 in X only. Matching the one-degree equator value means the
            // coordinates are taken as degrees, with X as longitude.
            Assert.Equal(111319.49, BELMEVANMath.ComputeTwoPointSphereDist(new BELMEVANPoint3d(0, 0, 0), new BELMEVANPoint3d(1, 0, 0)), 1);
            // Vincenty on the ellipsoid: Flinders Peak to Buninyong.
            Assert.Equal(54972.271, BELMEVANMath.ComputeVincentyDist(144.42486788888889, -37.951033416666665, 143.92649552777778, -37.652821138888889), 2);
        }
    }
}
