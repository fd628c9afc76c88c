/*
 * Defines the delegate and event-argument pairs the globe raises for feature picking, layer and
 * terrain changes, flights, camera, rendering, drawing and editing, HUD control input, network
 * loading, animation, video generation and image time picks. Each argument class takes its data in
 * its constructor and exposes it through get-only properties, so handlers see fixed values. Only
 * BeforeKeyDownDeleteFeatureEventArgs.IsCancled and GenVideoProgressEventArgs.Escape can be
 * written, which lets a handler send a choice back to the code that raised the event. Many
 * argument classes are empty and signal only that the event happened.
 */
using System;

namespace ZalveTia.Globe
{
    /// <summary>
    /// Like every delegate in this file, it takes a sender and its own argument type, following the
    /// standard .NET event pattern.
    /// </summary>
    public delegate void FeatureSelectedEventHandler(object sender, FeatureSelectedEventArgs e);

    /// <summary>
    /// Carries no data; a handler learns only that a selection happened.
    /// </summary>
    public class FeatureSelectedEventArgs : EventArgs
    {
    }

    public delegate void FeatureMouseClickEventHandler(object sender, FeatureMouseClickEventArgs e);

    /// <summary>
    /// Empty as well, so a click handler gets no feature, layer or position from its arguments.
    /// </summary>
    public class FeatureMouseClickEventArgs : EventArgs
    {
    }

    public delegate void FeatureMouseOverEventHandler(object sender, FeatureMouseOverEventArgs e);

    /// <summary>
    /// The over, into, out and hover arguments are all empty too, so none of the feature mouse
    /// events delivers a position or a feature.
    /// </summary>
    public class FeatureMouseOverEventArgs : EventArgs
    {
    }

    public delegate void FeatureMouseIntoEventHandler(object sender, FeatureMouseIntoEventArgs e);

    public class FeatureMouseIntoEventArgs : EventArgs
    {
    }

    public delegate void FeatureMouseOutEventHandler(object sender, FeatureMouseOutEventArgs e);

    public class FeatureMouseOutEventArgs : EventArgs
    {
    }

    public delegate void FeatureMouseHoverEventHandler(object sender, FeatureMouseHoverEventArgs e);

    public class FeatureMouseHoverEventArgs : EventArgs
    {
    }

    public delegate void AfterLayerAddEventHandler(object sender, AfterLayerAddEventArgs e);

    /// <summary>
    /// Holds the layer just added, stored as given with no null check.
    /// </summary>
    public class AfterLayerAddEventArgs : EventArgs
    {
        private BELMEVANLayer m_layer;

        public AfterLayerAddEventArgs(BELMEVANLayer layer)
        {
            m_layer = layer;
        }

        public BELMEVANLayer Layer
        {
            get { return m_layer; }
        }
    }

    public delegate void AfterLayerMoveEventHandler(object sender, AfterLayerMoveEventArgs e);

    /// <summary>
    /// Both indices are stored as passed. A move from position 2 to 0 arrives as OldIndex 2 and
    /// NewIndex 0, and nothing here checks that they differ or lie in range.
    /// </summary>
    public class AfterLayerMoveEventArgs : EventArgs
    {
        private BELMEVANLayer m_layer;
        private int m_nOldIndex;
        private int m_nNewIndex;

        public AfterLayerMoveEventArgs(BELMEVANLayer layer, int nOldIndex, int nNewIndex)
        {
            m_layer = layer;
            m_nOldIndex = nOldIndex;
            m_nNewIndex = nNewIndex;
        }

        public BELMEVANLayer Layer
        {
            get { return m_layer; }
        }

        public int OldIndex
        {
            get { return m_nOldIndex; }
        }

        public int NewIndex
        {
            get { return m_nNewIndex; }
        }
    }

    public delegate void AfterLayerRemoveEventHandler(object sender, AfterLayerRemoveEventArgs e);

    /// <summary>
    /// Empty, so after a removal the handler is not told which layer went; only
    /// BeforeLayerRemoveEventArgs carries an id.
    /// </summary>
    public class AfterLayerRemoveEventArgs : EventArgs
    {
    }

