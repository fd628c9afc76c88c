/*
 * Hosts a native 3D globe inside a Windows Forms user control and connects it to managed code.
 * When the window handle is created, the control builds a BELMEVANGlobe on that handle and enables
 * a timer whose ticks ask the native side to render a frame. Destroying the handle destroys the
 * scene. Most settings forward to NativeMethods and do nothing, or return false, while the globe
 * or its native window is absent. Internal On* methods wrap native pointers in managed objects and
 * raise the matching public events. WM_TOUCH messages are copied into a buffer and handed to the
 * globe window.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZalveTia.Data;
using static NativeCore;


namespace ZalveTia.Globe
{
	[System.ComponentModel.LicenseProvider(typeof(BELMEVANDotNetLicenseProvider))]
	public unsafe partial class BELMEVANGlobeControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Win32 touch message id. WndProc intercepts this message and routes it to OnTouch instead
		/// of the base handler.
		/// </summary>
		private const uint WM_TOUCH = 0x0240;
		/// <summary>
		/// Released and cleared in ReleaseResources on dispose when it is not null.
		/// </summary>
		private License license = null;
		/// <summary>
		/// When true, OnGotFocus marks the native window for active rendering. The constructor
		/// starts it at true, and IsOnlyActiveRender reads and writes it.
		/// </summary>
		private bool m_bOnlyActiveRender;
		/// <summary>
		/// Created in OnHandleCreated on this control's window handle and null before that. Every
		/// native call that needs a globe or its window checks this field first. Derived classes in
		/// the same assembly can reach it.
		/// </summary>
		private protected BELMEVANGlobe m_globe = null;
		private Timer updateDynamicRenderersStatusTimer;
		/// <summary>
		/// Native handle fields start null and are set to null again in the constructor.
		/// </summary>
		private HIMC__* m_hImc = null;
		private HKL__* m_hCurkbdLayout = null;
		private ulong m_imeStatus = 0;
		private ulong m_imeSentence = 0;
		/// <summary>
		/// Container created in InitializeComponent. renderTimer is built with it, so disposing the
		/// container in ReleaseResources also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// bSuccess stays false if anything in the try block throws. The finally block then
		/// disposes the base control, and the exception still reaches the caller. The cursor tables
		/// get 32 slots, which covers every EnumCursorAction value (the largest is 22). Each slot
		/// starts with an empty path and a (0, 0) offset.
		/// </summary>
		public BELMEVANGlobeControl()
		{
			bool bSuccess = false;
			try
			{
				InitializeComponent();
				m_globe = null;
				m_hImc = null;
				m_hCurkbdLayout = null;
				m_pntOldMousePos.X = -1;
				m_pntOldMousePos.Y = -1;
				m_bOnlyActiveRender = true;
				m_ArrayCursorSource = new String[32];
				m_ArrayCursorXOffset = new int[32];
				m_ArrayCursorYOffset = new int[32];
				int i = 0;
				// The count is the constant 32, so the do-while body runs exactly 32 times, for i
				// from 0 to 31.
				do
				{
					m_ArrayCursorSource[i] = "";
					m_ArrayCursorYOffset[i] = 0;
					m_ArrayCursorXOffset[i] = 0;
					++i;
				} while (i < 32);
				bSuccess = true;
			}
			finally
			{
				// base.Dispose(true) is called directly rather than this.Dispose, so
				// ReleaseResources does not run for a failed construction.
				if (bSuccess == false) base.Dispose(true);
			}
		}

		/// <summary>
		/// Reads and writes a per-window native flag, so it needs the globe's native window.
		/// Without one, the getter returns false and the setter drops the value without storing it
		/// for later.
		/// </summary>
		public bool IsRotateDirAccordWithNavi
		{
			get
			{
				if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
				{
					// The native call returns a number, and Convert.ToBoolean maps zero to false
					// and anything else to true. GC.KeepAlive(this) keeps the control reachable
					// until the native call has returned, here and in the other members that call
					// native code.
					bool blResult = Convert.ToBoolean(NativeMethods.GSGlobeControl_IsRotateDirAccordWithNavi(m_globe.GetGSGlobeWindow()));
					GC.KeepAlive(this);
					return blResult;
				}
				GC.KeepAlive(this);
				return false;
			}
			set
			{
				if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
				{
					// Convert.ToByte turns true into 1 and false into 0 for the native side.
					NativeMethods.GSGlobeControl_SetRotateDirAccordWithNavi(m_globe.GetGSGlobeWindow(), Convert.ToByte(value));
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Unlike most members, this calls the native side without a globe or window argument, so
		/// it works before the handle exists and is not tied to this control instance. The casts
		/// between EnumEllipsoidType and the native ellipsoid enum pass the number through
		/// unchanged, so the two enums must keep matching values.
		/// </summary>
		public EnumEllipsoidType EllipsoidType
		{
			get
			{
				EnumEllipsoidType ellipType = (EnumEllipsoidType)NativeMethods.GSGlobeControl_GetEllipsoidType();
				GC.KeepAlive(this);
				return ellipType;
			}

			set
			{
				NativeMethods.GSGlobeControl_SetEllipsoidType((NativeCore.GSMath.GSEEllipsoidType)value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Read-only. Returns false until the globe has a native window.
		/// </summary>
		public bool IsFeatureMouseRClickEnable
		{
			get
			{
				if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
				{
					bool blResult = Convert.ToBoolean(NativeMethods.GSGlobeControl_IsFeatureMouseRClickEnable(m_globe.GetGSGlobeWindow()));
					GC.KeepAlive(this);
					return blResult;
				}
				GC.KeepAlive(this);
				return false;
			}
		}
		/// <summary>
		/// Only flags the native globe for a redraw and draws nothing itself; frames are rendered
		/// from renderTimer_Tick. Does nothing before the globe exists.
		/// </summary>
		public void SetNeedRefresh()
		{
			if (m_globe != null)
				NativeMethods.GSGlobeControl_SetNeedRefresh(m_globe.GetGSGlobe());
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Overrides Control.Refresh without calling the base, so no WinForms invalidate or
		/// synchronous repaint happens. It behaves the same as SetNeedRefresh.
		/// </summary>
		public override void Refresh()
		{
			if (m_globe != null)
				NativeMethods.GSGlobeControl_SetNeedRefresh(m_globe.GetGSGlobe());
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The enum value is cast straight to the native navigation type, so EnumWindowNaviType's
		/// values 0 to 3 must match it. Without a native window the setting is dropped.
		/// </summary>
		public void SetNaviInertia(EnumWindowNaviType type, bool bVal)
		{
			if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
			{
				NativeMethods.GSGlobeControl_SetNaviInertia(m_globe.GetGSGlobeWindow(), (GS3DWindow.WindowNaviType)type, Convert.ToByte(bVal));
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Returns false both when inertia is off and when there is no native window, so callers
		/// cannot tell the two cases apart.
		/// </summary>
		public bool HasNaviInertia(EnumWindowNaviType type)
		{
			if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
			{
				bool blResult = Convert.ToBoolean(NativeMethods.GSGlobeControl_HasNaviInertia(m_globe.GetGSGlobeWindow(), (GS3DWindow.WindowNaviType)type));
				GC.KeepAlive(this);
				return blResult;
			}
			GC.KeepAlive(this);
			return false;
		}
		/// <summary>
		/// Both values are passed on unchanged, without checks. Like EllipsoidType, this needs no
		/// globe instance.
		/// </summary>
		public void SetEllipsoidParam(double dEllipsoidA, double dEllipsoidF)
		{
			NativeMethods.GSGlobeControl_SetEllipsoidParam(dEllipsoidA, dEllipsoidF);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Static, so it reaches the native layer without any control instance.
		/// </summary>
		public static void SetGridRenderTileRange(int nRenderWidth, int nRenderLevel, int nMaxRenderLevel)
		{
			NativeMethods.GSGlobeControl_SetTileRenderRange(nRenderWidth, nRenderLevel, nMaxRenderLevel);
		}
		/// <summary>
		/// The numeric values are used directly as indices into the 32-slot cursor arrays, so every
		/// value must stay below 32. Values 17 to 21 have no name, and CUSTOM sits at 22.
		/// </summary>
		public enum EnumCursorAction
		{
			BELMEVAN_GMOUSE_CURSOR_NONE = 0,
			BELMEVAN_GMOUSE_CURSOR_NORMAL = 1,
			BELMEVAN_GMOUSE_CURSOR_DRAG = 2,
			BELMEVAN_GMOUSE_CURSOR_DRAG_DOWN = 3,
			BELMEVAN_GMOUSE_CURSOR_DRAG_ROLL = 4,
			BELMEVAN_GMOUSE_CURSOR_POINTTO = 5,
			BELMEVAN_GMOUSE_CURSOR_MEASURE_DIST = 6,
			BELMEVAN_GMOUSE_CURSOR_MEASURE_AREA = 7,
			BELMEVAN_GMOUSE_CURSOR_MEASURE_HEIGHT = 8,
			BELMEVAN_GMOUSE_CURSOR_DRAWLINE = 9,
			BELMEVAN_GMOUSE_CURSOR_DRAWPOLYGONE = 10,
			BELMEVAN_GMOUSE_CURSOR_SELECT_OBJECT = 11,
			BELMEVAN_GMOUSE_CURSOR_MOVE_OBJECT = 12,
			BELMEVAN_GMOUSE_CURSOR_ROTATE_OBJECT = 13,
			BELMEVAN_GMOUSE_CURSOR_ELEVATE_OBJECT = 14,
			BELMEVAN_GMOUSE_CURSOR_SCALE_OBJECT = 15,
			BELMEVAN_GMOUSE_CURSOR_NORMAL_HIT = 16,
			BELMEVAN_GMOUSE_CURSOR_CUSTOM = 22
		}
		/// <summary>
		/// Only records the image path and hotspot offsets in the slot for this action. The image
		/// is not opened here, so a bad path goes unreported at this point. A value outside 0 to
		/// 31, reachable by casting an int to the enum, throws IndexOutOfRangeException on the
		/// first array write and leaves all three arrays unchanged.
		/// </summary>
		public void SetActionCursor(EnumCursorAction iActionType, int iHotX, int iHotY, string strCursorPath)
		{
			m_ArrayCursorSource[(int)iActionType] = strCursorPath;
			m_ArrayCursorXOffset[(int)iActionType] = iHotX;
			m_ArrayCursorYOffset[(int)iActionType] = iHotY;
		}
		public enum EnumWindowNaviType
		{
			Zoom = 0,
			Pan = 1,
			Rotate = 2,
			Tilt = 3
		}
		/// <summary>
		/// Asks the native layer for its user-data folder and passes that result straight into the
		/// setup call. No globe or control instance is needed.
		/// </summary>
		public static void SetUpWebViewControlEnvironment()
		{
			NativeMethods.GSGlobeControl_SetUpWebView2ControlEnvironment(NativeMethods.GSGlobeControl_GetWebView2FixedVersionUserDataFolder());
		}
		public static void ShutDownWebViewControlEnvironment()
		{
		}
		/// <summary>
		/// Each On* method below turns a native callback into a managed event. It wraps any native
		/// pointer in a managed object, builds the event arguments and raises the event
		/// synchronously on the calling thread. Here a null layer returns early, so
		/// AfterLayerAddEvent is not raised at all.
		/// </summary>
		internal void OnAfterLayerAdd(NativeCore.GSLayer* pLayer)
		{
			if (pLayer == null)
				return;
			AfterLayerAddEventArgs e = new AfterLayerAddEventArgs(BELMEVANLayer.CreateManagedInstance(pLayer));
			raise_AfterLayerAddEvent(this, e);
		}
		/// <summary>
		/// A null layer suppresses the event. Both indices are forwarded as given, with no range
		/// check.
		/// </summary>
		internal void OnAfterLayerMove(NativeCore.GSLayer* pLayer, int nOldIndex, int nNewIndex)
		{
			if (pLayer == null)
				return;
			AfterLayerMoveEventArgs e = new AfterLayerMoveEventArgs(BELMEVANLayer.CreateManagedInstance(pLayer), nOldIndex, nNewIndex);
			raise_AfterLayerMoveEvent(this, e);
		}
		/// <summary>
		/// Carries no data, so handlers learn only that a removal finished. The layer's id is
		/// available earlier, from BeforeLayerRemoveEvent.
		/// </summary>
		internal void OnAfterLayerRemove()
		{
			AfterLayerRemoveEventArgs e = new AfterLayerRemoveEventArgs();
			raise_AfterLayerRemoveEvent(this, e);
		}
		internal void OnBeforeLayerRemove(int id)
		{
			BeforeLayerRemoveEventArgs e = new BeforeLayerRemoveEventArgs(id);
			raise_BeforeLayerRemoveEvent(this, e);
		}
		/// <summary>
		/// Ratio and message are forwarded as they are, and the ratio is not clamped here.
		/// </summary>
		internal void OnOpenLayerProcess(double dRatio, string strMsg)
		{
			OpenLayerProcessEventArgs e = new OpenLayerProcessEventArgs(dRatio, strMsg);
			raise_OpenLayerProcessEvent(this, e);
		}
		/// <summary>
		/// Terrains are wrapped with a direct constructor call and the flag value 0, while layers
		/// go through a factory method. A null pointer suppresses the event.
		/// </summary>
		internal void OnAfterTerrainAdd(NativeCore.GSTerrain* pTerrain)
		{
			if (pTerrain == null)
				return;
			AfterTerrainAddEventArgs e = new AfterTerrainAddEventArgs(new BELMEVANTerrain(pTerrain, (byte)0));
			raise_AfterTerrainAddEvent(this, e);
		}
		internal void OnAfterTerrainMove(NativeCore.GSTerrain* pTerrain, int nOldIndex, int nNewIndex)
		{
			if (pTerrain == null)
				return;
			AfterTerrainMoveEventArgs e = new AfterTerrainMoveEventArgs(new BELMEVANTerrain(pTerrain, (byte)0), nOldIndex, nNewIndex);
			raise_AfterTerrainMoveEvent(this, e);
		}
		internal void OnAfterTerrainRemove()
		{
			AfterTerrainRemoveEventArgs e = new AfterTerrainRemoveEventArgs();
			raise_AfterTerrainRemoveEvent(this, e);
		}
		/// <summary>
		/// Passes an index, while OnBeforeLayerRemove passes an id.
		/// </summary>
		internal void OnBeforeTerrainRemove(int nIndex)
		{
			BeforeTerrainRemoveEventArgs e = new BeforeTerrainRemoveEventArgs(nIndex);
			raise_BeforeTerrainRemoveEvent(this, e);
		}
		/// <summary>
		/// Both fly values are forwarded unchanged to FlyOverEvent handlers, as in OnPauseFly.
		/// </summary>
		internal void OnFlyOver(int nFlyID, int nFlyType)
		{
			FlyOverEventArgs e = new FlyOverEventArgs(nFlyID, nFlyType);
			raise_FlyOverEvent(this, e);
		}
		internal void OnPauseFly(int nFlyID, int nFlyType)
		{
			PauseFlyEventArgs e = new PauseFlyEventArgs(nFlyID, nFlyType);
			raise_PauseFlyEvent(this, e);
		}
		internal void OnCameraBeginMove()
		{
			CameraBeginMoveEventArgs e = new CameraBeginMoveEventArgs();
			raise_CameraBeginMoveEvent(this, e);
		}
		internal void OnCameraBeginStop()
		{
			CameraBeginStopEventArgs e = new CameraBeginStopEventArgs();
			raise_CameraBeginStopEvent(this, e);
		}
		/// <summary>
		/// Handlers run synchronously, so the native caller waits until every
		/// BeforeSceneRenderEvent handler has returned. The same holds for OnAfterSceneRender.
		/// </summary>
		internal void OnBeforeSceneRender()
		{
			BeforeSceneRenderEventArgs e = new BeforeSceneRenderEventArgs();
			raise_BeforeSceneRenderEvent(this, e);
		}
		internal void OnAfterSceneRender()
		{
			AfterSceneRenderEventArgs e = new AfterSceneRenderEventArgs();
			raise_AfterSceneRenderEvent(this, e);
		}
		/// <summary>
		/// Both 64-bit ids are narrowed to 32 bits with plain casts. In an unchecked context these
		/// keep only the low 32 bits, so 4294967297 (2^32 + 1) becomes 1.
		/// </summary>
		internal void OnAfterKeyDownDeleteFeature(NativeCore.GSLayer* pLayer, System.Int64 nID, System.Int64 nCustomID)
		{
			System.Int32 id = (System.Int32)nID;
			System.Int32 customID = (System.Int32)nCustomID;
			AfterKeyDownDeleteFeatureEventArgs e = new AfterKeyDownDeleteFeatureEventArgs(ZalveTia.Globe.BELMEVANLayer.CreateManagedInstance(pLayer), id, customID);
			raise_AfterKeyDownDeleteFeatureEvent(this, e);
		}
		/// <summary>
		/// Uses the same narrowing of ids as OnAfterKeyDownDeleteFeature. After all handlers have
		/// run, it returns true unless the shared arguments report IsCancled as true. The caller
		/// receives this value.
		/// </summary>
		internal bool OnBeforeKeyDownDeleteFeature(NativeCore.GSLayer* pLayer, System.Int64 nID, System.Int64 nCustomID)
		{
			System.Int32 id = (System.Int32)nID;
			System.Int32 customID = (System.Int32)nCustomID;
			BeforeKeyDownDeleteFeatureEventArgs e = new BeforeKeyDownDeleteFeatureEventArgs(ZalveTia.Globe.BELMEVANLayer.CreateManagedInstance(pLayer), id, customID);
			raise_BeforeKeyDownDeleteFeatureEvent(this, e);
			bool blResult = e.IsCancled == false;
			GC.KeepAlive(this);
			return blResult;
		}
		/// <summary>
		/// Unlike the layer and terrain callbacks, this has no null check, so the event is raised
		/// for whatever pointer arrives. The wrapper gets false as its second argument, and
		/// OnTrackPolygonEnd does the same.
		/// </summary>
		internal void OnTrackPolylineEnd(NativeCore.GSGeoPolyline3D* pPolyline)
		{
			ZalveTia.Data.BELMEVANGeoPolyline3D polyline = new ZalveTia.Data.BELMEVANGeoPolyline3D(pPolyline, false);
			TrackPolylineEndEventArgs e = new TrackPolylineEndEventArgs(polyline);
			raise_TrackPolylineEndEvent(this, e);
		}
		internal void OnTrackPolygonEnd(NativeCore.GSGeoPolygon3D* pPolygon)
		{
			ZalveTia.Data.BELMEVANGeoPolygon3D polygon = new ZalveTia.Data.BELMEVANGeoPolygon3D(pPolygon, false);
			TrackPolygonEndEventArgs e = new TrackPolygonEndEventArgs(polygon);
			raise_TrackPolygonEndEvent(this, e);
		}
		/// <summary>
		/// The status bar item is wrapped with flag 1, where terrains, features and animation pages
		/// use 0.
		/// </summary>
		internal void OnClickStatusBarItem(NativeCore.GSStatusBarItem* pItem)
		{
			BELMEVANStatusBarItem item = new BELMEVANStatusBarItem(pItem, (byte)1);
			StatusBarItemClickEventArgs e = new StatusBarItemClickEventArgs(item);
			raise_StatusBarItemClickEvent(this, e);
		}
		/// <summary>
		/// The seven HUD callbacks share one shape. Each wraps the HUD control through its factory
		/// and then raises the matching event, with no pointer check first.
		/// </summary>
		internal void OnHudControlMouseDown(NativeCore.GSHudControl* pHudControl)
		{
			HudControlMouseDownEventArgs e = new HudControlMouseDownEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlMouseDownEvent(this, e);
		}
		internal void OnHudControlMouseUp(NativeCore.GSHudControl* pHudControl)
		{
			HudControlMouseUpEventArgs e = new HudControlMouseUpEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlMouseUpEvent(this, e);
		}
		internal void OnHudControlMouseDbClick(NativeCore.GSHudControl* pHudControl)
		{
			HudControlMouseDbClickEventArgs e = new HudControlMouseDbClickEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlMouseDbClickEvent(this, e);
		}
		internal void OnHudControlMouseMove(NativeCore.GSHudControl* pHudControl)
		{
			HudControlMouseMoveEventArgs e = new HudControlMouseMoveEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlMouseMoveEvent(this, e);
		}
		internal void OnHudControlMouseOut(NativeCore.GSHudControl* pHudControl)
		{
			HudControlMouseOutEventArgs e = new HudControlMouseOutEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlMouseOutEvent(this, e);
		}
		internal void OnHudControlMouseInto(NativeCore.GSHudControl* pHudControl)
		{
			HudControlMouseIntoEventArgs e = new HudControlMouseIntoEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlMouseIntoEvent(this, e);
		}
		internal void OnHudControlClose(NativeCore.GSHudControl* pHudControl)
		{
			HudControlCloseEventArgs e = new HudControlCloseEventArgs(BELMEVANHudControl.CreateManagedInstance(pHudControl));
			raise_HudControlCloseEvent(this, e);
		}
		internal void OnAfterNetLayerAdd(NativeCore.GSLayer* pLayer)
		{
			if (pLayer == null)
				return;
			AfterNetLayerAddEventArgs e = new AfterNetLayerAddEventArgs(BELMEVANLayer.CreateManagedInstance(pLayer));
			raise_AfterNetLayerAddEvent(this, e);
		}
		internal void OnAfterNetTerrainAdd(NativeCore.GSTerrain* pTerrain)
		{
			if (pTerrain == null)
				return;
			AfterNetTerrainAddEventArgs e = new AfterNetTerrainAddEventArgs(new BELMEVANTerrain(pTerrain, (byte)0));
			raise_AfterNetTerrainAddEvent(this, e);
		}
		internal void OnAfterNetSceneAdd()
		{
			AfterNetSceneAddEventArgs e = new AfterNetSceneAddEventArgs();
			raise_AfterNetSceneAddEvent(this, e);
		}
		/// <summary>
		/// A null layer still raises the event, with a null layer in the arguments, so handlers
		/// must check for it. The native action value is cast to EnumAction3D by number.
		/// </summary>
		internal void OnEndEdit3DTile(NativeCore.GS3DTilesLayer* layer, NativeCore.GSEAction action)
		{
			BELMEVAN3DTilesLayer obLayer = null;
			if (layer != null)
			{
				obLayer = new BELMEVAN3DTilesLayer(layer, false);
			}
			EndEdit3DTileEventArgs e = new EndEdit3DTileEventArgs(obLayer, (EnumAction3D)action);
			raise_EndEdit3DTileEvent(this, e);
		}
		/// <summary>
		/// nodePoint arrives already as a managed point and is passed straight through. Only the
		/// geometry pointer is wrapped, and a null pointer becomes a null geometry.
		/// </summary>
		internal void OnDrawAddNode(NativeCore.GSGeometry* pGeometry, int nodeIndex, ZalveTia.Data.BELMEVANPoint3d nodePoint, NativeCore.GSEAction action)
		{
			ZalveTia.Data.BELMEVANGeometry obGeometry = null;
			if (pGeometry != null)
			{
				obGeometry = ZalveTia.Data.BELMEVANGeometry.CreateManagedInstance(pGeometry);
			}
			DrawAddNodeEventArgs e = new DrawAddNodeEventArgs(obGeometry, nodeIndex, nodePoint, (EnumAction3D)action);
			raise_DrawAddNodeEvent(this, e);
		}
		/// <summary>
		/// Same pattern as OnDrawAddNode, with a snap status in place of the node index.
		/// </summary>
		internal void OnEditSnap(NativeCore.GSGeometry* pGeometry, ZalveTia.Data.EnumSnapStatus snapStatus, ZalveTia.Data.BELMEVANPoint3d nodePoint, NativeCore.GSEAction action)
		{
			ZalveTia.Data.BELMEVANGeometry obGeometry = null;
			if (pGeometry != null)
			{
				obGeometry = ZalveTia.Data.BELMEVANGeometry.CreateManagedInstance(pGeometry);
			}
			EditSnapEventArgs e = new EditSnapEventArgs(obGeometry, snapStatus, nodePoint, (EnumAction3D)action);
			raise_EditSnapEvent(this, e);
		}
		/// <summary>
		/// A null feature pointer still raises DrawEndEvent, with a null feature.
		/// </summary>
		internal void OnDrawEnd(NativeCore.GSFeature* pFeature)
		{
			ZalveTia.Data.BELMEVANFeature obFeature = null;
			if (pFeature != null)
			{
				obFeature = new ZalveTia.Data.BELMEVANFeature(pFeature, (byte)0);
			}
			DrawEndEventArgs e = new DrawEndEventArgs(obFeature);
			raise_DrawEndEvent(this, e);
		}
		/// <summary>
		/// The animation page is wrapped without a null check, and playPercent is forwarded
		/// unscaled.
		/// </summary>
		internal void OnAnimationPlay(NativeCore.GSAnimationPage* pAnimPage, double playPercent)
		{
			BELMEVANAnimationPage oAnim = new BELMEVANAnimationPage(pAnimPage, (byte)0);
			AnimationPlayEventArgs e = new AnimationPlayEventArgs(oAnim, playPercent);
			raise_AnimationPlayEvent(this, e);
		}
		/// <summary>
		/// Works in both directions. The native message string is converted to a managed string and
		/// the handlers run. The Escape value left on the event arguments is then written back
		/// through bEscape, so a handler can send an answer to the native caller. The write goes
		/// through a bool pointer and stores one byte: 1 for true, 0 for false.
		/// </summary>
		internal void OnGenVideoProgress(double dProgressRadio, NativeCore.GSString* strMsg, byte* bEscape)
		{
			String strInfo = ZalveTia.Data.BELMEVANConverter.ToString(strMsg);
			GenVideoProgressEventArgs e = new GenVideoProgressEventArgs(dProgressRadio, strInfo);
			raise_GenVideoProgressEvent(this, e);
			*(bool*)bEscape = e.Escape;
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Receives an already managed string, so no conversion is needed.
		/// </summary>
		internal void OnImageTimePicked(String timeStr)
		{
			ImageTimePickEventArgs e = new ImageTimePickEventArgs(timeStr);
			raise_ImageTimePickEvent(this, e);
		}

		/// <summary>
		/// Every public event below uses this explicit pattern. Add and remove are marked
		/// MethodImplOptions.Synchronized, so they lock on this control and concurrent
		/// subscriptions cannot overwrite each other's Delegate.Combine or Delegate.Remove result.
		/// Removing a handler that was never added leaves the list unchanged.
		/// </summary>
		public event FeatureSelectedEventHandler FeatureSelectedEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.featureSelectedHandler = (FeatureSelectedEventHandler)System.Delegate.Combine(this.featureSelectedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.featureSelectedHandler = (FeatureSelectedEventHandler)System.Delegate.Remove(this.featureSelectedHandler, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The handler field is copied to a local first, so a remove on another thread between the
		/// null check and the call cannot cause a NullReferenceException. A handler removed during
		/// a raise may still be called once. Handlers run in subscription order on the calling
		/// thread, and an exception from one skips the rest and propagates to the On* caller.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FeatureSelectedEvent(System.Object value0, FeatureSelectedEventArgs value1)
		{
			FeatureSelectedEventHandler handler = featureSelectedHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		/// <summary>
		/// Backing delegate for FeatureSelectedEvent. It is null while no handlers are attached, as
		/// are all the handler fields below.
		/// </summary>
		private FeatureSelectedEventHandler featureSelectedHandler;
		public event FeatureMouseClickEventHandler FeatureMouseClickEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.featureMouseClickHandler = (FeatureMouseClickEventHandler)System.Delegate.Combine(this.featureMouseClickHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.featureMouseClickHandler = (FeatureMouseClickEventHandler)System.Delegate.Remove(this.featureMouseClickHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FeatureMouseClickEvent(System.Object value0, FeatureMouseClickEventArgs value1)
		{
			FeatureMouseClickEventHandler handler = featureMouseClickHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private FeatureMouseClickEventHandler featureMouseClickHandler;
		public event FeatureMouseOverEventHandler FeatureMouseOverEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.featureMouseOverHandler = (FeatureMouseOverEventHandler)System.Delegate.Combine(this.featureMouseOverHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.featureMouseOverHandler = (FeatureMouseOverEventHandler)System.Delegate.Remove(this.featureMouseOverHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FeatureMouseOverEvent(System.Object value0, FeatureMouseOverEventArgs value1)
		{
			FeatureMouseOverEventHandler handler = featureMouseOverHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private FeatureMouseOverEventHandler featureMouseOverHandler;
		public event FeatureMouseIntoEventHandler FeatureMouseIntoEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.featureMouseIntoHandler = (FeatureMouseIntoEventHandler)System.Delegate.Combine(this.featureMouseIntoHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.featureMouseIntoHandler = (FeatureMouseIntoEventHandler)System.Delegate.Remove(this.featureMouseIntoHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FeatureMouseIntoEvent(System.Object value0, FeatureMouseIntoEventArgs value1)
		{
			FeatureMouseIntoEventHandler handler = featureMouseIntoHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private FeatureMouseIntoEventHandler featureMouseIntoHandler;
		public event FeatureMouseOutEventHandler FeatureMouseOutEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.featureMouseOutHandler = (FeatureMouseOutEventHandler)System.Delegate.Combine(this.featureMouseOutHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.featureMouseOutHandler = (FeatureMouseOutEventHandler)System.Delegate.Remove(this.featureMouseOutHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FeatureMouseOutEvent(System.Object value0, FeatureMouseOutEventArgs value1)
		{
			FeatureMouseOutEventHandler handler = featureMouseOutHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private FeatureMouseOutEventHandler featureMouseOutHandler;
		public event FeatureMouseHoverEventHandler FeatureMouseHoverEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.featureMouseHoverHandler = (FeatureMouseHoverEventHandler)System.Delegate.Combine(this.featureMouseHoverHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.featureMouseHoverHandler = (FeatureMouseHoverEventHandler)System.Delegate.Remove(this.featureMouseHoverHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FeatureMouseHoverEvent(System.Object value0, FeatureMouseHoverEventArgs value1)
		{
			FeatureMouseHoverEventHandler handler = featureMouseHoverHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private FeatureMouseHoverEventHandler featureMouseHoverHandler;
		/// <summary>
		/// Raised by OnAfterLayerAdd only for non-null layers.
		/// </summary>
		public event AfterLayerAddEventHandler AfterLayerAddEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterLayerAddHandler = (AfterLayerAddEventHandler)System.Delegate.Combine(this.afterLayerAddHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterLayerAddHandler = (AfterLayerAddEventHandler)System.Delegate.Remove(this.afterLayerAddHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterLayerAddEvent(System.Object value0, AfterLayerAddEventArgs value1)
		{
			AfterLayerAddEventHandler handler = afterLayerAddHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterLayerAddEventHandler afterLayerAddHandler;
		public event AfterLayerMoveEventHandler AfterLayerMoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterLayerMoveHandler = (AfterLayerMoveEventHandler)System.Delegate.Combine(this.afterLayerMoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterLayerMoveHandler = (AfterLayerMoveEventHandler)System.Delegate.Remove(this.afterLayerMoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterLayerMoveEvent(System.Object value0, AfterLayerMoveEventArgs value1)
		{
			AfterLayerMoveEventHandler handler = afterLayerMoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterLayerMoveEventHandler afterLayerMoveHandler;
		public event AfterLayerRemoveEventHandler AfterLayerRemoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterLayerRemoveHandler = (AfterLayerRemoveEventHandler)System.Delegate.Combine(this.afterLayerRemoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterLayerRemoveHandler = (AfterLayerRemoveEventHandler)System.Delegate.Remove(this.afterLayerRemoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterLayerRemoveEvent(System.Object value0, AfterLayerRemoveEventArgs value1)
		{
			AfterLayerRemoveEventHandler handler = afterLayerRemoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterLayerRemoveEventHandler afterLayerRemoveHandler;
		/// <summary>
		/// Raised with an id before the removal, while AfterLayerRemoveEvent carries no data.
		/// </summary>
		public event BeforeLayerRemoveEventHandler BeforeLayerRemoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.beforeLayerRemoveHandler = (BeforeLayerRemoveEventHandler)System.Delegate.Combine(this.beforeLayerRemoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.beforeLayerRemoveHandler = (BeforeLayerRemoveEventHandler)System.Delegate.Remove(this.beforeLayerRemoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_BeforeLayerRemoveEvent(System.Object value0, BeforeLayerRemoveEventArgs value1)
		{
			BeforeLayerRemoveEventHandler handler = beforeLayerRemoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private BeforeLayerRemoveEventHandler beforeLayerRemoveHandler;
		public event OpenLayerProcessEventHandler OpenLayerProcessEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.openLayerProcessHandler = (OpenLayerProcessEventHandler)System.Delegate.Combine(this.openLayerProcessHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.openLayerProcessHandler = (OpenLayerProcessEventHandler)System.Delegate.Remove(this.openLayerProcessHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OpenLayerProcessEvent(System.Object value0, OpenLayerProcessEventArgs value1)
		{
			OpenLayerProcessEventHandler handler = openLayerProcessHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private OpenLayerProcessEventHandler openLayerProcessHandler;
		public event AfterTerrainAddEventHandler AfterTerrainAddEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterTerrainAddHandler = (AfterTerrainAddEventHandler)System.Delegate.Combine(this.afterTerrainAddHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterTerrainAddHandler = (AfterTerrainAddEventHandler)System.Delegate.Remove(this.afterTerrainAddHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterTerrainAddEvent(System.Object value0, AfterTerrainAddEventArgs value1)
		{
			AfterTerrainAddEventHandler handler = afterTerrainAddHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterTerrainAddEventHandler afterTerrainAddHandler;
		public event AfterTerrainMoveEventHandler AfterTerrainMoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterTerrainMoveHandler = (AfterTerrainMoveEventHandler)System.Delegate.Combine(this.afterTerrainMoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterTerrainMoveHandler = (AfterTerrainMoveEventHandler)System.Delegate.Remove(this.afterTerrainMoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterTerrainMoveEvent(System.Object value0, AfterTerrainMoveEventArgs value1)
		{
			AfterTerrainMoveEventHandler handler = afterTerrainMoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterTerrainMoveEventHandler afterTerrainMoveHandler;
		public event AfterTerrainRemoveEventHandler AfterTerrainRemoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterTerrainRemoveHandler = (AfterTerrainRemoveEventHandler)System.Delegate.Combine(this.afterTerrainRemoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterTerrainRemoveHandler = (AfterTerrainRemoveEventHandler)System.Delegate.Remove(this.afterTerrainRemoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterTerrainRemoveEvent(System.Object value0, AfterTerrainRemoveEventArgs value1)
		{
			AfterTerrainRemoveEventHandler handler = afterTerrainRemoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterTerrainRemoveEventHandler afterTerrainRemoveHandler;
		public event BeforeTerrainRemoveEventHandler BeforeTerrainRemoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.beforeTerrainRemoveHandler = (BeforeTerrainRemoveEventHandler)System.Delegate.Combine(this.beforeTerrainRemoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.beforeTerrainRemoveHandler = (BeforeTerrainRemoveEventHandler)System.Delegate.Remove(this.beforeTerrainRemoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_BeforeTerrainRemoveEvent(System.Object value0, BeforeTerrainRemoveEventArgs value1)
		{
			BeforeTerrainRemoveEventHandler handler = beforeTerrainRemoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private BeforeTerrainRemoveEventHandler beforeTerrainRemoveHandler;
		public event FlyOverEventHandler FlyOverEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.flyOverHandler = (FlyOverEventHandler)System.Delegate.Combine(this.flyOverHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.flyOverHandler = (FlyOverEventHandler)System.Delegate.Remove(this.flyOverHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_FlyOverEvent(System.Object value0, FlyOverEventArgs value1)
		{
			FlyOverEventHandler handler = flyOverHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private FlyOverEventHandler flyOverHandler;
		public event PauseFlyEventHandler PauseFlyEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.pauseFlyHandler = (PauseFlyEventHandler)System.Delegate.Combine(this.pauseFlyHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.pauseFlyHandler = (PauseFlyEventHandler)System.Delegate.Remove(this.pauseFlyHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_PauseFlyEvent(System.Object value0, PauseFlyEventArgs value1)
		{
			PauseFlyEventHandler handler = pauseFlyHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private PauseFlyEventHandler pauseFlyHandler;
		public event CameraBeginMoveEventHandler CameraBeginMoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cameraBeginMoveHandler = (CameraBeginMoveEventHandler)System.Delegate.Combine(this.cameraBeginMoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cameraBeginMoveHandler = (CameraBeginMoveEventHandler)System.Delegate.Remove(this.cameraBeginMoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_CameraBeginMoveEvent(System.Object value0, CameraBeginMoveEventArgs value1)
		{
			CameraBeginMoveEventHandler handler = cameraBeginMoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private CameraBeginMoveEventHandler cameraBeginMoveHandler;
		public event CameraBeginStopEventHandler CameraBeginStopEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.cameraBeginStopHandler = (CameraBeginStopEventHandler)System.Delegate.Combine(this.cameraBeginStopHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.cameraBeginStopHandler = (CameraBeginStopEventHandler)System.Delegate.Remove(this.cameraBeginStopHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_CameraBeginStopEvent(System.Object value0, CameraBeginStopEventArgs value1)
		{
			CameraBeginStopEventHandler handler = cameraBeginStopHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private CameraBeginStopEventHandler cameraBeginStopHandler;
		/// <summary>
		/// Raised through OnBeforeSceneRender with empty arguments and paired with
		/// AfterSceneRenderEvent below.
		/// </summary>
		public event BeforeSceneRenderEventHandler BeforeSceneRenderEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.beforeSceneRenderHandler = (BeforeSceneRenderEventHandler)System.Delegate.Combine(this.beforeSceneRenderHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.beforeSceneRenderHandler = (BeforeSceneRenderEventHandler)System.Delegate.Remove(this.beforeSceneRenderHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_BeforeSceneRenderEvent(System.Object value0, BeforeSceneRenderEventArgs value1)
		{
			BeforeSceneRenderEventHandler handler = beforeSceneRenderHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private BeforeSceneRenderEventHandler beforeSceneRenderHandler;
		public event AfterSceneRenderEventHandler AfterSceneRenderEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterSceneRenderHandler = (AfterSceneRenderEventHandler)System.Delegate.Combine(this.afterSceneRenderHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterSceneRenderHandler = (AfterSceneRenderEventHandler)System.Delegate.Remove(this.afterSceneRenderHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterSceneRenderEvent(System.Object value0, AfterSceneRenderEventArgs value1)
		{
			AfterSceneRenderEventHandler handler = afterSceneRenderHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterSceneRenderEventHandler afterSceneRenderHandler;
		public event DrawAddFeatureEventHandler DrawAddFeatureEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.drawAddFeatureHandler = (DrawAddFeatureEventHandler)System.Delegate.Combine(this.drawAddFeatureHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.drawAddFeatureHandler = (DrawAddFeatureEventHandler)System.Delegate.Remove(this.drawAddFeatureHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_DrawAddFeatureEvent(System.Object value0, DrawAddFeatureEventArgs value1)
		{
			DrawAddFeatureEventHandler handler = drawAddFeatureHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private DrawAddFeatureEventHandler drawAddFeatureHandler;
		public event AfterKeyDownDeleteFeatureEventHandler AfterKeyDownDeleteFeatureEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterKeyDownDeleteFeatureHandler = (AfterKeyDownDeleteFeatureEventHandler)System.Delegate.Combine(this.afterKeyDownDeleteFeatureHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterKeyDownDeleteFeatureHandler = (AfterKeyDownDeleteFeatureEventHandler)System.Delegate.Remove(this.afterKeyDownDeleteFeatureHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterKeyDownDeleteFeatureEvent(System.Object value0, AfterKeyDownDeleteFeatureEventArgs value1)
		{
			AfterKeyDownDeleteFeatureEventHandler handler = afterKeyDownDeleteFeatureHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterKeyDownDeleteFeatureEventHandler afterKeyDownDeleteFeatureHandler;
		/// <summary>
		/// Handlers can veto a keyboard delete by setting IsCancled. OnBeforeKeyDownDeleteFeature
		/// reads the flag after all of them have run.
		/// </summary>
		public event BeforeKeyDownDeleteFeatureEventHandler BeforeKeyDownDeleteFeatureEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.beforeKeyDownDeleteFeatureHandler = (BeforeKeyDownDeleteFeatureEventHandler)System.Delegate.Combine(this.beforeKeyDownDeleteFeatureHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.beforeKeyDownDeleteFeatureHandler = (BeforeKeyDownDeleteFeatureEventHandler)System.Delegate.Remove(this.beforeKeyDownDeleteFeatureHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_BeforeKeyDownDeleteFeatureEvent(System.Object value0, BeforeKeyDownDeleteFeatureEventArgs value1)
		{
			BeforeKeyDownDeleteFeatureEventHandler handler = beforeKeyDownDeleteFeatureHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private BeforeKeyDownDeleteFeatureEventHandler beforeKeyDownDeleteFeatureHandler;
		public event TrackPolylineEndEventHandler TrackPolylineEndEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.trackPolylineEndHandler = (TrackPolylineEndEventHandler)System.Delegate.Combine(this.trackPolylineEndHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.trackPolylineEndHandler = (TrackPolylineEndEventHandler)System.Delegate.Remove(this.trackPolylineEndHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_TrackPolylineEndEvent(System.Object value0, TrackPolylineEndEventArgs value1)
		{
			TrackPolylineEndEventHandler handler = trackPolylineEndHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private TrackPolylineEndEventHandler trackPolylineEndHandler;
		public event TrackPolygonEndEventHandler TrackPolygonEndEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.trackPolygonEndHandler = (TrackPolygonEndEventHandler)System.Delegate.Combine(this.trackPolygonEndHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.trackPolygonEndHandler = (TrackPolygonEndEventHandler)System.Delegate.Remove(this.trackPolygonEndHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_TrackPolygonEndEvent(System.Object value0, TrackPolygonEndEventArgs value1)
		{
			TrackPolygonEndEventHandler handler = trackPolygonEndHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private TrackPolygonEndEventHandler trackPolygonEndHandler;
		public event TrackRectEndEventHandler TrackRectEndEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.trackRectEndHandler = (TrackRectEndEventHandler)System.Delegate.Combine(this.trackRectEndHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.trackRectEndHandler = (TrackRectEndEventHandler)System.Delegate.Remove(this.trackRectEndHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_TrackRectEndEvent(System.Object value0, TrackRectEndEventArgs value1)
		{
			TrackRectEndEventHandler handler = trackRectEndHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private TrackRectEndEventHandler trackRectEndHandler;
		public event StatusBarItemClickEventHandle StatusBarItemClickEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.statusBarItemClickHandler = (StatusBarItemClickEventHandle)System.Delegate.Combine(this.statusBarItemClickHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.statusBarItemClickHandler = (StatusBarItemClickEventHandle)System.Delegate.Remove(this.statusBarItemClickHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_StatusBarItemClickEvent(System.Object value0, StatusBarItemClickEventArgs value1)
		{
			StatusBarItemClickEventHandle handler = statusBarItemClickHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private StatusBarItemClickEventHandle statusBarItemClickHandler;
		public event HudControlMouseDownEventHandler HudControlMouseDownEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlMouseDownHandler = (HudControlMouseDownEventHandler)System.Delegate.Combine(this.hudControlMouseDownHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlMouseDownHandler = (HudControlMouseDownEventHandler)System.Delegate.Remove(this.hudControlMouseDownHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlMouseDownEvent(System.Object value0, HudControlMouseDownEventArgs value1)
		{
			HudControlMouseDownEventHandler handler = hudControlMouseDownHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlMouseDownEventHandler hudControlMouseDownHandler;
		public event HudControlMouseUpEventHandler HudControlMouseUpEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlMouseUpHandler = (HudControlMouseUpEventHandler)System.Delegate.Combine(this.hudControlMouseUpHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlMouseUpHandler = (HudControlMouseUpEventHandler)System.Delegate.Remove(this.hudControlMouseUpHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlMouseUpEvent(System.Object value0, HudControlMouseUpEventArgs value1)
		{
			HudControlMouseUpEventHandler handler = hudControlMouseUpHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlMouseUpEventHandler hudControlMouseUpHandler;
		public event HudControlMouseDbClickEventHandler HudControlMouseDbClickEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlMouseDbClickHandler = (HudControlMouseDbClickEventHandler)System.Delegate.Combine(this.hudControlMouseDbClickHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlMouseDbClickHandler = (HudControlMouseDbClickEventHandler)System.Delegate.Remove(this.hudControlMouseDbClickHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlMouseDbClickEvent(System.Object value0, HudControlMouseDbClickEventArgs value1)
		{
			HudControlMouseDbClickEventHandler handler = hudControlMouseDbClickHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlMouseDbClickEventHandler hudControlMouseDbClickHandler;
		public event HudControlMouseMoveEventHandler HudControlMouseMoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlMouseMoveHandler = (HudControlMouseMoveEventHandler)System.Delegate.Combine(this.hudControlMouseMoveHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlMouseMoveHandler = (HudControlMouseMoveEventHandler)System.Delegate.Remove(this.hudControlMouseMoveHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlMouseMoveEvent(System.Object value0, HudControlMouseMoveEventArgs value1)
		{
			HudControlMouseMoveEventHandler handler = hudControlMouseMoveHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlMouseMoveEventHandler hudControlMouseMoveHandler;
		public event HudControlMouseOutEventHandler HudControlMouseOutEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlMouseOutHandler = (HudControlMouseOutEventHandler)System.Delegate.Combine(this.hudControlMouseOutHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlMouseOutHandler = (HudControlMouseOutEventHandler)System.Delegate.Remove(this.hudControlMouseOutHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlMouseOutEvent(System.Object value0, HudControlMouseOutEventArgs value1)
		{
			HudControlMouseOutEventHandler handler = hudControlMouseOutHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlMouseOutEventHandler hudControlMouseOutHandler;
		public event HudControlMouseIntoEventHandler HudControlMouseIntoEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlMouseIntoHandler = (HudControlMouseIntoEventHandler)System.Delegate.Combine(this.hudControlMouseIntoHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlMouseIntoHandler = (HudControlMouseIntoEventHandler)System.Delegate.Remove(this.hudControlMouseIntoHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlMouseIntoEvent(System.Object value0, HudControlMouseIntoEventArgs value1)
		{
			HudControlMouseIntoEventHandler handler = hudControlMouseIntoHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlMouseIntoEventHandler hudControlMouseIntoHandler;
		public event HudControlCloseEventHandler HudControlCloseEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.hudControlCloseHandler = (HudControlCloseEventHandler)System.Delegate.Combine(this.hudControlCloseHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.hudControlCloseHandler = (HudControlCloseEventHandler)System.Delegate.Remove(this.hudControlCloseHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_HudControlCloseEvent(System.Object value0, HudControlCloseEventArgs value1)
		{
			HudControlCloseEventHandler handler = hudControlCloseHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private HudControlCloseEventHandler hudControlCloseHandler;
		public event AfterNetLayerAddEventHandler AfterNetLayerAddEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterNetLayerAddHandler = (AfterNetLayerAddEventHandler)System.Delegate.Combine(this.afterNetLayerAddHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterNetLayerAddHandler = (AfterNetLayerAddEventHandler)System.Delegate.Remove(this.afterNetLayerAddHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterNetLayerAddEvent(System.Object value0, AfterNetLayerAddEventArgs value1)
		{
			AfterNetLayerAddEventHandler handler = afterNetLayerAddHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterNetLayerAddEventHandler afterNetLayerAddHandler;
		public event AfterNetTerrainAddEventHandler AfterNetTerrainAddEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterNetTerrainAddHandler = (AfterNetTerrainAddEventHandler)System.Delegate.Combine(this.afterNetTerrainAddHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterNetTerrainAddHandler = (AfterNetTerrainAddEventHandler)System.Delegate.Remove(this.afterNetTerrainAddHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterNetTerrainAddEvent(System.Object value0, AfterNetTerrainAddEventArgs value1)
		{
			AfterNetTerrainAddEventHandler handler = afterNetTerrainAddHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterNetTerrainAddEventHandler afterNetTerrainAddHandler;
		public event AfterNetSceneAddEventHandler AfterNetSceneAddEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterNetSceneAddHandler = (AfterNetSceneAddEventHandler)System.Delegate.Combine(this.afterNetSceneAddHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterNetSceneAddHandler = (AfterNetSceneAddEventHandler)System.Delegate.Remove(this.afterNetSceneAddHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AfterNetSceneAddEvent(System.Object value0, AfterNetSceneAddEventArgs value1)
		{
			AfterNetSceneAddEventHandler handler = afterNetSceneAddHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AfterNetSceneAddEventHandler afterNetSceneAddHandler;
		public event ObjectEditEventHandler ObjectEditEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.objectEditHandler = (ObjectEditEventHandler)System.Delegate.Combine(this.objectEditHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.objectEditHandler = (ObjectEditEventHandler)System.Delegate.Remove(this.objectEditHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_ObjectEditEvent(System.Object value0, ObjectEditEventArgs value1)
		{
			ObjectEditEventHandler handler = objectEditHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private ObjectEditEventHandler objectEditHandler;
		public event EndEdit3DTileEventHandler EndEdit3DTileEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.endEdit3DTileHandler = (EndEdit3DTileEventHandler)System.Delegate.Combine(this.endEdit3DTileHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.endEdit3DTileHandler = (EndEdit3DTileEventHandler)System.Delegate.Remove(this.endEdit3DTileHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_EndEdit3DTileEvent(System.Object value0, EndEdit3DTileEventArgs value1)
		{
			EndEdit3DTileEventHandler handler = endEdit3DTileHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private EndEdit3DTileEventHandler endEdit3DTileHandler;
		public event DrawAddNodeEventHandler DrawAddNodeEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.drawAddNodeHandler = (DrawAddNodeEventHandler)System.Delegate.Combine(this.drawAddNodeHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.drawAddNodeHandler = (DrawAddNodeEventHandler)System.Delegate.Remove(this.drawAddNodeHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_DrawAddNodeEvent(System.Object value0, DrawAddNodeEventArgs value1)
		{
			DrawAddNodeEventHandler handler = drawAddNodeHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private DrawAddNodeEventHandler drawAddNodeHandler;
		public event EditSnapEventHandler EditSnapEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.editSnapHandler = (EditSnapEventHandler)System.Delegate.Combine(this.editSnapHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.editSnapHandler = (EditSnapEventHandler)System.Delegate.Remove(this.editSnapHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_EditSnapEvent(System.Object value0, EditSnapEventArgs value1)
		{
			EditSnapEventHandler handler = editSnapHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private EditSnapEventHandler editSnapHandler;
		public event DrawEndEventHandler DrawEndEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.drawEndHandler = (DrawEndEventHandler)System.Delegate.Combine(this.drawEndHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.drawEndHandler = (DrawEndEventHandler)System.Delegate.Remove(this.drawEndHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_DrawEndEvent(System.Object value0, DrawEndEventArgs value1)
		{
			DrawEndEventHandler handler = drawEndHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private DrawEndEventHandler drawEndHandler;
		public event AnimationPlayEventHandler AnimationPlayEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.animationPlayHandler = (AnimationPlayEventHandler)System.Delegate.Combine(this.animationPlayHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.animationPlayHandler = (AnimationPlayEventHandler)System.Delegate.Remove(this.animationPlayHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_AnimationPlayEvent(System.Object value0, AnimationPlayEventArgs value1)
		{
			AnimationPlayEventHandler handler = animationPlayHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private AnimationPlayEventHandler animationPlayHandler;
		/// <summary>
		/// The one event whose handlers send a value back to native code, through Escape, as
		/// described at OnGenVideoProgress.
		/// </summary>
		public event GenVideoProgressEventHandler GenVideoProgressEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.genVideoProgressHandler = (GenVideoProgressEventHandler)System.Delegate.Combine(this.genVideoProgressHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.genVideoProgressHandler = (GenVideoProgressEventHandler)System.Delegate.Remove(this.genVideoProgressHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_GenVideoProgressEvent(System.Object value0, GenVideoProgressEventArgs value1)
		{
			GenVideoProgressEventHandler handler = genVideoProgressHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private GenVideoProgressEventHandler genVideoProgressHandler;
		/// <summary>
		/// Like every event above, raised synchronously on whatever thread calls OnImageTimePicked.
		/// </summary>
		public event ImageTimePickEventHandler ImageTimePickEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.imageTimePickHandler = (ImageTimePickEventHandler)System.Delegate.Combine(this.imageTimePickHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.imageTimePickHandler = (ImageTimePickEventHandler)System.Delegate.Remove(this.imageTimePickHandler, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_ImageTimePickEvent(System.Object value0, ImageTimePickEventArgs value1)
		{
			ImageTimePickEventHandler handler = imageTimePickHandler;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		private ImageTimePickEventHandler imageTimePickHandler;

		/// <summary>
		/// Null until OnHandleCreated has built the globe, so callers must check it before use.
		/// </summary>
		public BELMEVANGlobe Globe
		{
			get
			{
				return m_globe;
			}
		}
		/// <summary>
		/// Read only in OnGotFocus, so a change affects only later focus events. Setting it to
		/// false does not clear a flag already sent to the native window.
		/// </summary>
		public bool IsOnlyActiveRender
		{
			get
			{
				return m_bOnlyActiveRender;
			}
			set
			{
				m_bOnlyActiveRender = value;
			}
		}
		/// <summary>
		/// Called from Dispose(true). Disposing components also disposes renderTimer, which stops
		/// further ticks. Each field is set to null after disposal, so a second call skips it.
		/// </summary>
		private void ReleaseResources()
		{
			if (components != null)
			{
				components.Dispose();
				components = null;
			}
			License obj0;
			obj0 = license;
			if (obj0 != null)
			{
				((System.IDisposable)obj0).Dispose();
				license = null;
			}
		}
		/// <summary>
		/// Reading Handle creates the window handle if it does not exist yet. The IntPtr is then
		/// reinterpreted as a native window pointer, with no copy, so the pointer is valid only
		/// while the handle lives.
		/// </summary>
		private NativeWindowHandle* GetWinHandle()
		{
			System.IntPtr winHandle = this.Handle;
			NativeWindowHandle* returnValue = (NativeWindowHandle*)winHandle.ToPointer();
			GC.KeepAlive(this);
			return returnValue;
		}

		/// <summary>
		/// Set to (-1, -1) in the constructor.
		/// </summary>
		private Point m_pntOldMousePos;
		/// <summary>
		/// Windows Forms timer created in InitializeComponent. Its ticks run on the UI thread and
		/// call renderTimer_Tick. It is enabled only when OnHandleCreated builds a globe.
		/// </summary>
		private Timer renderTimer;
		/// <summary>
		/// The native scene is torn down before the base handler runs. m_globe is kept rather than
		/// set to null, so OnHandleCreated's check on the native window decides whether a recreated
		/// handle gets a new globe. The timer keeps running, and the guard in renderTimer_Tick
		/// covers ticks after this point.
		/// </summary>
		protected override void OnHandleDestroyed(System.EventArgs e)
		{
			if (m_globe != null)
			{
				m_globe.DestroyScene();
			}
			base.OnHandleDestroyed(e);
		}
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}
		/// <summary>
		/// Left empty so WinForms does not fill the client area with BackColor before painting,
		/// which would paint over the frames drawn by the native renderer.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// base.OnGotFocus is not called, so the GotFocus event is not raised for this control.
		/// Active rendering is switched on only when m_bOnlyActiveRender is true and the globe
		/// window exists.
		/// </summary>
		protected override void OnGotFocus(System.EventArgs e)
		{
			if (m_bOnlyActiveRender == true)
			{
				if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
					NativeMethods.GSGlobeControl_SetIsActiveRender(m_globe.GetGSGlobeWindow(), (byte)1);
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The globe is created on the window handle, and the render timer then runs.
		/// </summary>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			// The base handler runs first. A new globe is built only when there is none or the
			// current one has no native window, so a globe that still has a window is not
			// replaced.
			base.OnHandleCreated(e);
			if (m_globe == null || m_globe.GetGSGlobeWindow() == null)
			{
				m_globe = new BELMEVANGlobe(this, GetWinHandle());
				// The timer starts disabled in InitializeComponent and is switched on only here,
				// after a globe exists, so no tick renders before the first globe.
				renderTimer.Enabled = true;
			}
		}
		/// <summary>
		/// Each tick renders a frame of the globe.
		/// </summary>
		private void renderTimer_Tick(object sender, System.EventArgs e)
		{
			// Skips the frame when the globe or its window is missing, which covers ticks after
			// OnHandleDestroyed. With the 10 ms interval set in InitializeComponent, this asks for
			// at most about 100 frames per second.
			if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
				NativeMethods.GSGlobeControl_RenderFrame(m_globe.GetGSGlobeWindow());
			GC.KeepAlive(this);
		}
		/// <summary>
		/// WM_TOUCH is answered here with OnTouch's result and never reaches base.WndProc. All
		/// other messages take the normal path.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_TOUCH)
			{
				m.Result = new System.IntPtr(OnTouch((UInt64)m.WParam.ToInt64(), m.LParam.ToInt64()));
				return;
			}
			base.WndProc(ref m);
		}
		/// <summary>
		/// Passes the touch points to the globe window.
		/// </summary>
		private void OnTouchInput(int nInputs, tagTOUCHINPUT* pInputs)
		{
			// pInputs points into the buffer that OnTouch allocates, so it is valid only for the
			// length of this call and must not be stored.
			if (m_globe != null && m_globe.GetGSGlobeWindow() != null)
				NativeMethods.GSGlobeControl_OnTouchInput(m_globe.GetGSGlobeWindow(), nInputs, pInputs);
			GC.KeepAlive(this);
		}
		#region Component Designer generated code
		/// <summary>
		/// renderTimer is added to components so the two are disposed together. It starts disabled
		/// and ticks every 10 ms once enabled. The 6 by 12 AutoScaleDimensions with font scaling
		/// are the baseline WinForms uses to rescale the control for other fonts or DPI.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			renderTimer = new Timer(components);
			this.SuspendLayout();
			renderTimer.Interval = 10;
			renderTimer.Tick += new EventHandler(renderTimer_Tick);
			renderTimer.Enabled = false;
            SizeF sizef = new SizeF(6F, 12F);
			this.AutoScaleDimensions = sizef;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BELMEVANGlobeControl";
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Dispose(true) releases managed resources and then always calls base.Dispose(true), even
		/// if ReleaseResources throws. The finalizer path, with disposing false, touches no managed
		/// objects and only calls the base.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		/// <summary>
		/// Three parallel tables indexed by EnumCursorAction value and written by SetActionCursor.
		/// They hold the image path, hotspot x and hotspot y for each action.
		/// </summary>
		private string[] m_ArrayCursorSource;
		private int[] m_ArrayCursorXOffset;
		private int[] m_ArrayCursorYOffset;
		/// <summary>
		/// Handles one WM_TOUCH message. The input count is the low 16 bits of wParam, so wParam
		/// 0x00010003 gives 3. For a count above zero it allocates count × sizeof(tagTOUCHINPUT)
		/// bytes of unmanaged memory and fills it through GetTouchInputInfo. The inputs are passed
		/// on only if that call returns nonzero, and the touch handle is closed whatever the
		/// outcome. The message then goes to DefWindowProcA, whose result becomes the message
		/// result.
		/// </summary>
		private unsafe long OnTouch(UInt64 wParam, long lParam)
		{
			System.UInt32 numInputs = (ushort)wParam; // LOWORD(wParam);
			// A zero count allocates nothing and goes straight to DefWindowProcA.
			if (numInputs > 0)
			{
				tagTOUCHINPUT* pInputs;
				// The byte count uses unsigned arithmetic. Even at the 16-bit maximum of 65535
				// inputs, it stays far inside the range of uint.
				pInputs = (tagTOUCHINPUT*)Marshal.AllocHGlobal(new System.IntPtr(numInputs * sizeof(tagTOUCHINPUT))).ToPointer();
				if (pInputs != null)
				{
					// sizeof(tagTOUCHINPUT) is passed as the per-record size the touch API
					// expects, so the managed struct layout must match the native one.
					if (NativeMethods.GetTouchInputInfo(lParam, numInputs, pInputs, sizeof(tagTOUCHINPUT)) != 0)
					{
						OnTouchInput((int)(numInputs), pInputs);
					}
					NativeMethods.CloseTouchInputHandle(lParam);
					// The buffer is freed only after OnTouchInput has returned, because that
					// method receives a raw pointer into this buffer.
					Marshal.FreeHGlobal(new System.IntPtr(pInputs));
				}
				else
				{
					NativeMethods.CloseTouchInputHandle(lParam);
				}
			}
			Int64 returnValue = NativeMethods.DefWindowProcA(GetWinHandle(), WM_TOUCH,
					  wParam, lParam);
			GC.KeepAlive(this);
			return returnValue;

		}
		/// <summary>
		/// Draws the bitmap on a transparent canvas twice its size, offset so the hotspot pixel
		/// lands at the canvas centre. For a 32 × 32 image with hotspot (5, 8), the canvas is 64 ×
		/// 64 and the image is drawn at (27, 24), putting (5, 8) at (32, 32). A hotspot beyond the
		/// image size pushes the image partly off the canvas. A negative coordinate skips the
		/// padding and uses the image as it is. The source bitmap is not disposed here.
		/// </summary>
		private void SetBitmapCursor(System.Drawing.Bitmap cursor, int nHotX, int nHotY)
		{
			if (nHotX >= 0 && nHotY >= 0)
			{
				Bitmap newBitmap = new Bitmap(cursor.Width * 2, cursor.Height * 2);
				Graphics graphics = Graphics.FromImage(newBitmap);
				System.Drawing.Color clearColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
				graphics.Clear(clearColor);
				graphics.DrawImage(cursor, cursor.Width - nHotX, cursor.Height - nHotY, cursor.Width, cursor.Height);
				graphics.Dispose();

				// The icon handle is created from the padded canvas rather than from the source
				// image, so the centring step takes effect. The cursor owns the handle.
				System.IntPtr resHandle = newBitmap.GetHicon();
				newBitmap.Dispose();
				this.Cursor = new Cursor(resHandle);
				GC.KeepAlive(this);
			}
			else
			{
				System.IntPtr resHandle = cursor.GetHicon();
				this.Cursor = new Cursor(resHandle);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// 将图片更改大小
		/// </summary>
		/// <param name="bitMap">源图片</param>
		/// <param name="fNewWidth">更改大小后的新宽度</param>
		/// <param name="fNewHeight">更改大小后的新高度</param>
		/// <returns>更改大小后的图片</returns>
		private Bitmap ScaleBitmap(Bitmap bitMap, int fNewWidth, int fNewHeight)
		{
			// When the sizes already match, the input object itself is returned, so disposing the
			// result also disposes the source. Otherwise the result is a new bitmap the caller
			// owns.
			if (fNewWidth == bitMap.Width && fNewHeight == bitMap.Height)
			{
				GC.KeepAlive(this);
				return bitMap;
			}
			// The whole source is stretched into the new size without keeping its aspect ratio. A
			// 32 × 16 bitmap scaled to 24 × 24 is squeezed horizontally and stretched vertically.
			Bitmap newBitmap = new Bitmap(fNewWidth, fNewHeight);
			Rectangle fNewRect = new Rectangle(0, 0, fNewWidth, fNewHeight);
			Graphics graphics = Graphics.FromImage(newBitmap);
			System.Drawing.Color clearColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			graphics.Clear(clearColor);
			graphics.DrawImage(bitMap, fNewRect, 0, 0, bitMap.Width, bitMap.Height, GraphicsUnit.Pixel);
			graphics.Dispose();
			GC.KeepAlive(this);
			return newBitmap;
		}
		/// <summary>
		/// Uses the same shortcut as ScaleBitmap: when the size matches, srcCursor itself is
		/// returned. Otherwise the cursor is drawn stretched onto a transparent bitmap, and a new
		/// Cursor is made from that bitmap's icon handle. srcCursor is not disposed.
		/// </summary>
		private Cursor ScaleCursor(Cursor srcCursor, int fNewWidth, int fNewHeight)
		{
			if (fNewWidth == srcCursor.Size.Width && fNewHeight == srcCursor.Size.Height)
			{
				GC.KeepAlive(this);
				return srcCursor;
			}
			Bitmap newBitmap = new Bitmap(fNewWidth, fNewHeight);
			Rectangle fNewRect = new Rectangle(0, 0, fNewWidth, fNewHeight);
			Graphics graphics = Graphics.FromImage(newBitmap);
			System.Drawing.Color clearColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			graphics.Clear(clearColor);
			srcCursor.DrawStretched(graphics, fNewRect);
			graphics.Dispose();
			Cursor	returnValue = new Cursor(newBitmap.GetHicon());
			newBitmap.Dispose();
			GC.KeepAlive(this);
			return returnValue;
		}
		/// <summary>
		/// Loads the image from strImagePath, which throws if the file cannot be read as an image.
		/// It then applies the same hotspot centring as SetBitmapCursor and sets the result as this
		/// control's cursor. Unlike SetBitmapCursor, it disposes the loaded bitmap, because this
		/// method created it.
		/// </summary>
		private void SetCursorImage(EnumCursorAction nCursorIDS, int nHotX, int nHotY, string strImagePath)
		{
			Bitmap newBitmap = new Bitmap(strImagePath);
			if (nHotX >= 0 && nHotY >= 0)
			{
				int hotX = (int)NativeMethods.Floor(nHotX, 0);
				int hotY = (int)NativeMethods.Floor(nHotY, 0);
				int newBitmapWidth = (int)NativeMethods.Floor(newBitmap.Width, 0);
				int newBitmapHeight = (int)NativeMethods.Floor(newBitmap.Height, 0);
				// The canvas is twice the image size, and drawing at (width − hotX, height − hotY)
				// puts the hotspot at its centre. A 24 × 24 image with hotspot (0, 0) is drawn at
				// (24, 24) on a 48 × 48 canvas, so its top-left corner lands at the centre.
				Bitmap canvas = new Bitmap(newBitmapWidth * 2, newBitmapHeight * 2);
				Graphics graphics = Graphics.FromImage(canvas);
				System.Drawing.Color clearColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
				graphics.Clear(clearColor);
				graphics.DrawImage(newBitmap, newBitmapWidth - hotX, newBitmapHeight - hotY, newBitmapWidth, newBitmapHeight);
				graphics.Dispose();
				newBitmap.Dispose();
				// The icon handle is taken before the canvas is disposed, because GetHicon needs
				// the live bitmap.
				System.IntPtr resHandle = canvas.GetHicon();
				canvas.Dispose();
				this.Cursor = new Cursor(resHandle);
				GC.KeepAlive(this);
			}
			else
			{
				// With a negative coordinate no padding is added, and nHotX and nHotY play no
				// further part.
				System.IntPtr resHandle = newBitmap.GetHicon();
				newBitmap.Dispose();
				this.Cursor = new Cursor(resHandle);
				GC.KeepAlive(this);
			}
		}
	}
}
