/*
 * Checks the 3D style wrappers against native blocks that NativeCore.Make creates under a kind
 * name. Each property set on a wrapper must read back, survive Clone into an independent native
 * copy, and be carried over by Copy. Ownership runs through every test: some wrappers that do not
 * own their block throw InvalidOperationException on Dispose, a non-owning wrapper from the style
 * factory disposes quietly and leaves its block, and owned wrappers free the block, which is
 * confirmed through NativeCore.St.
 */
using System;
using System.Linq;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class StyleTests
    {
        /// <summary>
        /// Makes a native block of the named kind and wraps it through the factory without
        /// ownership. The cast to T throws if the factory picks a different class, so every caller
        /// also checks the factory's choice.
        /// </summary>
        private static T Engine<T>(string kind) where T : BELMEVANStyle => (T)BELMEVANStyle.CreateInstance(NativeCore.Make<NativeCore.GSStyle>(kind), false);

        /// <summary>
        /// Reads the seven common flags in a fixed order, and the expected arrays in the tests
        /// follow that order.
        /// </summary>
        private static bool[] Flags(BELMEVANStyle3D s) => new[] { s.UsingDepthTest, s.UsingTexture, s.UsingLight, s.UsingSingleColor, s.UsingSecondaryColor, s.UsingBothFace, s.UsingBlur };

        /// <summary>
        /// Rounds each coordinate to nine decimals to hide the floating error left by rotation,
        /// e.g. cos 90° times 2; adding 0.0 turns any -0.0 into 0.0.
        /// </summary>
        private static double[] SectionPoints(BELMEVANExtendSectionLineStyle3D s) => NativeCore.Get<double[]>(s.gscHandle, "Points").Select(v => Math.Round(v, 9) + 0.0).ToArray();

        /// <summary>
        /// Makes a native string block whose m_pText points at a UTF-16 copy of s from
        /// Marshal.StringToHGlobalUni, so the pipe joint getters have text to read.
        /// </summary>
        private static NativeCore.GSString* Text(string s)
        {
            NativeCore.GSString* g = NativeCore.Make<NativeCore.GSString>("GSString");
            g->m_pText = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(s);
            return g;
        }

        [Fact]
        public void Common3DFlagsRoundTripAndACloneStaysIndependent()
        {
            // Only depth test is true, so a flag that is swapped or misread shows up. Turning the
            // clone's depth test off must leave s unchanged, and Copy must carry the flags into a
            // separately made style.
            var s = Engine<BELMEVANSimplePolygonStyle3D>("GSSimplePolygonStyle3D");
            s.UsingDepthTest = true;
            s.UsingTexture = s.UsingLight = s.UsingSingleColor = s.UsingSecondaryColor = s.UsingBothFace = s.UsingBlur = false;
            bool[] set = { true, false, false, false, false, false, false };
            Assert.Equal(set, Flags(s));

            var c = Assert.IsType<BELMEVANSimplePolygonStyle3D>(s.Clone());
            Assert.Equal(set, Flags(c));
            c.UsingDepthTest = false;
            Assert.True(s.UsingDepthTest);

            var d = Engine<BELMEVANSimplePolygonStyle3D>("GSSimplePolygonStyle3D");
            d.Copy(s);
            Assert.Equal(set, Flags(d));
        }

        [Fact]
        public void ABorrowedStyleIsNotFreedAndAnOwnedOneIs()
        {
            // The same block is first wrapped without ownership and disposed, which must leave it
            // alive. It is then wrapped with ownership, and that Dispose must free it; q is read
            // first so the pointer can still be checked afterwards.
            NativeCore.GSStyle* p = NativeCore.Make<NativeCore.GSStyle>("GSPipeLineStyle3D");
            BELMEVANStyle.CreateInstance(p, false).Dispose();
            Assert.NotNull(NativeCore.St(p));
            var owned = BELMEVANStyle.CreateInstance(p, true);
            NativeCore.GSStyle* q = owned.gscHandle;
            owned.Dispose();
            Assert.Null(NativeCore.St(q));
        }

        [Fact]
        public void SimpleLineTypeAndPatternStayCoupled()
        {
            var s = Engine<BELMEVANSimpleLineStyle3D>("GSSimpleLineStyle3D");
            s.LineWidth = 2.5;
            s.VertexVisible = s.ArrowVisible = true;
            // The pattern 0x0F0F must read back as line type 5, and setting Solid must rewrite the
            // pattern to 0xFFFF, so each property drives the other.
            s.LinePattern = 0x0F0F;
            Assert.Equal((EnumLineType)5, s.LineType);
            var c = (BELMEVANSimpleLineStyle3D)s.Clone();
            // The pattern is boxed as ushort because the values are compared as objects, and a
            // boxed int 0x0F0F would not equal it.
            Assert.Equal(new object[] { 2.5, true, true, (ushort)0x0F0F }, new object[] { c.LineWidth, c.VertexVisible, c.ArrowVisible, c.LinePattern });
            s.LineType = EnumLineType.Solid;
            Assert.Equal(0xFFFF, s.LinePattern);
        }

        [Fact]
        public void PipeAndElectricLinesRoundTrip()
        {
            var e = Engine<BELMEVANElecLineStyle3D>("GSElecLineStyle3D");
            e.Radius = 1.5; e.Thickness = 0.2; e.CornerSliceAngle = 30; e.Slice = 12;
            e.CurveFactor = 0.7; e.Segments = 9;
            var c = Assert.IsType<BELMEVANElecLineStyle3D>(e.Clone());
            // Each expected value is boxed with its property's type: double for CornerSliceAngle,
            // int for Slice and Segments.
            Assert.Equal(new object[] { 1.5, 0.2, 30.0, 12, 0.7, 9 }, new object[] { c.Radius, c.Thickness, c.CornerSliceAngle, c.Slice, c.CurveFactor, c.Segments });
            // LineColor is never set, and the clone is expected to carry white.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), c.LineColor.ToArgb());
        }

        [Fact]
        public void ExtendSectionPointsAreBuiltRotatedAndReanchored()
        {
            var s = Engine<BELMEVANExtendSectionLineStyle3D>("GSExtendSectionLineStyle3D");
            // A newly made section style starts closed.
            Assert.True(s.IsClosed);
            s.IsClosed = s.IsEndsClosed = s.IsNormalSmooth = s.IsConerSmooth = false;
            s.CornerAxisOffset = 1; s.Thickness = 2; s.CornerSliceAngle = 3;
            Assert.Equal(new object[] { false, false, false, false, 1.0, 2.0, 3.0 }, new object[] { s.IsClosed, s.IsEndsClosed, s.IsNormalSmooth, s.IsConerSmooth, s.CornerAxisOffset, s.Thickness, s.CornerSliceAngle });

            // Gives four points in order, (2,0,0), (0,1,0), (-2,0,0), (0,-1,0), which are the ends
            // of radii 2 and 1 on the x and y axes.
            s.CreateSectionPoints(2, 1, 4.9);
            Assert.Equal(new[] { 2.0, 0, 0, 0, 1, 0, -2, 0, 0, 0, -1, 0 }, SectionPoints(s));
            // Rotating by 90 turns each (x, y) into (-y, x), e.g. (2,0) becomes (0,2) and (0,1)
            // becomes (-1,0).
            s.RotateSectionPoints(90);
            Assert.Equal(new[] { 0.0, 2, 0, -1, 0, 0, 0, -2, 0, 1, 0, 0 }, SectionPoints(s));
            // The rotated box spans x -1..1 and y -2..2. TopLeft shifts every point by (1, -2),
            // which moves the corner at min x, max y to the origin.
            s.SetAnchorByAlign(EnumAlign.TopLeft);
            Assert.Equal(new[] { 1.0, 0, 0, 0, -2, 0, 1, -4, 0, 2, -2, 0 }, SectionPoints(s));
            // MiddleCenter moves the box centre, now at (1, -2), back to the origin, which
            // restores the rotated values.
            s.SetAnchorByAlign(EnumAlign.MiddleCenter);
            Assert.Equal(new[] { 0.0, 2, 0, -1, 0, 0, 0, -2, 0, 1, 0, 0 }, SectionPoints(s));

            // The clone keeps its 12 coordinates while s is rebuilt and emptied, so the section
            // points are not shared.
            var c = (BELMEVANExtendSectionLineStyle3D)s.Clone();
            // Six points are made here. After index 5 is removed, a second Remove(5) is out of
            // range and returns false. RemoveRange(0, 10) is clamped to the five points left and
            // returns 5, and the removals show up in s itself.
            s.CreateSectionPoints(1, 6);
            Assert.True(s.GetSectionPoints().Remove(5) && !s.GetSectionPoints().Remove(5));
            Assert.Equal(5, s.GetSectionPoints().RemoveRange(0, 10));
            Assert.False(s.GetSectionPoints().Remove(0));
            Assert.Empty(SectionPoints(s));
            Assert.Equal(12, SectionPoints(c).Length);

            var line = new BELMEVANGeoPolyline3D();
            NativeCore.GSPoint3d* pts = stackalloc NativeCore.GSPoint3d[2];
            pts[0] = new NativeCore.GSPoint3d { x = 1, y = 2, z = 3 };
            pts[1] = new NativeCore.GSPoint3d { x = 4, y = 5, z = 6 };
            // Writes the part straight through the native call. SetSectionPointsByGeometry must
            // then copy both points in order, z included, into the emptied list.
            NativeCore.DLLImport.gsgeopolyline3d_setpartpoints((NativeCore.GSGeoPolyline3D*)line.gscHandle, 0, pts, 2);
            s.SetSectionPointsByGeometry(line);
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5, 6 }, SectionPoints(s));
        }

        [Fact]
        public void PointStylesRoundTrip()
        {
            var simple = Engine<BELMEVANSimplePointStyle3D>("GSSimplePointStyle3D");
            simple.PointSize = 4;
            Assert.Equal(4, ((BELMEVANSimplePointStyle3D)simple.Clone()).PointSize);

            // Built with the plain constructor instead of Engine, and its Clone must still keep
            // the class.
            var icon = new BELMEVANIconPointStyle3D { IconScale = 2, FixedSize = true, IconAvoidance = true };
            var ic = Assert.IsType<BELMEVANIconPointStyle3D>(icon.Clone());
            Assert.Equal(new object[] { 2.0, true, true }, new object[] { ic.IconScale, ic.FixedSize, ic.IconAvoidance });

            var marker = Engine<BELMEVANMarkerStyle3D>("GSMarkerStyle3D");
            marker.TextVisible = marker.IconVisible = marker.TextAvoidance = true;
            marker.IconScale = 3;
            // The marker holds a text style. Its clone gets a separate text style block, as the
            // differing handles show, and assigning null leaves the getter returning null.
            Assert.NotNull(marker.TextStyle);
            var mc = Assert.IsType<BELMEVANMarkerStyle3D>(marker.Clone());
            Assert.Equal(new object[] { true, true, true, 3.0 }, new object[] { mc.TextVisible, mc.IconVisible, mc.TextAvoidance, mc.IconScale });
            Assert.NotEqual((IntPtr)marker.TextStyle.gscHandle, (IntPtr)mc.TextStyle.gscHandle);
            marker.TextStyle = null;
            Assert.Null(marker.TextStyle);

            Assert.IsType<BELMEVANModelPointStyle3D>(Engine<BELMEVANModelPointStyle3D>("GSModelPointStyle3D").Clone());
            var g = Assert.IsType<BELMEVANGeometryPointStyle3D>(Engine<BELMEVANGeometryPointStyle3D>("GSGeometryPointStyle3D").Clone());
            // The clone's native block keeps the kind name it was made with.
            Assert.Equal("GSGeometryPointStyle3D", NativeCore.KindOf(g.gscHandle));
        }

        [Fact]
        public void PolygonAndEntityStylesRoundTrip()
        {
            var p = Engine<BELMEVANPolygonStyle3D>("GSPolygonStyle3D");
            p.OutLineVisible = p.Fill = true;
            var pc = (BELMEVANPolygonStyle3D)p.Clone();
            Assert.True(pc.OutLineVisible && pc.Fill);

            var e = Engine<BELMEVANEntityStyle3D>("GSEntityStyle3D");
            // PolygonMode is set to the value 2 only to check that it survives Clone.
            e.PolygonMode = (EnumPolygonMode)2;
            Assert.Equal((EnumPolygonMode)2, Assert.IsType<BELMEVANEntityStyle3D>(e.Clone()).PolygonMode);
        }

        [Fact]
        public void TextureParamsRoundTripAndAreCopiedWithTheirStyle()
        {
            var s = Engine<BELMEVANSimplePolygonStyle3D>("GSSimplePolygonStyle3D");
            // A newly made simple polygon style has no texture param.
            Assert.Null(s.TextureParam);
            s.TextureParam = new BELMEVANTextureParam(NativeCore.Make<NativeCore.GSTextureParam>("GSTextureParam"), false);
            // t is the wrapper the style's getter hands back, which is why its Dispose at the end
            // throws.
            var t = s.TextureParam;
            t.StartU = 0.1f; t.StartV = 0.2f; t.USize = 0.3f; t.VSize = 0.4f; t.Rotation = 45;
            t.USizeType = t.VSizeType = (EnumTexSizeType)1;
            t.IsMipMapUsed = t.IsAnisotropyUsed = t.IsDataAsynLoaded = true;

            var c = ((BELMEVANSimplePolygonStyle3D)s.Clone()).TextureParam;
            // Rotation is boxed as 45f, a float, to match its property type.
            Assert.Equal(new object[] { 0.1f, 0.2f, 0.3f, 0.4f, 45f, (EnumTexSizeType)1, (EnumTexSizeType)1, true, true, true },
                new object[] { c.StartU, c.StartV, c.USize, c.VSize, c.Rotation, c.USizeType, c.VSizeType, c.IsMipMapUsed, c.IsAnisotropyUsed, c.IsDataAsynLoaded });
            // Changing the clone's StartU must leave the original's at 0.1, so Clone copied the
            // param block along with its style.
            c.StartU = 0.9f;
            Assert.Equal(0.1f, s.TextureParam.StartU);
            // t.Clone gives a standalone param that Copy can fill from c and that disposes without
            // error.
            var own = t.Clone();
            own.Copy(c);
            Assert.Equal(0.9f, own.StartU);
            own.Dispose();
            Assert.Throws<InvalidOperationException>(() => t.Dispose());
        }

        [Fact]
        public void ArrowStylesRoundTripAndPlay()
        {
            // Built over a new block with false as the second argument. This wrapper refuses
            // Dispose at the end, while its clone can be disposed.
            var a = new BELMEVANArrowStyle(NativeCore.Make<NativeCore.GSArrowStyle>("GSArrowStyle"), false);
            a.BodyLen = 1; a.BodyWidth = 2; a.HeadLen = 3; a.HeadWidth = 4; a.ArrowGap = 5; a.OutlineWidth = 6; a.Speed = 7;
            a.MinVisibleDistance = 8; a.MaxVisibleDistance = 9; a.TimerInterval = 10; a.ArrowShape = (EnumArrowShape)1;
            a.UsingDepthTest = a.UsingPixelLen = a.IsNegtiveDir = a.OutlineVisible = a.IsAlongCenter = true;
            // OutlinePattern and OutlineType are coupled as in the line style: 0x00FF reads as
            // type 5, and Solid writes 0xFFFF.
            a.OutlinePattern = 0x00FF;
            Assert.Equal((EnumLineType)5, a.OutlineType);
            a.Play();
            // Playing state is cloned as well, and stopping the clone must leave a still playing.
            Assert.True(a.IsPlaying);

            var c = a.Clone();
            Assert.Equal(new object[] { 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f, 10, (EnumArrowShape)1, true, true, true, true, true, (ushort)0x00FF, true },
                new object[] { c.BodyLen, c.BodyWidth, c.HeadLen, c.HeadWidth, c.ArrowGap, c.OutlineWidth, c.Speed, c.MinVisibleDistance, c.MaxVisibleDistance, c.TimerInterval, c.ArrowShape,
                    c.UsingDepthTest, c.UsingPixelLen, c.IsNegtiveDir, c.OutlineVisible, c.IsAlongCenter, c.OutlinePattern, c.IsPlaying });
            c.Stop();
            Assert.False(c.IsPlaying);
            Assert.True(a.IsPlaying);
            a.OutlineType = EnumLineType.Solid;
            Assert.Equal(0xFFFF, a.OutlinePattern);
            // Copy carries a's Solid pattern over into the clone.
            c.Copy(a);
            Assert.Equal(0xFFFF, c.OutlinePattern);
            c.Dispose();
            Assert.Throws<InvalidOperationException>(() => a.Dispose());
        }

        [Fact]
        public void LabelsAndTheirTextStylesRoundTrip()
        {
            var label = new BELMEVANLabel { Visible = true };
            // ls is the label's style, and the values set through it are read back from the copy
            // made by the copy constructor.
            var ls = label.Style;
            ls.TracktionLineType = (EnumTracktionLineType)1; ls.TracktionLineMode = (EnumTracktionLineMode)1; ls.BackFillEffect = (EnumLabelBackEffect)1;
            ls.TracktionLineWidth = 2; ls.OutlineWidth = 3; ls.BackGranularity = 4; ls.Opaque = 0.5; ls.TextMarginX = 6; ls.TextMarginY = 7; ls.TextRowGap = 8;
            ls.MinVisibleDistance = 9; ls.MaxVisibleDistance = 10; ls.IsSizeFixed = ls.HasTracktionLine = true;
            BELMEVANTextStyle text = ls.TextStyle;
            Assert.NotNull(text);

            var copy = new BELMEVANLabel(label);
            var cs = copy.Style;
            // BackGranularity is boxed as the int 4 and the other widths as doubles, matching
            // their property types.
            Assert.Equal(new object[] { true, (EnumTracktionLineType)1, (EnumTracktionLineMode)1, (EnumLabelBackEffect)1, 2.0, 3.0, 4, 0.5, 6.0, 7.0, 8.0, 9.0, 10.0, true, true },
                new object[] { copy.Visible, cs.TracktionLineType, cs.TracktionLineMode, cs.BackFillEffect, cs.TracktionLineWidth, cs.OutlineWidth, cs.BackGranularity, cs.Opaque,
                    cs.TextMarginX, cs.TextMarginY, cs.TextRowGap, cs.MinVisibleDistance, cs.MaxVisibleDistance, cs.IsSizeFixed, cs.HasTracktionLine });
            // The copy has its own style block, so its Opaque change leaves the original at 0.5
            // and its text style handle differs.
            cs.Opaque = 0.25;
            Assert.Equal(0.5, label.Style.Opaque);
            Assert.NotEqual((IntPtr)text.gscHandle, (IntPtr)cs.TextStyle.gscHandle);
            // Assigning null does not clear the text style here: the getter still returns a
            // wrapper over the same native block, and that wrapper refuses Dispose.
            ls.TextStyle = null;
            Assert.Equal((IntPtr)text.gscHandle, (IntPtr)label.Style.TextStyle.gscHandle);
            Assert.Throws<InvalidOperationException>(() => text.Dispose());
        }

        [Fact]
        public void ExtrusionRoundTripsAndHandsOutItsStylesThroughTheFactory()
        {
            // The extrude style is built with 0 as the second argument.
            var e = new BELMEVANExtrudeStyle(NativeCore.Make<NativeCore.GSExtrudeStyle>("GSExtrudeStyle"), 0);
            e.ExtrudeType = (EnumExtrudeType)2; e.ExtrudeValue = 12;
            e.HeadPartVisible = e.BodyPartVisible = e.TailPartVisible = true;
            var pipe = Engine<BELMEVANPipeLineStyle3D>("GSPipeLineStyle3D");
            pipe.Radius = 3;
            e.BodyStyle = pipe;
            e.TailStyle = Engine<BELMEVANSimplePolygonStyle3D>("GSSimplePolygonStyle3D");
            // Even after pipe is disposed, BodyStyle must still read back as a pipe line style
            // with radius 3, so each getter hands out the class matching the stored kind.
            pipe.Dispose();
            Assert.Equal(new object[] { (EnumExtrudeType)2, 12.0, true, true, true }, new object[] { e.ExtrudeType, e.ExtrudeValue, e.HeadPartVisible, e.BodyPartVisible, e.TailPartVisible });
            Assert.Equal(3, Assert.IsType<BELMEVANPipeLineStyle3D>(e.BodyStyle).Radius);
            Assert.IsType<BELMEVANSimplePolygonStyle3D>(e.TailStyle);
            e.TailStyle = null;
            Assert.Null(e.TailStyle);
        }

        [Fact]
        public void ALayersStyleReachesTheClassOfItsKind()
        {
            // Each kind is wrapped by the factory and stored on the layer. The style read back
            // must be of the class named BELMEVAN plus the kind without its GS prefix, e.g.
            // GSMarkerStyle3D gives BELMEVANMarkerStyle3D.
            var layer = BELMEVANLayer.CreateManagedInstance(NativeCore.Make<NativeCore.GSLayer>("GSMemoryLayer"));
            string[] kinds = { "GSStyle3D", "GSPointStyle3D", "GSIconPointStyle3D", "GSMarkerStyle3D", "GSSimplePointStyle3D", "GSModelPointStyle3D", "GSGeometryPointStyle3D",
                "GSLineStyle3D", "GSSimpleLineStyle3D", "GSPipeLineStyle3D", "GSElecLineStyle3D", "GSExtendSectionLineStyle3D", "GSPolygonStyle3D", "GSSimplePolygonStyle3D", "GSEntityStyle3D" };
            foreach (string kind in kinds)
            {
                layer.Style = BELMEVANStyle.CreateInstance(NativeCore.Make<NativeCore.GSStyle>(kind), false);
                Assert.Equal("BELMEVAN" + kind.Substring(2), layer.Style.GetType().Name);
            }
            // The style factory returns null for GSArrowStyle instead of wrapping it.
            Assert.Null(BELMEVANStyle.CreateInstance(NativeCore.Make<NativeCore.GSStyle>("GSArrowStyle"), false));
        }

        [Fact]
        public void MeshUVMoveParamsRoundTrip()
        {
            var geo = new BELMEVANGeoPolygon3D();
            // Adds a param for mesh 3 at index 0. The wrapper from the index lookup writes through
            // to the geometry, so after its ID is changed to 7 the lookup by mesh ID finds it.
            // That wrapper refuses Dispose.
            geo.SetMeshUVMoveParam(3, 1f, 2f);
            var p = geo.GetMeshUVMoveParamByIndex(0);
            Assert.Equal(3, p.MeshID);
            p.MeshID = 7;
            Assert.Equal(7, geo.GetMeshUVMoveParamByMeshID(7).MeshID);
            Assert.Throws<InvalidOperationException>(() => p.Dispose());
        }

        [Fact]
        public void AUniqueThemeCountsRemovesAndClonesItsItems()
        {
            NativeCore.GSThemeStyle* p = NativeCore.Make<NativeCore.GSThemeStyle>("GSUniqueThemeStyle");
            // Three child styles are put into the theme's native Items list before wrapping, so
            // GetCount starts at 3.
            for (int i = 0; i < 3; i++) NativeCore.List(p, "Items").Add((IntPtr)NativeCore.Make("GSSimplePolygonStyle3D"));
            var layer = BELMEVANLayer.CreateManagedInstance(NativeCore.Make<NativeCore.GSLayer>("GSMemoryLayer"));
            layer.ThemeStyle = BELMEVANThemeStyle.CreateManagedInstance(p);
            var t = Assert.IsType<BELMEVANUniqueThemeStyle>(layer.ThemeStyle);
            // The clone is taken before any removal and keeps three items. RemoveAt(5) is past the
            // end and changes nothing, leaving t with two. After RemoveAll, the clone's item
            // blocks must all still be alive.
            var c = (BELMEVANUniqueThemeStyle)t.Clone();
            t.RemoveAt(1);
            t.RemoveAt(5);
            Assert.Equal(2, t.GetCount());
            Assert.Equal(3, c.GetCount());
            t.RemoveAll();
            Assert.Equal(new[] { 0, 3 }, new[] { t.GetCount(), c.GetCount() });
            Assert.All(NativeCore.List(c.gscHandle, "Items"), q => Assert.NotNull(NativeCore.St((void*)q)));
        }

        [Fact]
        public void PipeJointParamsReadTheirOwnFieldNames()
        {
            NativeCore.GSPipeJointParam* p = NativeCore.Make<NativeCore.GSPipeJointParam>("GSPipeJointParam");
            // The field-name strings are set on the native block before wrapping so that the
            // getters read R, E and P.
            NativeCore.SetPtr(p, "JointRadiusField", Text("R"));
            NativeCore.SetPtr(p, "ExtentField", Text("E"));
            NativeCore.SetPtr(p, "JointPointField", Text("P"));
            var j = new BELMEVANPipeJointParam { gscHandle = p, Extent = 2, JointRadius = 3, IsDiffRadius = true };
            Assert.Equal(new object[] { "R", "E", "P", 2f, 3f, true }, new object[] { j.JointRadiusField, j.ExtentField, j.JointPointField, j.Extent, j.JointRadius, j.IsDiffRadius });
            j.Dispose();
            // The wrapper gets the pointer through its gscHandle setter, and its Dispose leaves
            // that block alive.
            Assert.NotNull(NativeCore.St(p));
        }
    }
}
