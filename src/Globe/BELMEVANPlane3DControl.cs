/*
 * A Windows Forms control that hosts a native plane 3D scene on its window handle and renders that
 * scene from a timer. The scene is created in OnHandleCreated once the handle exists and destroyed
 * in OnHandleDestroyed; a 10 ms timer renders a frame whenever the scene has a native window.
 * Internal methods set the cursor from a numeric ID and raise a feature-deletion event built from
 * a native layer pointer. When IsOnlyActiveRender is set, gaining focus switches the native window
 * to active rendering. Disposal releases the component container with its timers and any license.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Globe
{
	[LicenseProvider(typeof(BELMEVANDotNetLicenseProvider))]
	public partial class BELMEVANPlane3DControl : UserControl
	{
		public BELMEVANPlane3DControl()
		{
			// This runs first because it creates the components container and the timers.
			this.InitializeComponent();
			this.m_pntOldMousePos.X = -1;
			this.m_pntOldMousePos.Y = -1;
			// Active rendering on focus is enabled by default.
			this.m_bOnlyActiveRender = true;
		}

		public unsafe void SetNeedRefresh()
		{
			// Needs the scene, so this must not be called before the handle has been created.
			NativeModule.SceneSetNeedRefresh((NativeCore.GS3DScene*)this.m_plane3DScene.GetGSPlane3DScene());
			GC.KeepAlive(this);
		}

		public void SwapBuffer()
		{
		}

		public BELMEVANPlane3DScene Plane3DScene
		{
			get
			{
				return this.m_plane3DScene;
			}
		}

		/// <summary>
		/// Read only in OnGotFocus.
		/// </summary>
		public bool IsOnlyActiveRender
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bOnlyActiveRender;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_bOnlyActiveRender = value;
			}
		}

		internal void OnLoadCursor(int nCursorID)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			ResourceManager resourceManager = new ResourceManager("GSGlobeDotNet.Resource", executingAssembly);
			if (resourceManager == null)
			{
				GC.KeepAlive(this);
			}
			else
			{
				// IDs are shifted down by one: ID 1 gives the arrow, ID 2 the hand, IDs 6 to 10
				// all give the drawing cursor, and ID 16 gives Arrow3D2; IDs outside 1 to 16 leave
				// the cursor unchanged.
				switch (nCursorID - 1)
				{
				case 0:
					this.Cursor = Cursors.Arrow;
					break;
				case 1:
				{
					// Byte-array resources are read as cursor files through a memory stream.
					MemoryStream memoryStream = new MemoryStream((byte[])resourceManager.GetObject("Cursor_Hand"));
					this.Cursor = new Cursor(memoryStream);
					break;
				}
				case 2:
				{
					MemoryStream memoryStream = new MemoryStream((byte[])resourceManager.GetObject("Cursor_HandDrag"));
					this.Cursor = new Cursor(memoryStream);
					break;
				}
				case 3:
				{
					MemoryStream memoryStream = new MemoryStream((byte[])resourceManager.GetObject("Cursor_HandRoll"));
					this.Cursor = new Cursor(memoryStream);
					break;
				}
				case 4:
				{
					MemoryStream memoryStream = new MemoryStream((byte[])resourceManager.GetObject("Cursor_ForeFinger"));
					this.Cursor = new Cursor(memoryStream);
					break;
				}
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				{
					Icon icon = (Icon)resourceManager.GetObject("Cursor_Draw");
					Bitmap drawBitmap = icon.ToBitmap();
					// The hotspot is set at the icon's left edge and its full height, which is the
					// bottom-left corner.
					this.SetBitmapCursor(drawBitmap, 0, icon.Height);
					// SetBitmapCursor has already made an icon handle, so the bitmap and icon can
					// be disposed right away.
					drawBitmap.Dispose();
					icon.Dispose();
					break;
				}
				case 10:
				{
					Bitmap bitmap = (Bitmap)resourceManager.GetObject("Cursor_SelectObject");
					this.SetBitmapCursor(bitmap, 3, 3);
					bitmap.Dispose();
					break;
				}
				case 11:
				{
					MemoryStream memoryStream = new MemoryStream((byte[])resourceManager.GetObject("Cursor_MoveObj"));
					this.Cursor = new Cursor(memoryStream);
					break;
				}
				case 12:
				{
					Bitmap bitmap = (Bitmap)resourceManager.GetObject("Cursor_RotateObject");
					// GetHicon creates a native icon handle that the Cursor built from it owns.
					IntPtr hicon = bitmap.GetHicon();
					bitmap.Dispose();
					this.Cursor = new Cursor(hicon);
					break;
				}
				case 13:
				{
					MemoryStream memoryStream = new MemoryStream((byte[])resourceManager.GetObject("Cursor_ElevateObj"));
					this.Cursor = new Cursor(memoryStream);
					break;
				}
				case 14:
				{
					Bitmap bitmap = (Bitmap)resourceManager.GetObject("Cursor_ScaleObject");
					// No hotspot offset is applied here, unlike the SetBitmapCursor cases.
					IntPtr hicon = bitmap.GetHicon();
					bitmap.Dispose();
					this.Cursor = new Cursor(hicon);
					break;
				}
				case 15:
				{
					Bitmap bitmap = (Bitmap)resourceManager.GetObject("Arrow3D2");
					this.SetBitmapCursor(bitmap, 3, 3);
					bitmap.Dispose();
					break;
				}
				}
			}
		}

		internal unsafe void OnAfterKeyDownDeleteFeature(NativeCore.GSLayer* pLayer, long nID, long nCustomID)
		{
			BELMEVANLayer layer = BELMEVANLayer.CreateManagedInstance(pLayer);
			// Both IDs are cast from long to int without a range check.
			AfterKeyDownDeleteFeatureEventArgs e = new AfterKeyDownDeleteFeatureEventArgs(layer, (int)nID, (int)nCustomID);
			this.raise_AfterKeyDownDeleteFeatureEvent(this, e);
		}

		public event AfterKeyDownDeleteFeatureEventHandler AfterKeyDownDeleteFeatureEvent
		{
			// Synchronized add and remove lock on the instance, so concurrent subscriptions cannot
			// overwrite each other's delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_afterKeyDownDeleteFeatureEvent = (AfterKeyDownDeleteFeatureEventHandler)Delegate.Combine(this.m_afterKeyDownDeleteFeatureEvent, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_afterKeyDownDeleteFeatureEvent = (AfterKeyDownDeleteFeatureEventHandler)Delegate.Remove(this.m_afterKeyDownDeleteFeatureEvent, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_AfterKeyDownDeleteFeatureEvent(object value0, AfterKeyDownDeleteFeatureEventArgs value1)
		{
			// Copying to a local first means an unsubscribe between the null check and the call
			// cannot cause a null invocation.
			AfterKeyDownDeleteFeatureEventHandler afterKeyDownDeleteFeatureEvent = this.m_afterKeyDownDeleteFeatureEvent;
			if (afterKeyDownDeleteFeatureEvent != null)
			{
				afterKeyDownDeleteFeatureEvent(value0, value1);
			}
		}

		private void SetBitmapCursor(Bitmap cursor, int nHotX, int nHotY)
		{
			// Draws the image on a transparent canvas twice its size, placed so that point (nHotX,
			// nHotY) lands at the canvas center. For a 32x32 image with hotspot (3, 3), it is
			// drawn at (29, 29), so its pixel (3, 3) sits at (32, 32).
			if (nHotX >= 0 && nHotY >= 0)
			{
				Bitmap bitmap = new Bitmap(cursor.Width * 2, cursor.Height * 2);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.Clear(Color.FromArgb(0, 0, 0, 0));
				graphics.DrawImage(cursor, cursor.Width - nHotX, cursor.Height - nHotY, cursor.Width, cursor.Height);
				graphics.Dispose();
				IntPtr hicon = bitmap.GetHicon();
				bitmap.Dispose();
				this.Cursor = new Cursor(hicon);
				GC.KeepAlive(this);
			}
			else
			{
				// A negative hotspot uses the image as it is, without the padded canvas.
				IntPtr hicon = cursor.GetHicon();
				this.Cursor = new Cursor(hicon);
				GC.KeepAlive(this);
			}
		}

		private void SetCursorImage(int nCursorIDS, int nHotX, int nHotY, string strImagePath)
		{
			// Loads the image from a file path and applies the same centered-canvas placement as
			// SetBitmapCursor, but also disposes the loaded bitmap.
			Bitmap bitmap = new Bitmap(strImagePath);
			if (nHotX >= 0 && nHotY >= 0)
			{
				Bitmap canvas = new Bitmap(bitmap.Width * 2, bitmap.Height * 2);
				Graphics graphics = Graphics.FromImage(canvas);
				graphics.Clear(Color.FromArgb(0, 0, 0, 0));
				graphics.DrawImage(bitmap, bitmap.Width - nHotX, bitmap.Height - nHotY, bitmap.Width, bitmap.Height);
				graphics.Dispose();
				bitmap.Dispose();
				IntPtr hicon = canvas.GetHicon();
				canvas.Dispose();
				this.Cursor = new Cursor(hicon);
				GC.KeepAlive(this);
			}
			else
			{
				IntPtr hicon = bitmap.GetHicon();
				bitmap.Dispose();
				this.Cursor = new Cursor(hicon);
				GC.KeepAlive(this);
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// The scene object stays referenced, and OnHandleCreated builds a new one only when it
			// is null or has no native window.
			this.m_plane3DScene.DestroyScene();
			base.OnHandleDestroyed(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Background erase is skipped so Forms does not paint over the area the native renderer
		/// draws.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override unsafe void OnGotFocus(EventArgs e)
		{
			if (this.m_bOnlyActiveRender)
			{
				// Passing 1 turns on active rendering for the native window; this assumes the
				// scene already exists.
				NativeModule.WindowSetActiveRender((NativeCore.GS3DWindow*)this.m_plane3DScene.GetGSPlane3DWindow(), 1);
			}
			base.OnGotFocus(e);
			GC.KeepAlive(this);
		}

		private void DisposeComponents()
		{
			// Disposing the container also disposes both timers created with it, which stops their
			// ticks.
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
				this.components = null;
			}
			System.ComponentModel.License license = this.license;
			bool flag = license != null;
			if (flag)
			{
				license.Dispose();
				this.license = null;
			}
		}

		/// <summary>
		/// Both timers are enabled here, before any handle or scene exists, so the tick handlers
		/// must check for a missing scene.
		/// </summary>
		private void InitializeComponent()
		{
			Container container = new Container();
			this.components = container;
			this.renderTimer = new Timer(container);
			this.updateDynamicRenderersStatusTimer = new Timer(this.components);
			base.SuspendLayout();
			this.renderTimer.Interval = 10;
			this.renderTimer.Tick += new EventHandler(this.renderTimer_Tick);
			this.renderTimer.Enabled = true;
			this.updateDynamicRenderersStatusTimer.Interval = 1;
			this.updateDynamicRenderersStatusTimer.Tick += new EventHandler(this.UpdateDynamicRenderersStatusTimer_Tick);
			this.updateDynamicRenderersStatusTimer.Enabled = true;
			SizeF size = new SizeF(6f, 12f);
			this.AutoScaleDimensions = size;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "BELMEVANPlane3DControl";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The plane scene is created on the window handle.
		/// </summary>
		protected override unsafe void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// An existing scene with a native window is reused; otherwise a new scene is bound to
			// the raw pointer of this.Handle.
			if (this.m_plane3DScene == null || this.m_plane3DScene.GetGSPlane3DWindow() == null)
			{
				this.m_plane3DScene = new BELMEVANPlane3DScene(this, (NativeWindowHandle*)this.Handle.ToPointer());
			}
		}

		/// <summary>
		/// Each tick renders a frame of the scene once it exists.
		/// </summary>
		private unsafe void renderTimer_Tick(object sender, EventArgs e)
		{
			// Does nothing until the scene and its native window exist.
			if (this.m_plane3DScene != null && this.m_plane3DScene.GetGSPlane3DWindow() != null)
			{
				NativeModule.WindowRenderFrame((NativeCore.GS3DWindow*)this.m_plane3DScene.GetGSPlane3DWindow());
			}
			GC.KeepAlive(this);
		}

		private void UpdateDynamicRenderersStatusTimer_Tick(object sender, EventArgs e)
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					// base.Dispose runs in finally, so base cleanup happens even if disposing the
					// components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private System.ComponentModel.License license = null;

		private Container components;

		private bool m_bOnlyActiveRender;

		/// <summary>
		/// Assigned in OnHandleCreated and stays null until the handle exists.
		/// </summary>
		private protected BELMEVANPlane3DScene m_plane3DScene;

		private AfterKeyDownDeleteFeatureEventHandler m_afterKeyDownDeleteFeatureEvent;

		private Timer renderTimer;

		private Timer updateDynamicRenderersStatusTimer;

		private Point m_pntOldMousePos;
	}
}
