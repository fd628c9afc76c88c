// Plain stand-in of the native globe engine (see README): the kinds of animation effects and animated objects, and the scene elements an animation drives.
public static unsafe partial class NativeCore
{
    public partial struct GSAniEffect
    {
        public enum GSEAniEffectType { Visibility, Move, Rot, Scale, TimeChange, StyleChange, ExtrudeStyleChange, LabelChange, Route, ValueChange, LineGrow, ClipGrow, OpaqueChange, TerrainExtrude, CameraStateChange, Play, AudioVolumeChange }
    }

    public partial struct GSAniObject
    {
        public enum GSEAniObjectType { Layer, Feature, Terrain, Scene, Camera, Sun, Audio, ObjGroup }
    }

    public partial struct GSAniScene
    {
        public enum SceneElement { Atmosphere = 0, SkyBox = 1, LatLonGrid = 2, UnderGroundFloor = 3 }
    }
}