    public delegate void BeforeLayerRemoveEventHandler(object sender, BeforeLayerRemoveEventArgs e);

    /// <summary>
    /// Identifies the layer by an integer id rather than by a BELMEVANLayer, unlike the add and
    /// move arguments.
    /// </summary>
    public class BeforeLayerRemoveEventArgs : EventArgs
    {
        private int m_id;

        public BeforeLayerRemoveEventArgs(int id)
        {
            m_id = id;
        }

        public int ID
        {
            get { return m_id; }
        }
    }

    public delegate void OpenLayerProcessEventHandler(object sender, OpenLayerProcessEventArgs e);

    /// <summary>
    /// Pairs a double progress ratio with a message for layer opening. No range is enforced on the
    /// ratio here, and the message may be null if the raiser passes null.
    /// </summary>
    public class OpenLayerProcessEventArgs : EventArgs
    {
        private double m_dRatio;
        private string m_strMsg;

        public OpenLayerProcessEventArgs(double dRatio, string strMsg)
        {
            m_dRatio = dRatio;
            m_strMsg = strMsg;
        }

        public double Ratio
        {
            get { return m_dRatio; }
        }

        public string Message
        {
            get { return m_strMsg; }
        }
    }

    public delegate void AfterTerrainAddEventHandler(object sender, AfterTerrainAddEventArgs e);

    /// <summary>
    /// Terrain counterpart of AfterLayerAddEventArgs, holding the terrain just added.
    /// </summary>
    public class AfterTerrainAddEventArgs : EventArgs
    {
        private BELMEVANTerrain m_terrain;

        public AfterTerrainAddEventArgs(BELMEVANTerrain terrain)
        {
            m_terrain = terrain;
        }

        public BELMEVANTerrain Terrain
        {
            get { return m_terrain; }
        }
    }

    public delegate void AfterTerrainMoveEventHandler(object sender, AfterTerrainMoveEventArgs e);

    /// <summary>
    /// Same shape as AfterLayerMoveEventArgs but for terrain, with both indices stored unchecked.
    /// </summary>
    public class AfterTerrainMoveEventArgs : EventArgs
    {
        private BELMEVANTerrain m_terrain;
        private int m_nOldIndex;
        private int m_nNewIndex;

        public AfterTerrainMoveEventArgs(BELMEVANTerrain terrain, int nOldIndex, int nNewIndex)
        {
            m_terrain = terrain;
            m_nOldIndex = nOldIndex;
            m_nNewIndex = nNewIndex;
        }

        public BELMEVANTerrain Terrain
        {
            get { return m_terrain; }
        }

        public int OldIndex
        {
            get { return m_nOldIndex; }
        }

        public int NewIndex
        {
            get { return m_nNewIndex; }
        }
    }

    public delegate void AfterTerrainRemoveEventHandler(object sender, AfterTerrainRemoveEventArgs e);

    /// <summary>
    /// Empty; the index of a removed terrain is available only from BeforeTerrainRemoveEventArgs.
    /// </summary>
    public class AfterTerrainRemoveEventArgs : EventArgs
    {
    }

    public delegate void BeforeTerrainRemoveEventHandler(object sender, BeforeTerrainRemoveEventArgs e);

    /// <summary>
    /// Identifies the terrain by its position index, whereas BeforeLayerRemoveEventArgs identifies
    /// a layer by id.
    /// </summary>
    public class BeforeTerrainRemoveEventArgs : EventArgs
    {
        private int m_nIndex;

        public BeforeTerrainRemoveEventArgs(int nIndex)
        {
            m_nIndex = nIndex;
        }

        public int Index
        {
            get { return m_nIndex; }
        }
    }

    public delegate void FlyOverEventHandler(object sender, FlyOverEventArgs e);

    /// <summary>
    /// FlyID and FlyType are plain integers kept exactly as given; their meaning is set by whoever
    /// raises the event.
    /// </summary>
    public class FlyOverEventArgs : EventArgs
    {
        private int m_nFlyID;
        private int m_nFlyType;

