/*
 * Sets emitter values on a rain and a snow geometry that share one area, clones both, and changes
 * MaxCount on each clone before checking the originals, so any shared state would show. It then
 * disposes the area and the originals, and checks that each clone kept its own ID, its native size
 * array and an area that still reads CustomID 7. Finally it checks that the geometry factory maps
 * each clone's native handle back to the matching class.
 */
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class RulerTests
    {
        [Fact]
        public void RainAndSnowRoundTripCloneApartAndComeFromTheFactory()
        {
            var area = new BELMEVANGeoPolygon3D { CustomID = 7 };
            var rain = new BELMEVANGeoRain { EmitPerSec = 100, MaxCount = 500, DirectionFix = 1.5f, DirectionRnd = 0.5f, EmitterXZAngleFix = 30, SizeFix = new BELMEVANPoint2d(0.1, 2), Area = area };
            var snow = new BELMEVANGeoSnow { EmitPerSec = 20, MaxCount = 80, DirectionFix = 2.5f, DirectionRnd = 0.25f, EmitterXZAngleFix = 45, SizeRnd = new BELMEVANPoint2d(3, 4), Area = area };
            var rainCopy = (BELMEVANGeoRain)rain.Clone();
            var snowCopy = (BELMEVANGeoSnow)snow.Clone();
            rainCopy.MaxCount = 1;
            snowCopy.MaxCount = 2;
            area.Dispose();

            Assert.Equal(new[] { 100f, 500, 1.5f, 0.5f, 30 }, new[] { rain.EmitPerSec, rain.MaxCount, rain.DirectionFix, rain.DirectionRnd, rain.EmitterXZAngleFix });
            Assert.Equal(new[] { 20f, 80, 2.5f, 0.25f, 45 }, new[] { snow.EmitPerSec, snow.MaxCount, snow.DirectionFix, snow.DirectionRnd, snow.EmitterXZAngleFix });
            // SizeFix was set as the double point (0.1, 2) but is read back from the native block
            // as floats, so the expected values are floats.
            Assert.Equal(new[] { 0.1f, 2 }, NativeCore.Get<float[]>(rainCopy.gscHandle, "SizeFix"));
            Assert.Equal(new[] { 3f, 4 }, NativeCore.Get<float[]>(snowCopy.gscHandle, "SizeRnd"));
            Assert.True(rain.ID != rainCopy.ID && snow.ID != snowCopy.ID && rainCopy.EmitPerSec == 100 && snowCopy.EmitPerSec == 20);
            rain.Dispose();
            snow.Dispose();
            Assert.Equal(new[] { 7, 7 }, new[] { rainCopy.Area.CustomID, snowCopy.Area.CustomID });

            Assert.IsType<BELMEVANGeoRain>(BELMEVANGeometry.CreateInstance(rainCopy.gscHandle, false));
            Assert.IsType<BELMEVANGeoSnow>(BELMEVANGeometry.CreateInstance(snowCopy.gscHandle, true));
        }
    }
}
