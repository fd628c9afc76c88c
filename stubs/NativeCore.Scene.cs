// Plain stand-in of the native globe engine (see README): a 3D window's action and the scene objects the plane scene reaches.
public static unsafe partial class NativeCore
{
    public enum GSEAction { None, Pan, Select, Draw, Edit }
    public partial struct GS3DSceneManager { }
    public partial struct GS3DSceneRenderer { }
    public partial struct GSPlane3DCameraController { }
}