        public FlyOverEventArgs(int nFlyID, int nFlyType)
        {
            m_nFlyID = nFlyID;
            m_nFlyType = nFlyType;
        }

        public int FlyID
        {
            get { return m_nFlyID; }
        }

        public int FlyType
        {
            get { return m_nFlyType; }
        }
    }

    public delegate void PauseFlyEventHandler(object sender, PauseFlyEventArgs e);

    /// <summary>
    /// Carries the same two integers as FlyOverEventArgs, in the same constructor order, for a
    /// paused flight.
    /// </summary>
    public class PauseFlyEventArgs : EventArgs
    {
        private int m_nFlyID;
        private int m_nFlyType;

        public PauseFlyEventArgs(int nFlyID, int nFlyType)
        {
            m_nFlyID = nFlyID;
            m_nFlyType = nFlyType;
        }

        public int FlyID
        {
            get { return m_nFlyID; }
        }

        public int FlyType
        {
            get { return m_nFlyType; }
        }
    }

    public delegate void CameraBeginMoveEventHandler(object sender, CameraBeginMoveEventArgs e);

    /// <summary>
    /// The camera begin-move and begin-stop arguments are both empty, so handlers get no camera
    /// state from them.
    /// </summary>
    public class CameraBeginMoveEventArgs : EventArgs
    {
    }

    public delegate void CameraBeginStopEventHandler(object sender, CameraBeginStopEventArgs e);

    public class CameraBeginStopEventArgs : EventArgs
    {
    }

    public delegate void BeforeSceneRenderEventHandler(object sender, BeforeSceneRenderEventArgs e);

    /// <summary>
    /// The before and after render arguments carry nothing; the pair only marks two points around
    /// scene rendering.
    /// </summary>
    public class BeforeSceneRenderEventArgs : EventArgs
    {
    }

    public delegate void AfterSceneRenderEventHandler(object sender, AfterSceneRenderEventArgs e);

    public class AfterSceneRenderEventArgs : EventArgs
    {
    }

    public delegate void DrawAddFeatureEventHandler(object sender, DrawAddFeatureEventArgs e);

    /// <summary>
    /// Empty, so the feature being drawn is not passed; DrawEndEventArgs is the one that carries a
    /// feature.
    /// </summary>
    public class DrawAddFeatureEventArgs : EventArgs
    {
    }

    public delegate void AfterKeyDownDeleteFeatureEventHandler(object sender, AfterKeyDownDeleteFeatureEventArgs e);

    /// <summary>
    /// Reports a feature removed by a key press, giving its layer and both of its integer ids, all
    /// fixed at construction.
    /// </summary>
    public class AfterKeyDownDeleteFeatureEventArgs : EventArgs
    {
        private BELMEVANLayer m_layer;
        private int m_nID;
        private int m_nCustomID;

        public AfterKeyDownDeleteFeatureEventArgs(BELMEVANLayer layer, int nID, int nCustomID)
        {
            m_layer = layer;
            m_nID = nID;
            m_nCustomID = nCustomID;
        }

        public BELMEVANLayer Layer
        {
            get { return m_layer; }
        }

        public int ID
        {
            get { return m_nID; }
        }

        public int CustomID
        {
            get { return m_nCustomID; }
        }
    }

    public delegate void BeforeKeyDownDeleteFeatureEventHandler(object sender, BeforeKeyDownDeleteFeatureEventArgs e);

    public class BeforeKeyDownDeleteFeatureEventArgs : EventArgs
    {
        private BELMEVANLayer m_layer;
        private int m_nID;
        private int m_nCustomID;
        /// <summary>
        /// Starts false, the bool default, so the delete goes ahead unless a handler sets it.
        /// </summary>
        private bool m_isCancled;

        public BeforeKeyDownDeleteFeatureEventArgs(BELMEVANLayer layer, int nID, int nCustomID)
        {
            m_layer = layer;
            m_nID = nID;
            m_nCustomID = nCustomID;
        }

        public BELMEVANLayer Layer
        {
            get { return m_layer; }
        }

