using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ZalveTia.Globe
{
	/// <summary>
	/// Represents a video camera attached to a globe, allowing to draw the camera's hint.
	/// </summary>
	public partial class BELMEVANVideoCamera : IDisposable
	{
		/// <summary>
		/// Gets or sets the camera's horizontal angular orientation.
		/// </summary>
		public unsafe double Heading
		{
			get
			{
				double result = Module1.ajgt(m_pVideoCamera);
				// Keeps this wrapper reachable until the native call has returned, so the camera
				// it points to cannot be released mid-call. Every accessor below repeats this
				// after its native call.
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ajgu(m_pVideoCamera,value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the camera's vertical angular orientation.
		/// </summary>
		public unsafe double Pitch
		{
			get
			{
				double result = Module1.ajgr(m_pVideoCamera);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ajgs(m_pVideoCamera,value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the camera's horizontal field of view angle.
		/// </summary>
		public unsafe double HorizontalFov
		{
			get
			{
				double result = Module1.ajgp(m_pVideoCamera);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ajgq(m_pVideoCamera,value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the camera's vertical field of view angle.
		/// </summary>
		public unsafe double VerticalFov
		{
			get
			{
				double result = Module1.ajgn(m_pVideoCamera);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ajgo(m_pVideoCamera,value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets whether the camera's hint marker is to be displayed.
		/// </summary>
		public unsafe bool HintLineVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The native flag is a single byte, and any nonzero value reads as true.
				bool result = (Module1.ajgl(m_pVideoCamera) != 0);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				// Writes exactly 1 or 0, matching the one-byte form the getter reads.
				Module1.ajgm(m_pVideoCamera, value ? (byte)1 : (byte)0);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the camera's distance.
		/// </summary>
		public unsafe double Distance
		{
			get
			{
				double result = Module1.ajgd(m_pVideoCamera);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.ajgc(m_pVideoCamera,value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets whether the video camera hint can be hidden by the terrain.
		/// </summary>
		public unsafe bool OcclusionDetection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = (Module1.ajga(m_pVideoCamera) != 0);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ajgb(m_pVideoCamera,value ? (byte)1 : (byte)0);
				GC.KeepAlive(this);
			}
		}

		private BELMEVANGlobe m_globe;

		private unsafe NativeCore.GSVideoCamera* m_pVideoCamera;

		/// <summary>
		/// This method relocates the center of the viewer to the camera's position and heading.
		/// The result is to see from what the video camera sees. 
		/// </summary>
		public unsafe void LocateToViewerPosition()
		{
			Module1.ajfy(m_pVideoCamera);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Frees the native camera and clears the pointer.
		/// </summary>
		private unsafe void DestroyNative()
		{
			if (m_pVideoCamera != null)
			{
				Module1.delete(m_pVideoCamera);
			}
			m_pVideoCamera = null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native release runs only on an explicit Dispose call, where disposing is true.
			if (disposing)
			{
				this.DestroyNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// After explicit disposal the collector has no need to finalize this object.
			GC.SuppressFinalize(this);
			// Keeps the object reachable until disposal has fully completed.
			GC.KeepAlive(this);
		}
	}
}
