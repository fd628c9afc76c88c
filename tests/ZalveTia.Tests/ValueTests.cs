/*
 * Checks value types that need no native block: vector arithmetic, size and route point rules with
 * their tolerant equality, ToString of a field definition, and resource lookup. The constructor
 * sets the culture to invariant, so ToString output uses a dot as the decimal separator, e.g. 1.5
 * rather than 1,5.
 */
using System.Globalization;
using System.Threading;
using Xunit;
using ZalveTia.Data;

namespace ZalveTia.Tests
{
    public class ValueTests
    {
        public ValueTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void VectorArithmetic()
        {
            // The vector from (1,2,3) to (4,6,3) is (3,4,0), which has length 5; normalizing it
            // makes X 3/5 = 0.6.
            var v = new BELMEVANVec3d(new BELMEVANPoint3d(1, 2, 3), new BELMEVANPoint3d(4, 6, 3));
            Assert.Equal(5, v.Length(), 12);
            v.Normalize();
            Assert.Equal(0.6, v.X, 12);
            Assert.Equal(1, v.Length(), 12);
            var c = new BELMEVANVec3d(1, 0, 0).CrossProduct(new BELMEVANVec3d(0, 1, 0));
            Assert.Equal(new[] { 0.0, 0, 1 }, new[] { c.X, c.Y, c.Z });
            // 1·4 + 2·5 + 3·6 = 32.
            Assert.Equal(32, new BELMEVANVec3d(1, 2, 3).DotProduct(new BELMEVANVec3d(4, 5, 6)));
            // (1,2,3)+(1,1,1)-(0,1,0) = (2,2,4), which doubles to (4,4,8).
            var s = (new BELMEVANVec3d(1, 2, 3) + new BELMEVANVec3d(1, 1, 1) - new BELMEVANVec3d(0, 1, 0)) * 2;
            Assert.Equal(new[] { 4.0, 4, 8 }, new[] { s.X, s.Y, s.Z });
            // Dividing by a divisor as small as 1e-11 yields the zero vector, not a huge one.
            var d = new BELMEVANVec3d(1, 2, 3) / 1e-11;
            Assert.Equal(0, d.Length());
        }

        [Fact]
        public void SizeRules()
        {
            // Empty is distinct from a zero size. Equality tolerates a 1e-12 difference but not
            // one of 0.1.
            Assert.True(BELMEVANSize2d.Empty.IsEmpty);
            Assert.False(new BELMEVANSize2d(0, 0).IsEmpty);
            Assert.True(new BELMEVANSize2d(1, 2) == new BELMEVANSize2d(1 + 1e-12, 2));
            Assert.True(new BELMEVANSize2d(1, 2) != new BELMEVANSize2d(1, 2.1));
            // Round sends 2.5 to 2 and 3.5 to 4, rounding each half to its even neighbour.
            Assert.Equal(new BELMEVANSize2d(2, 4), BELMEVANSize2d.Round(new BELMEVANSize2d(2.5, 3.5)));
            Assert.Equal(new BELMEVANSize2d(2, 3), BELMEVANSize2d.Floor(new BELMEVANSize2d(2.5, 3.5)));
            Assert.Equal(new BELMEVANSize2d(3, 4), BELMEVANSize2d.Ceiling(new BELMEVANSize2d(2.5, 3.5)));
            Assert.Equal("{Width=1.5,Height=2}", new BELMEVANSize2d(1.5, 2).ToString());
        }

        [Fact]
        public void RoutePointRules()
        {
            Assert.True(BELMEVANRoutePoint.Empty.IsEmpty());
            Assert.True(BELMEVANRoutePoint.Zero.IsZero());
            // IsZero treats 1e-16 as non-zero, yet == ignores a 0.5e-10 difference in the fourth
            // value. A route point never equals a Point3d, and ToString shows only X and Y.
            Assert.False(new BELMEVANRoutePoint(1e-16, 0, 0, 0, 0, 0).IsZero());
            Assert.True(new BELMEVANRoutePoint(1, 2, 3, 0, 0, 0) == new BELMEVANRoutePoint(1, 2, 3, 0.5e-10, 0, 0));
            Assert.True(new BELMEVANRoutePoint(1, 2, 3, 0, 0, 0) != new BELMEVANRoutePoint(1, 2, 4, 0, 0, 0));
            Assert.False(new BELMEVANRoutePoint(1, 2, 3, 0, 0, 0).Equals((object)new BELMEVANPoint3d(1, 2, 3)));
            Assert.Equal("{X=1.5,Y=2}", new BELMEVANRoutePoint(1.5, 2, 3, 4, 5, 6).ToString());
        }

        [Fact]
        public void FieldDefnDescribesItself()
        {
            var field = new BELMEVANFieldDefn("ID", EnumFieldType.Integer, 4);
            Assert.Equal("{Name=ID,Type=Integer,Width=4}", field.ToString());
            // A default field definition prints an empty name, type None and width 0.
            Assert.Equal("{Name=,Type=None,Width=0}", new BELMEVANFieldDefn().ToString());
        }

        [Fact]
        public void ResourcesGiveMessagesOrTheKey()
        {
            Assert.Equal("Cannot dispose.", InternationalResources.GetString(InternationalResources.CannotDispose));
            // A key with no message comes back unchanged from GetString.
            Assert.Equal(InternationalResources.NotImplemented, InternationalResources.GetString(InternationalResources.NotImplemented));
        }
    }
}