        public int ID
        {
            get { return m_nID; }
        }

        public int CustomID
        {
            get { return m_nCustomID; }
        }

        /// <summary>
        /// Set to true to keep the feature.
        /// </summary>
        public bool IsCancled
        {
            get { return m_isCancled; }
            // Every handler of one event shares this object. A later handler can therefore set the
            // flag back to false and undo an earlier handler's cancel.
            set { m_isCancled = value; }
        }
    }

    public delegate void TrackPolylineEndEventHandler(object sender, TrackPolylineEndEventArgs e);

    /// <summary>
    /// Holds the finished polyline as given; every handler of the event receives the same object.
    /// </summary>
    public class TrackPolylineEndEventArgs : EventArgs
    {
        private ZalveTia.Data.BELMEVANGeoPolyline3D m_polyline;

        public TrackPolylineEndEventArgs(ZalveTia.Data.BELMEVANGeoPolyline3D polyline)
        {
            m_polyline = polyline;
        }

        public ZalveTia.Data.BELMEVANGeoPolyline3D Polyline
        {
            get { return m_polyline; }
        }
    }

    public delegate void TrackPolygonEndEventHandler(object sender, TrackPolygonEndEventArgs e);

    /// <summary>
    /// Polygon counterpart of TrackPolylineEndEventArgs, holding the finished polygon unchecked.
    /// </summary>
    public class TrackPolygonEndEventArgs : EventArgs
    {
        private ZalveTia.Data.BELMEVANGeoPolygon3D m_polygon;

        public TrackPolygonEndEventArgs(ZalveTia.Data.BELMEVANGeoPolygon3D polygon)
        {
            m_polygon = polygon;
        }

        public ZalveTia.Data.BELMEVANGeoPolygon3D Polygon
        {
            get { return m_polygon; }
        }
    }

    public delegate void TrackRectEndEventHandler(object sender, TrackRectEndEventArgs e);

    /// <summary>
    /// Empty, unlike the polyline and polygon end arguments, so the traced rectangle is not
    /// delivered to handlers.
    /// </summary>
    public class TrackRectEndEventArgs : EventArgs
    {
    }

    public delegate void StatusBarItemClickEventHandle(object sender, StatusBarItemClickEventArgs e);

    /// <summary>
    /// Holds the clicked status bar item by reference, stored unchecked.
    /// </summary>
    public class StatusBarItemClickEventArgs : EventArgs
    {
        private BELMEVANStatusBarItem m_item;

        public StatusBarItemClickEventArgs(BELMEVANStatusBarItem item)
        {
            m_item = item;
        }

        public BELMEVANStatusBarItem Item
        {
            get { return m_item; }
        }
    }

    public delegate void HudControlMouseDownEventHandler(object sender, HudControlMouseDownEventArgs e);

    /// <summary>
    /// This and the six HUD control argument classes after it share one shape: a single
    /// BELMEVANHudControl set at construction and read through HudControl.
    /// </summary>
    public class HudControlMouseDownEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlMouseDownEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void HudControlMouseUpEventHandler(object sender, HudControlMouseUpEventArgs e);

    public class HudControlMouseUpEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlMouseUpEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void HudControlMouseDbClickEventHandler(object sender, HudControlMouseDbClickEventArgs e);

    public class HudControlMouseDbClickEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlMouseDbClickEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void HudControlMouseMoveEventHandler(object sender, HudControlMouseMoveEventArgs e);

    public class HudControlMouseMoveEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlMouseMoveEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void HudControlMouseOutEventHandler(object sender, HudControlMouseOutEventArgs e);

    public class HudControlMouseOutEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlMouseOutEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void HudControlMouseIntoEventHandler(object sender, HudControlMouseIntoEventArgs e);

    public class HudControlMouseIntoEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlMouseIntoEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void HudControlCloseEventHandler(object sender, HudControlCloseEventArgs e);

    /// <summary>
    /// Close uses the same single-control shape as the HUD mouse arguments, so a handler can tell
    /// which control was closed.
    /// </summary>
    public class HudControlCloseEventArgs : EventArgs
    {
        private BELMEVANHudControl m_hudControl;

