/*
 * Checks the managed animation wrappers against the native handles they wrap. EffectKinds and
 * ObjectKinds feed the two theories one class at a time. Each class must map back to itself from
 * its handle, clone into a new handle of the same class and keep its settings. The facts show
 * which references a clone shares with its source and which it copies, and how object groups and
 * timelines order and report their members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Tests
{
    public unsafe class AnimationTests
    {
        /// <summary>
        /// Each type sits in a one-element object array because MemberData passes each array as the
        /// argument list of one case. A class added here also needs a public parameterless
        /// constructor for Activator.CreateInstance.
        /// </summary>
        public static IEnumerable<object[]> EffectKinds() => new[]
        {
            typeof(BELMEVANAniEffectVisibility), typeof(BELMEVANAniEffectMove), typeof(BELMEVANAniEffectRot),
            typeof(BELMEVANAniEffectScale), typeof(BELMEVANAniEffectTimeChange), typeof(BELMEVANAniEffectStyleChange),
            typeof(BELMEVANAniEffectExtrudeStyleChange), typeof(BELMEVANAniEffectLabelChange), typeof(BELMEVANAniEffectRoute),
            typeof(BELMEVANAniEffectValueChange), typeof(BELMEVANAniEffectLineGrow), typeof(BELMEVANAniEffectClipGrow),
            typeof(BELMEVANAniEffectOpaqueChange), typeof(BELMEVANAniEffectTerrainExtrude), typeof(BELMEVANAniEffectCameraStateChange),
            typeof(BELMEVANAniEffectPlay), typeof(BELMEVANAniEffectAudioVolumeChange),
        }.Select(t => new object[] { t });

        public static IEnumerable<object[]> ObjectKinds() => new[]
        {
            typeof(BELMEVANAniLayer), typeof(BELMEVANAniFeature), typeof(BELMEVANAniTerrain), typeof(BELMEVANAniScene),
            typeof(BELMEVANAniCamera), typeof(BELMEVANAniSun), typeof(BELMEVANAniAudio),
        }.Select(t => new object[] { t });

        [Theory]
        [MemberData(nameof(EffectKinds))]
        public void EffectKindKeepsSettingsAndClonesIndependently(Type kind)
        {
            var effect = (BELMEVANAniEffect)Activator.CreateInstance(kind);
            // A new effect reports one frame. The three setters then give every value a
            // non-default, so the checks on the clone can tell copied settings from defaults.
            Assert.Equal(1, effect.FrameCount);
            effect.IsSmooth = true;
            effect.RepeatCount = 2.5f;
            effect.FrameCount = 40;
            // CreateManagedInstance must choose the concrete class from the native handle alone.
            Assert.IsType(kind, BELMEVANAniEffect.CreateManagedInstance(effect.gscHandle));
            BELMEVANAniEffect clone = effect.Clone();
            Assert.IsType(kind, clone);
            // The clone has its own handle. Setting its FrameCount to 7 leaves the original at 40,
            // and disposing the original leaves the clone's values readable.
            Assert.True(clone.gscHandle != effect.gscHandle);
            clone.FrameCount = 7;
            Assert.Equal(40, effect.FrameCount);
            effect.Dispose();
            Assert.True(clone.IsSmooth);
            Assert.Equal(2.5f, clone.RepeatCount);
            Assert.Equal(7, clone.FrameCount);
            // Name was never set, so the clone reads the empty string.
            Assert.Equal("", clone.Name);
        }

        [Fact]
        public void EffectSettingsOfEachKindRoundTripIntoClones()
        {
            var style = new BELMEVANIconPointStyle3D();
            var extrude = new BELMEVANExtrudeStyle(NativeCore.Make<NativeCore.GSExtrudeStyle>("GSExtrudeStyle"), 0);
            var label = new BELMEVANLabel();
            var route = new BELMEVANRoute(NativeCore.Make<NativeCore.GSRoute>("GSRoute"), 0);
            var feature = new BELMEVANFeature(NativeCore.Make<NativeCore.GSFeature>("GSFeature"), 0);
            // Every effect is read back only through its clone. The style, extrude style, label,
            // route and feature come back with the same handle that was assigned, so the clone
            // points at those objects rather than copying them.
            var visibility = (BELMEVANAniEffectVisibility)new BELMEVANAniEffectVisibility { Visible = true }.Clone();
            var time = (BELMEVANAniEffectTimeChange)new BELMEVANAniEffectTimeChange { RealTimeUsed = true }.Clone();
            var styles = (BELMEVANAniEffectStyleChange)new BELMEVANAniEffectStyleChange { StartStyle = style, EndStyle = style }.Clone();
            var extrudes = (BELMEVANAniEffectExtrudeStyleChange)new BELMEVANAniEffectExtrudeStyleChange { StartExtrudeStyle = extrude, EndExtrudeStyle = extrude }.Clone();
            var labels = (BELMEVANAniEffectLabelChange)new BELMEVANAniEffectLabelChange { Label = label }.Clone();
            var routes = (BELMEVANAniEffectRoute)new BELMEVANAniEffectRoute { Route = route }.Clone();
            var grow = (BELMEVANAniEffectLineGrow)new BELMEVANAniEffectLineGrow { StartValue = 0.25, EndValue = 4, ActorFeature = feature, GrowByLen = false, ActorDirAlongLine = false }.Clone();
            var clip = (BELMEVANAniEffectClipGrow)new BELMEVANAniEffectClipGrow { ClipAngle = 45.5 }.Clone();
            Assert.True(visibility.Visible && time.RealTimeUsed);
            Assert.IsType<BELMEVANIconPointStyle3D>(styles.StartStyle);
            Assert.True(styles.StartStyle.gscHandle == style.gscHandle && styles.EndStyle.gscHandle == style.gscHandle);
            Assert.True(extrudes.StartExtrudeStyle.gscHandle == extrude.gscHandle && extrudes.EndExtrudeStyle.gscHandle == extrude.gscHandle);
            Assert.True(labels.Label.gscHandle == label.gscHandle);
            Assert.True(routes.Route.gscHandle == route.gscHandle);
            Assert.Equal(new[] { 0.25, 4 }, new[] { grow.StartValue, grow.EndValue });
            Assert.True(grow.ActorFeature.gscHandle == feature.gscHandle);
            Assert.False(grow.GrowByLen || grow.ActorDirAlongLine);
            Assert.Equal(45.5, clip.ClipAngle);
            // Clearing StartStyle on the clone leaves EndStyle bound, although both held the same
            // style, so each slot keeps its reference separately.
            styles.StartStyle = null;
            Assert.Null(styles.StartStyle);
            Assert.True(styles.EndStyle.gscHandle == style.gscHandle);
        }

        [Fact]
        public void CameraStateEffectKeepsItsOwnStartAndEndStates()
        {
            // Camera states are copied rather than shared. A new effect already has a StartState
            // handle, and the assigned states are disposed before cloning, yet the clone still
            // reads headings 10 and 20.
            var effect = new BELMEVANAniEffectCameraStateChange { ZoomOutTime = 1.5f };
            Assert.True(effect.StartState.gscHandle != null);
            var start = new BELMEVANCameraState();
            var end = new BELMEVANCameraState();
            NativeCore.Set(start.gscHandle, "Heading", 10.0);
            NativeCore.Set(end.gscHandle, "Heading", 20.0);
            effect.StartState = start;
            effect.EndState = end;
            start.Dispose();
            end.Dispose();
            var clone = (BELMEVANAniEffectCameraStateChange)effect.Clone();
            Assert.Equal(10.0, NativeCore.Get(clone.StartState.gscHandle, "Heading", 0.0));
            Assert.Equal(20.0, NativeCore.Get(clone.EndState.gscHandle, "Heading", 0.0));
            Assert.Equal(1.5f, clone.ZoomOutTime);
            // The write goes to the object returned by one StartState read, and the next read
            // still gives 10. Each read therefore hands out a separate copy, and edits to it never
            // reach the effect.
            NativeCore.Set(effect.StartState.gscHandle, "Heading", 99.0);
            Assert.Equal(10.0, NativeCore.Get(effect.StartState.gscHandle, "Heading", 0.0));
        }

        [Theory]
        [MemberData(nameof(ObjectKinds))]
        public void ObjectKindClonesToItsOwnClass(Type kind)
        {
            var aniObject = (BELMEVANAniObject)Activator.CreateInstance(kind);
            Assert.IsType(kind, BELMEVANAniObject.CreateManagedInstance(aniObject.gscHandle));
            BELMEVANAniObject clone = aniObject.Clone();
            Assert.IsType(kind, clone);
            Assert.True(clone.gscHandle != null && clone.gscHandle != aniObject.gscHandle);
        }

        [Fact]
        public void ObjectsBindWhatTheyAreGiven()
        {
            // Built from a native memory layer, CreateManagedInstance gives a BELMEVANMemoryLayer,
            // which the cloned binding must still report.
            BELMEVANLayer layer = BELMEVANLayer.CreateManagedInstance(NativeCore.Make<NativeCore.GSLayer>("GSMemoryLayer"));
            var feature = new BELMEVANFeature(NativeCore.Make<NativeCore.GSFeature>("GSFeature"), 0);
            var terrain = new BELMEVANTerrain(NativeCore.Make<NativeCore.GSTerrain>("GSTerrain"), 0);
            var aniLayer = (BELMEVANAniLayer)new BELMEVANAniLayer { Layer = layer }.Clone();
            var aniFeature = (BELMEVANAniFeature)new BELMEVANAniFeature { Feature = feature }.Clone();
            var aniTerrain = (BELMEVANAniTerrain)new BELMEVANAniTerrain { Terrain = terrain }.Clone();
            var aniScene = (BELMEVANAniScene)new BELMEVANAniScene { Element = EnumSceneELement.SkyBox }.Clone();
            Assert.IsType<BELMEVANMemoryLayer>(aniLayer.Layer);
            Assert.True(aniLayer.Layer.gscHandle == layer.gscHandle);
            Assert.True(aniFeature.Feature.gscHandle == feature.gscHandle);
            Assert.True(aniTerrain.Terrain.gscHandle == terrain.gscHandle);
            // Element is read straight from the native object. Atmosphere is only the fallback
            // that Get returns when the key is missing.
            Assert.Equal(NativeCore.GSAniScene.SceneElement.SkyBox, NativeCore.Get(aniScene.gscHandle, "Element", NativeCore.GSAniScene.SceneElement.Atmosphere));
            Assert.Equal("", new BELMEVANAniAudio().AudioPath);
            aniLayer.Layer = null;
            Assert.Null(aniLayer.Layer);
        }

        [Fact]
        public void ObjectGroupKeepsItsMembersInOrder()
        {
            // Trace of the order: Add gives Camera, AddHead puts Sun in front, AddTail appends
            // Terrain, InsertAt(1) puts Feature after Sun, and the last AddTail appends Scene. The
            // result is Sun, Feature, Camera, Terrain, Scene.
            var group = new BELMEVANAniObjGroup(NativeCore.Make<NativeCore.GSAniObjGroup>("GSAniObjGroup"));
            var camera = new BELMEVANAniCamera();
            // Add stores a copy: the returned member has a handle other than camera's, and it is
            // the member at index 2.
            BELMEVANAniObject added = group.Add(camera);
            Assert.IsType<BELMEVANAniCamera>(added);
            Assert.True(added.gscHandle != camera.gscHandle);
            group.AddHead(new BELMEVANAniSun());
            group.AddTail(new BELMEVANAniTerrain());
            group.InsertAt(1, new BELMEVANAniFeature());
            group.AddTail(new BELMEVANAniScene());
            Func<BELMEVANAniObjGroup, Type[]> kinds = g => Enumerable.Range(0, g.Length).Select(i => g[i].GetType()).ToArray();
            Assert.Equal(new[] { typeof(BELMEVANAniSun), typeof(BELMEVANAniFeature), typeof(BELMEVANAniCamera), typeof(BELMEVANAniTerrain), typeof(BELMEVANAniScene) }, kinds(group));
            Assert.True(group[2].gscHandle == added.gscHandle);
            // The group is cloned before any removal, and the clone copies its members, so copy
            // keeps all five with its own handles.
            var copy = (BELMEVANAniObjGroup)group.Clone();
            // RemoveAt(1) drops Feature, RemoveHead drops Sun and RemoveTail drops Scene, leaving
            // Camera and Terrain.
            Assert.True(group.RemoveAt(1));
            Assert.True(group.RemoveHead());
            Assert.True(group.RemoveTail());
            Assert.Equal(new[] { typeof(BELMEVANAniCamera), typeof(BELMEVANAniTerrain) }, kinds(group));
            Assert.IsType<BELMEVANAniCamera>(group.GetHead());
            Assert.IsType<BELMEVANAniTerrain>(group.GetTail());
            Assert.Equal(5, copy.Length);
            Assert.True(copy[2].gscHandle != added.gscHandle);
            // An index past the end or below zero gives null rather than throwing, and RemoveAt on
            // it returns false.
            Assert.Null(group[2]);
            Assert.Null(group[-1]);
            Assert.False(group.RemoveAt(2));
            group.RemoveAll();
            Assert.Equal(0, group.Length);
            Assert.Null(group.GetHead());
            Assert.Null(group.GetTail());
            Assert.False(group.RemoveHead());
            Assert.False(group.RemoveTail());
            // The copy still starts with Sun, so edits to the group never reached it.
            Assert.Equal(typeof(BELMEVANAniSun), copy[0].GetType());
        }

        [Fact]
        public void TimelineTailIsItsLastKeyFrameOrNull()
        {
            // A new timeline has no key frames, so its tail is null. The frame is then pushed
            // straight into the native KeyFrames list, which GetTailKeyFrame must see.
            var timeline = new BELMEVANAniObjTimeLine(NativeCore.Make<NativeCore.GSAniObjTimeLine>("GSAniObjTimeLine"));
            Assert.Null(timeline.GetTailKeyFrame());
            NativeCore.List(timeline.gscHandle, "KeyFrames").Add((IntPtr)NativeCore.Make<NativeCore.GSAniKeyFrame>("GSAniKeyFrame"));
            Assert.NotNull(timeline.GetTailKeyFrame());
        }
    }
}
