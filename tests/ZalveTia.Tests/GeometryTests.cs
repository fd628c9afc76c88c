/*
 * Exercises the geometry wrappers. Each property set through a managed class must read back and
 * survive Clone, and objects that are assigned must survive disposal of the instance passed in.
 * Polygons with real coordinates come from Tracked, which feeds flat x, y, z arrays through the
 * control's track-polygon-end callback. Box reads bounds as Left, Top, Right, Bottom, and Top
 * holds the larger Y: the Square gives 0, 10, 10, 0.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class GeometryTests
    {
        /// <summary>
        /// The four corners of a 10 by 10 square as x, y, z triples, without the first point
        /// repeated at the end.
        /// </summary>
        private static readonly double[] Square = { 0, 0, 0, 10, 0, 0, 10, 10, 0, 0, 10, 0 };

        /// <summary>
        /// Returns the polygon that TrackPolygonEndEvent delivers for the given parts. If the event
        /// is not raised, polygon stays null and setting LatLonCoord throws. LatLonCoord is set
        /// last, so the caller chooses planar or lon-lat measurement.
        /// </summary>
        private static BELMEVANGeoPolygon3D Tracked(bool latLon, params double[][] parts)
        {
            var control = new BELMEVANGlobeControl();
            BELMEVANGeoPolygon3D polygon = null;
            control.TrackPolygonEndEvent += (s, e) => polygon = e.Polygon;
            NativeCore.GSGeoPolygon3D* p = NativeCore.DLLImport.gsgeopolygon3d_new();
            NativeCore.Set(p, "parts", parts);
            control.OnTrackPolygonEnd(p);
            polygon.LatLonCoord = latLon;
            return polygon;
        }

        private static double[] Box(BELMEVANGeometry g) => new[] { g.Bounds.Left, g.Bounds.Top, g.Bounds.Right, g.Bounds.Bottom };

        [Fact]
        public void PointRoundTripsAndClonesApart()
        {
            var point = new BELMEVANGeoPoint3D { X = 1, Y = 2, Z = 3 };
            // Changing the clone's X leaves the point at 1, the clone gets another ID, and
            // disposing the clone leaves the point readable. A point's box collapses to its own X
            // and Y: 1, 2, 1, 2.
            var clone = (BELMEVANGeoPoint3D)point.Clone();
            Assert.Equal(new[] { 1.0, 2, 3 }, new[] { clone.X, clone.Y, clone.Z });
            clone.X = 9;
            Assert.Equal(1, point.X);
            Assert.Equal(new[] { 1.0, 2, 1, 2 }, Box(point));
            Assert.NotEqual(point.ID, clone.ID);
            clone.Dispose();
            Assert.Equal(2, point.Y);
        }

        [Fact]
        public void ShapeParametersRoundTrip()
        {
            // Both the control line and the arrow are disposed before the copy is read. The copy
            // must therefore hold its own control line, whose box is still the square's 0, 10, 10,
            // 0.
            var line = Tracked(false, Square).ConvertToGeoPolyline3D();
            var arrow = new BELMEVANGeoArrow { ControlLine = line, MaxWidth = 4, MinWidth = 1, HeadWidth = 3, HeadHeight = 2, HeadInnerOffset = 0.5, TailInnerOffset = 0.25, HeadNumber = 2, WidthUnitDegree = true, AutoCalcWidth = true, ArrowFocus = true, TailSmooth = true };
            line.Dispose();
            var copy = (BELMEVANGeoArrow)arrow.Clone();
            arrow.Dispose();
            Assert.Equal(new[] { 4, 1, 3, 2, 0.5, 0.25 }, new[] { copy.MaxWidth, copy.MinWidth, copy.HeadWidth, copy.HeadHeight, copy.HeadInnerOffset, copy.TailInnerOffset });
            Assert.True(copy.HeadNumber == 2 && copy.WidthUnitDegree && copy.AutoCalcWidth && copy.ArrowFocus && copy.TailSmooth);
            Assert.Equal(new[] { 0.0, 10, 10, 0 }, Box(copy.ControlLine));

            var rect = new BELMEVANGeoRectangle { Width = 5, Height = 6 };
            var pie = new BELMEVANGeoPie { StartAngle = 10, EndAngle = 80 };
            var ellipsePie = new BELMEVANGeoEllipsePie { StartAngle = 20, EndAngle = 90 };
            Assert.Equal(new[] { 5.0, 6, 10, 80, 20, 90 }, new[] { rect.Width, rect.Height, pie.StartAngle, pie.EndAngle, ellipsePie.StartAngle, ellipsePie.EndAngle });
        }

        [Fact]
        public void EntityParametersRoundTrip()
        {
            // Every value differs from the others, so a getter that reads another value's field
            // would fail the comparison.
            var frustum = new BELMEVANGeoEllipFrustumEntity { BottomXRadius = 1, BottomYRadius = 2, TopXRadius = 3, TopYRadius = 4, Length = 5, Slices = 6 };
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5, 6 }, new[] { frustum.BottomXRadius, frustum.BottomYRadius, frustum.TopXRadius, frustum.TopYRadius, frustum.Length, frustum.Slices });
            var rangeFrustum = new BELMEVANGeoRangeEllipFrustumEntity { StartAngle = 10, EndAngle = 20, Length = 7 };
            var cylinder = new BELMEVANGeoRangeEllipCylinderEntity { StartAngle = 30, EndAngle = 40 };
            var ellipsoid = new BELMEVANGeoRangeEllipsoidEntity { StartLon = 1, EndLon = 2, StartLat = 3, EndLat = 4 };
            Assert.Equal(new[] { 10.0, 20, 7, 30, 40, 1, 2, 3, 4 }, new[] { rangeFrustum.StartAngle, rangeFrustum.EndAngle, rangeFrustum.Length, cylinder.StartAngle, cylinder.EndAngle, ellipsoid.StartLon, ellipsoid.EndLon, ellipsoid.StartLat, ellipsoid.EndLat });
        }

        [Fact]
        public void ScreenObjectsAndOverlayRoundTrip()
        {
            var image = new BELMEVANGeoScreenImage { Width = 64, Height = 32, WidthFixed = true, HeightFixed = true };
            Assert.True(image.Width == 64 && image.Height == 32 && image.WidthFixed && image.HeightFixed);
            // A new screen text has no text style, and assigning null returns it to that state.
            var text = new BELMEVANGeoScreenText();
            Assert.Null(text.TextStyle);
            text.TextStyle = new BELMEVANTextStyle(NativeCore.Make<NativeCore.GSTextStyle>("GSTextStyle"), false);
            Assert.NotNull(text.TextStyle);
            text.TextStyle = null;
            Assert.Null(text.TextStyle);
            var overlay = new BELMEVANGeoGroundOverlay();
            // The values are written on the native object under the keys rotate and Altitude, so
            // this checks that Rotation and Altitude read those keys.
            NativeCore.Set(overlay.gscHandle, "rotate", 30.0);
            NativeCore.Set(overlay.gscHandle, "Altitude", 12.5);
            Assert.Equal(new[] { 30, 12.5 }, new[] { overlay.Rotation, overlay.Altitude });
        }

        [Fact]
        public void EffectsAndAnimationsRoundTrip()
        {
            var fountain = new BELMEVANGeoFountain { Steps = 2, RaysPerStep = 8, DropsPerRay = 10, DropSize = 0.5, AngleOfDeepestStep = 45, AccFactor = 1.5 };
            Assert.Equal(new[] { 2, 8, 10, 0.5, 45, 1.5 }, new[] { fountain.Steps, fountain.RaysPerStep, fountain.DropsPerRay, fountain.DropSize, fountain.AngleOfDeepestStep, fountain.AccFactor });
            var frames = new BELMEVANGeoFrameAnimation();
            // A new frame animation starts at fragment -1. A fragment whose speed was never set
            // reads 0, as fragment 1 does after only fragment 2 got speed 24.
            Assert.Equal(-1, frames.StartAnimationFrag);
            frames.StartAnimationFrag = 1;
            frames.EndAnimationFrag = 3;
            frames.IsSlerpPlayed = true;
            frames.SetAnimationFragSpeed(2, 24);
            Assert.True(frames.StartAnimationFrag == 1 && frames.EndAnimationFrag == 3 && frames.IsSlerpPlayed);
            Assert.Equal(new[] { 24, 0 }, new[] { frames.GetAnimationFragSpeed(2), frames.GetAnimationFragSpeed(1) });
            frames.Load();
            Assert.False(frames.IsLoaded());
            var skeleton = new BELMEVANGeoSkeletonAnimation();
            NativeCore.Set(skeleton.gscHandle, "FilePath", "walk.skl");
            Assert.Equal("walk.skl", skeleton.FilePath);
        }

        [Fact]
        public void DynamicRouteCarriesActorAndRoute()
        {
            var route = new BELMEVANGeoDynamicRoute();
            // The marker is disposed right after assignment, yet the route still returns a
            // BELMEVANGeoMarker with X 5, so it holds its own copy of the actor.
            Assert.Null(route.ActorGeometry);
            var actor = new BELMEVANGeoMarker { X = 5 };
            route.ActorGeometry = actor;
            actor.Dispose();
            Assert.Equal(5, Assert.IsType<BELMEVANGeoMarker>(route.ActorGeometry).X);
            route.Route = new BELMEVANRoute(NativeCore.Make<NativeCore.GSRoute>("GSRoute"), false);
            Assert.NotNull(route.Route);
            route.ActorGeometry = null;
            route.Route = null;
            Assert.True(route.ActorGeometry == null && route.Route == null);
        }

        [Fact]
        public void ModelCarriesPathMeshesAndMaterial()
        {
            // OriginPoint (3, 4, 5) collapses the model's box to 3, 4, 3, 4. With no materials,
            // getMaterial(0) is null.
            var model = new BELMEVANGeoModel { HasRotation = true, OriginPoint = new BELMEVANPoint3d(3, 4, 5) };
            NativeCore.Set(model.gscHandle, "FilePath", "house.osg");
            Assert.True(model.HasRotation);
            Assert.Equal("house.osg", model.FilePath);
            Assert.Equal(new[] { 3.0, 4, 3, 4 }, Box(model));
            Assert.Null(model.getMaterial(0));

            var mesh = new BELMEVANSimpleMesh { MaterialID = 2 };
            // Inserting at 0 into the empty list succeeds, while index 5 lies past the single item
            // and fails. The copy is taken while the mesh is present, so removing it from the
            // model leaves the copy's MaterialID at 2.
            Assert.True(model.SimpleMeshes.Insert(0, mesh));
            Assert.False(model.SimpleMeshes.Insert(5, mesh));
            var copy = (BELMEVANGeoModel)model.Clone();
            Assert.True(model.SimpleMeshes.Remove(0));
            Assert.Equal(0, model.SimpleMeshes.Count);
            Assert.Equal(2, copy.SimpleMeshes[0].MaterialID);
            // InsertRange at an index past the end returns 0 and adds nothing.
            Assert.Equal(0, model.SimpleMeshes.InsertRange(99, new[] { mesh, mesh }));
            Assert.Equal(0, model.SimpleMeshes.Count);

            var material = new BELMEVANMaterial { Diffuse = Color.FromArgb(128, 255, 0, 0), Shininess = 8, TexRotation = 90, isTextureChange = true };
            // The twin survives disposal of the original material. Ambient was never set and reads
            // white.
            var twin = material.Clone();
            material.Dispose();
            Assert.Equal(Color.FromArgb(128, 255, 0, 0).ToArgb(), twin.Diffuse.ToArgb());
            Assert.Equal(Color.White.ToArgb(), twin.Ambient.ToArgb());
            Assert.True(twin.Shininess == 8 && twin.TexRotation == 90 && twin.isTextureChange);

            var bag = new BELMEVANGeoModelBag();
            var lod = new BELMEVANGeoModelLOD();
            NativeCore.Set(bag.gscHandle, "FilePath", "trees.osg");
            NativeCore.Set(lod.gscHandle, "FilePath", "tower.lod");
            Assert.Equal(new[] { "trees.osg", "tower.lod" }, new[] { bag.FilePath, lod.FilePath });
        }

        [Fact]
        public void MultiGeometryCarriesChildrenAndSubStyles()
        {
            var multi = new BELMEVANGeoMultiGeometry();
            // An empty group has no valid sub-style, and adding null is refused.
            Assert.Null(multi.GetValidSubStyle());
            Assert.False(multi.Add(null));
            Assert.True(multi.Add(new BELMEVANGeoPoint3D { X = -5, Y = 20 }));
            var inner = new BELMEVANGeoMultiGeometry();
            inner.Add(Tracked(false, Square));
            Assert.True(multi.Add(inner));
            // The bounds span all children. The point at (-5, 20) gives Left and Top, and the
            // inner group's square gives Right 10 and Bottom 0.
            Assert.Equal(new[] { -5.0, 20, 10, 0 }, Box(multi));
            multi.RemoveAllMeshUVMoveParam();
            Assert.Equal(new[] { -5.0, 20, 10, 0 }, Box(multi));
            var gone = new BELMEVANGeoPoint3D();
            // stale wraps gone's handle without owning it, so once gone is disposed the group must
            // refuse it.
            var stale = BELMEVANGeometry.CreateInstance(gone.gscHandle, false);
            gone.Dispose();
            Assert.False(multi.Add(stale));
            // A sub-style set on the group becomes its valid sub-style, and null clears it again.
            multi.SetAllSubStyle(new BELMEVANPolygonStyle3D(NativeCore.Make<NativeCore.GSPolygonStyle3D>("GSPolygonStyle3D"), true));
            Assert.IsType<BELMEVANPolygonStyle3D>(multi.GetValidSubStyle());
            multi.SetAllSubStyle(null);
            Assert.Null(multi.GetValidSubStyle());
        }

        [Fact]
        public void CommonAttributesAttachAndReadBack()
        {
            var g = new BELMEVANGeoRectangle { CustomID = 42 };
            Assert.True(g.ID > 0 && g.ID != new BELMEVANGeoRectangle().ID);
            Assert.Equal(42, g.CustomID);
            NativeCore.Set(g.gscHandle, "name", "plot");
            Assert.Equal("plot", g.Name);

            var label = new BELMEVANLabel { Visible = true };
            label.Style.Opaque = 0.25;
            // The label is copied on assignment. The later Opaque of 0.5 and the Dispose do not
            // reach g, which still reads 0.25.
            g.Label = label;
            label.Style.Opaque = 0.5;
            label.Dispose();
            Assert.True(g.Label.Visible && g.Label.Style.Opaque == 0.25);
            var extrude = new BELMEVANExtrudeStyle(NativeCore.Make<NativeCore.GSExtrudeStyle>("GSExtrudeStyle"), 0) { ExtrudeValue = 7 };
            g.ExtrudeStyle = extrude;
            g.CameraState = new BELMEVANCameraState(NativeCore.Make<NativeCore.GSCameraState>("GSCameraState"), 0);
            g.VisibleConditionRegion = new BELMEVANVisibleConditionRegion();
            Assert.Equal(7, g.ExtrudeStyle.ExtrudeValue);
            Assert.True(g.CameraState != null && g.VisibleConditionRegion != null);
            g.Label = null;
            g.VisibleConditionRegion = null;
            Assert.True(g.Label == null && g.VisibleConditionRegion == null);

            g.Play();
            Assert.True(g.IsPlaying);
            g.Stop();
            Assert.False(g.IsPlaying);
            // PlayMeshUVMove(3) marks the parameter for mesh 3 as playing through its native
            // playing key.
            g.SetMeshUVMoveParam(3, 0.1f, 0.2f);
            g.PlayMeshUVMove(3);
            var param = g.GetMeshUVMoveParamByMeshID(3);
            Assert.True(param.MeshID == 3 && g.MeshUVMoveParamCount == 1);
            Assert.True(NativeCore.Get(param.gscHandle, "playing", false));
            // The clone copies the UV parameter and the extrude style. Removing the parameter from
            // the clone leaves g with one and the clone with none.
            var twin = (BELMEVANGeoRectangle)g.Clone();
            Assert.True(twin.RemoveMeshUVMoveParamByMeshID(3));
            Assert.Equal(new[] { 1, 0 }, new[] { g.MeshUVMoveParamCount, twin.MeshUVMoveParamCount });
            Assert.Equal(7, twin.ExtrudeStyle.ExtrudeValue);
        }

        [Fact]
        public void TrackedPolygonGivesBoundsAreaAndPartEdits()
        {
            // Worked area: the square is 100 and the 2 by 2 hole is 4, so the planar area is 96.
            var polygon = Tracked(false, Square, new double[] { 2, 2, 0, 4, 2, 0, 4, 4, 0, 2, 4, 0 });
            Assert.Equal(96, polygon.Area, 9);
            Assert.Equal(new[] { 0.0, 10, 10, 0 }, Box(polygon));
            polygon.LatLonCoord = true;
            // As lon-lat degrees on a sphere, a cell from lon a to b and lat c to d has area r² (b
            // − a)(sin d − sin c), with angles in radians. The square, 10° wide over 0–10°, minus
            // the hole, 2° wide over 2–4°, gives the expected value. r2 is the square of the
            // radius used.
            double r2 = 6378137.0 * 6378137.0, deg = Math.PI / 180;
            double sphere = r2 * 10 * deg * Math.Sin(10 * deg) - r2 * 2 * deg * (Math.Sin(4 * deg) - Math.Sin(2 * deg));
            Assert.Equal(1, polygon.Area / sphere, 12);
            // Once the hole is removed only part 0 remains, so a second RemovePart(1) fails and
            // the planar area is back to 100.
            Assert.True(polygon.RemovePart(1));
            Assert.False(polygon.RemovePart(1));
            polygon.LatLonCoord = false;
            Assert.Equal(100, polygon.Area, 9);

            // The closed polyline repeats the first point, giving 5 points, and the open form
            // gives the 4 corners.
            var line = polygon.ConvertToGeoPolyline3D();
            Assert.Equal(5, line.GetPart(0).Count);
            Assert.Equal(4, polygon.ConvertToNoClosedGeoPolylilne3D().GetPart(0).Count);
            // InsertPointsToLine(5, false) gives 8 points, four more than the corners, and
            // RemoveRedundant(6, true, 0) brings the count back to 4.
            polygon.InsertPointsToLine(5, false);
            Assert.Equal(8, polygon.ConvertToNoClosedGeoPolylilne3D().GetPart(0).Count);
            polygon.RemoveRedundant(6, true, 0);
            Assert.Equal(4, polygon.ConvertToNoClosedGeoPolylilne3D().GetPart(0).Count);
            // Reversing 0,0 → 10,0 → 10,10 → 0,10 → 0,0 makes 0,10 the second point.
            Assert.True(line.Reverse());
            Assert.Equal(new BELMEVANPoint3d(0, 10, 0), line.GetPart(0)[1]);

            // The bow tie's edges from (0,0) to (10,10) and from (10,0) to (0,10) cross at (5,5).
            // Split there, it becomes two triangles of area 25, giving two parts and an area of
            // 50.
            var bowTie = Tracked(false, new double[] { 0, 0, 0, 10, 10, 0, 10, 0, 0, 0, 10, 0 });
            bowTie.RemoveSelfIntersection();
            Assert.Equal(2, bowTie.ConvertToGeoPolyline3D().PartCount);
            Assert.Equal(50, bowTie.Area, 9);

            // With its last part removed, the polygon matches a new one: area 0 and a zero box. On
            // an empty polygon, RemovePart and Reverse return false and conversion yields no
            // parts.
            Assert.True(polygon.RemovePart(0));
            var empty = new BELMEVANGeoPolygon3D();
            Assert.True(polygon.Area == 0 && empty.Area == 0 && !empty.RemovePart(0) && !empty.Reverse());
            Assert.Equal(new double[4], Box(polygon));
            Assert.Equal(0, empty.ConvertToGeoPolyline3D().PartCount);
        }

        [Fact]
        public void FactoryWrapsEachKindInItsClass()
        {
            // Reflection finds every concrete geometry class with a parameterless constructor, so
            // a new class is covered without editing the test. The floor of 27 fails if the scan
            // finds fewer.
            var kinds = typeof(BELMEVANGeometry).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(BELMEVANGeometry)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            Assert.True(kinds.Count >= 27);
            foreach (Type t in kinds)
            {
                var g = (BELMEVANGeometry)Activator.CreateInstance(t);
                // With false, CreateInstance wraps the same handle; with true, it wraps a new
                // handle. Both must come back as the class that made the handle. Disposing them
                // leaves g's handle usable for ID and Clone.
                var wrapped = BELMEVANGeometry.CreateInstance(g.gscHandle, false);
                var owned = BELMEVANGeometry.CreateInstance(g.gscHandle, true);
                Assert.Equal(t, wrapped.GetType());
                Assert.Equal(t, owned.GetType());
                Assert.True(wrapped.gscHandle == g.gscHandle && owned.gscHandle != g.gscHandle);
                wrapped.Dispose();
                owned.Dispose();
                Assert.NotEqual(0, g.ID);
                Assert.Equal(t, g.Clone().GetType());
            }
            // A null handle gives null, and Copy from a point leaves the polygon's class
            // unchanged. An unknown native type name gives null rather than a base wrapper.
            Assert.Null(BELMEVANGeometry.CreateInstance(null, false));
            var polygon = new BELMEVANGeoPolygon3D();
            polygon.Copy(new BELMEVANGeoPoint3D { X = 4 });
            Assert.IsType<BELMEVANGeoPolygon3D>(BELMEVANGeometry.CreateInstance(polygon.gscHandle, false));
            Assert.Null(BELMEVANGeometry.CreateInstance((NativeCore.GSGeometry*)NativeCore.Make("GSGeoUnheardOf"), false));
        }
    }
}