        public HudControlCloseEventArgs(BELMEVANHudControl hudControl)
        {
            m_hudControl = hudControl;
        }

        public BELMEVANHudControl HudControl
        {
            get { return m_hudControl; }
        }
    }

    public delegate void AfterNetLayerAddEventHandler(object sender, AfterNetLayerAddEventArgs e);

    /// <summary>
    /// The network add arguments mirror the local ones: this class holds a layer, and
    /// AfterNetTerrainAddEventArgs holds a terrain.
    /// </summary>
    public class AfterNetLayerAddEventArgs : EventArgs
    {
        private BELMEVANLayer m_layer;

        public AfterNetLayerAddEventArgs(BELMEVANLayer layer)
        {
            m_layer = layer;
        }

        public BELMEVANLayer Layer
        {
            get { return m_layer; }
        }
    }

    public delegate void AfterNetTerrainAddEventHandler(object sender, AfterNetTerrainAddEventArgs e);

    public class AfterNetTerrainAddEventArgs : EventArgs
    {
        private BELMEVANTerrain m_terrain;

        public AfterNetTerrainAddEventArgs(BELMEVANTerrain terrain)
        {
            m_terrain = terrain;
        }

        public BELMEVANTerrain Terrain
        {
            get { return m_terrain; }
        }
    }

    public delegate void AfterNetSceneAddEventHandler(object sender, AfterNetSceneAddEventArgs e);

    /// <summary>
    /// Empty; handlers receive no scene data from it.
    /// </summary>
    public class AfterNetSceneAddEventArgs : EventArgs
    {
    }

    public delegate void ObjectEditEventHandler(object sender, ObjectEditEventArgs e);

    /// <summary>
    /// Empty, so edit handlers receive no object through their arguments.
    /// </summary>
    public class ObjectEditEventArgs : EventArgs
    {
    }

    public delegate void EndEdit3DTileEventHandler(object sender, EndEdit3DTileEventArgs e);

    /// <summary>
    /// Ties a BELMEVAN3DTilesLayer, not a general layer, to the EnumAction3D reported when the edit
    /// ends.
    /// </summary>
    public class EndEdit3DTileEventArgs : EventArgs
    {
        private BELMEVAN3DTilesLayer m_layer;
        private EnumAction3D m_action;

        public EndEdit3DTileEventArgs(BELMEVAN3DTilesLayer layer, EnumAction3D action)
        {
            m_layer = layer;
            m_action = action;
        }

        public BELMEVAN3DTilesLayer Layer
        {
            get { return m_layer; }
        }

        public EnumAction3D Action
        {
            get { return m_action; }
        }
    }

    public delegate void DrawAddNodeEventHandler(object sender, DrawAddNodeEventArgs e);

    /// <summary>
    /// Reports one node by its geometry, its index in that geometry, its point and the action
    /// taken, all fixed at construction.
    /// </summary>
    public class DrawAddNodeEventArgs : EventArgs
    {
        private ZalveTia.Data.BELMEVANGeometry m_geometry;
        private int m_nodeIndex;
        private ZalveTia.Data.BELMEVANPoint3d m_nodePoint;
        private EnumAction3D m_action;

        public DrawAddNodeEventArgs(ZalveTia.Data.BELMEVANGeometry geometry, int nodeIndex, ZalveTia.Data.BELMEVANPoint3d nodePoint, EnumAction3D action)
        {
            m_geometry = geometry;
            m_nodeIndex = nodeIndex;
            m_nodePoint = nodePoint;
            m_action = action;
        }

        public ZalveTia.Data.BELMEVANGeometry Geometry
        {
            get { return m_geometry; }
        }

        public int NodeIndex
        {
            get { return m_nodeIndex; }
        }

        public ZalveTia.Data.BELMEVANPoint3d NodePoint
        {
            get { return m_nodePoint; }
        }

        public EnumAction3D Action
        {
            get { return m_action; }
        }
    }

    public delegate void EditSnapEventHandler(object sender, EditSnapEventArgs e);

