// Plain stand-in of the native globe engine (see README): the track tools keep their mode and the rectangle tool its polygon styles.
public static unsafe partial class NativeCore
{
    public partial struct GSTrackTool { public enum TrackMode { GroundTrack = 0, TimeTrack = 1 } }
    public partial struct GSTrackRectTool { }

    internal static GSTrackTool.TrackMode GSScreenDisplay_GetTrackToolMode(GSTrackTool* p) => Get(p, "TrackMode", GSTrackTool.TrackMode.GroundTrack);
    internal static void GSScreenDisplay_SetTrackToolMode(GSTrackTool* p, GSTrackTool.TrackMode v) => Set(p, "TrackMode", v);
    internal static GSPolygonStyle3D* GSScreenDisplay_GetTrackRectToolPolygonStyle(GSTrackRectTool* p) => (GSPolygonStyle3D*)Ptr(p, "PolygonStyle");
    internal static void GSScreenDisplay_SetTrackRectToolPolygonStyle(GSTrackRectTool* p, GSPolygonStyle3D* v) => SetPtr(p, "PolygonStyle", v);
    internal static GSPolygonStyle3D* GSScreenDisplay_GetTrackRectToolTrackingPolygonStyle(GSTrackRectTool* p) => (GSPolygonStyle3D*)Ptr(p, "TrackingPolygonStyle");
    internal static void GSScreenDisplay_SetTrackRectToolTrackingPolygonStyle(GSTrackRectTool* p, GSPolygonStyle3D* v) => SetPtr(p, "TrackingPolygonStyle", v);
}