    /// <summary>
    /// Like DrawAddNodeEventArgs, but with an EnumSnapStatus in place of the node index.
    /// </summary>
    public class EditSnapEventArgs : EventArgs
    {
        private ZalveTia.Data.BELMEVANGeometry m_geometry;
        private ZalveTia.Data.EnumSnapStatus m_snapStatus;
        private ZalveTia.Data.BELMEVANPoint3d m_nodePoint;
        private EnumAction3D m_action;

        public EditSnapEventArgs(ZalveTia.Data.BELMEVANGeometry geometry, ZalveTia.Data.EnumSnapStatus snapStatus, ZalveTia.Data.BELMEVANPoint3d nodePoint, EnumAction3D action)
        {
            m_geometry = geometry;
            m_snapStatus = snapStatus;
            m_nodePoint = nodePoint;
            m_action = action;
        }

        public ZalveTia.Data.BELMEVANGeometry Geometry
        {
            get { return m_geometry; }
        }

        public ZalveTia.Data.EnumSnapStatus SnapStatus
        {
            get { return m_snapStatus; }
        }

        public ZalveTia.Data.BELMEVANPoint3d NodePoint
        {
            get { return m_nodePoint; }
        }

        public EnumAction3D Action
        {
            get { return m_action; }
        }
    }

    public delegate void DrawEndEventHandler(object sender, DrawEndEventArgs e);

    /// <summary>
    /// Carries the feature produced when drawing ends, stored as given.
    /// </summary>
    public class DrawEndEventArgs : EventArgs
    {
        private ZalveTia.Data.BELMEVANFeature m_feature;

        public DrawEndEventArgs(ZalveTia.Data.BELMEVANFeature feature)
        {
            m_feature = feature;
        }

        public ZalveTia.Data.BELMEVANFeature Feature
        {
            get { return m_feature; }
        }
    }

    public delegate void AnimationPlayEventHandler(object sender, AnimationPlayEventArgs e);

    /// <summary>
    /// PlayPercent is stored as given; this class does not clamp it to any range.
    /// </summary>
    public class AnimationPlayEventArgs : EventArgs
    {
        private BELMEVANAnimationPage m_animationPage;
        private double m_playPercent;

        public AnimationPlayEventArgs(BELMEVANAnimationPage animationPage, double playPercent)
        {
            m_animationPage = animationPage;
            m_playPercent = playPercent;
        }

        public BELMEVANAnimationPage AnimationPage
        {
            get { return m_animationPage; }
        }

        public double PlayPercent
        {
            get { return m_playPercent; }
        }
    }

    public delegate void GenVideoProgressEventHandler(object sender, GenVideoProgressEventArgs e);

    public class GenVideoProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Backs ProgressRadio; the value is stored as passed, with no range check.
        /// </summary>
        private double m_dProgressRadio;
        private string m_strMsgInfo;
        private bool m_escape;

        /// <summary>
        /// The constructor leaves Escape at its false default, so video generation continues unless
        /// a handler sets it.
        /// </summary>
        public GenVideoProgressEventArgs(double dProgressRadio, string strMsgInfo)
        {
            m_dProgressRadio = dProgressRadio;
            m_strMsgInfo = strMsgInfo;
        }

        public double ProgressRadio
        {
            get { return m_dProgressRadio; }
        }

        public string MsgInfo
        {
            get { return m_strMsgInfo; }
        }

        /// <summary>
        /// Set to true to stop the video generation.
        /// </summary>
        public bool Escape
        {
            get { return m_escape; }
            set { m_escape = value; }
        }
    }

    public delegate void ImageTimePickEventHandler(object sender, ImageTimePickEventArgs e);

    /// <summary>
    /// Holds the picked time as a string; it is not parsed or validated here.
    /// </summary>
    public class ImageTimePickEventArgs : EventArgs
    {
        private string m_timeStr;

        public ImageTimePickEventArgs(string timeStr)
        {
            m_timeStr = timeStr;
        }

        public string Time
        {
            get { return m_timeStr; }
        }
    }
}
