using System;
using System.Runtime.InteropServices;

namespace ZalveTia.Globe
{
	/// <summary>
	/// The visible condition region
	/// </summary>
	public class BELMEVANVisibleConditionRegion : System.IDisposable
	{
		#region Data members

		/// <summary>
		/// The gscb handle
		/// </summary>
		private protected unsafe NativeCore.GSVisibleConditionRegion* m_pGSVisibleConditionRegion;
		/// <summary>
		/// The disposable
		/// </summary>
		private protected byte m_bDisposable;

		#endregion

		#region Public properties

		internal unsafe NativeCore.GSVisibleConditionRegion* gscHandle
		{
			get { return m_pGSVisibleConditionRegion; }
		}

		#endregion

		#region Constructors

		public unsafe BELMEVANVisibleConditionRegion()
		{
			// Owns a fresh native region; Dispose deletes it because m_bDisposable is set.
			m_pGSVisibleConditionRegion = NativeCore.DLLImport.gsvisiblecondtionregion_new();
			m_bDisposable = 1;
		}

		/// <summary>
		/// With bCloned nonzero the native object is copied and this wrapper owns the copy;
		/// otherwise it only borrows the pointer and never deletes it.
		/// </summary>
		internal unsafe BELMEVANVisibleConditionRegion(
			NativeCore.GSVisibleConditionRegion* GSVisibleConditionRegion,
			byte bCloned)
		{
			if (bCloned != 0)
			{
				m_pGSVisibleConditionRegion = NativeCore.DLLImport.gsvisiblecondtionregion_new(
					GSVisibleConditionRegion);
				m_bDisposable = 1;
			}
			else
			{
				m_pGSVisibleConditionRegion = GSVisibleConditionRegion;
				m_bDisposable = 0;
			}
		}


		#endregion

		#region public functions

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="bDisposing">if set to <c>true</c> [bDisposing].</param>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				if (m_bDisposable != 0)
				{

					// Only an owned, non-null handle is deleted; a borrowed one is left to whoever
					// created it.
					NativeCore.GSVisibleConditionRegion* pGSVisibleConditionRegion = m_pGSVisibleConditionRegion;
					if (pGSVisibleConditionRegion != null)
					{
						NativeCore.DLLImport.gsvisiblecondtionregion_delete(pGSVisibleConditionRegion);
					}
				}
				// The handle is cleared so a second Dispose finds null and deletes nothing.
				m_pGSVisibleConditionRegion = null;
				m_bDisposable = 1;
			}
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or
		/// resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Finalization is suppressed after the release since the native handle is already
			// cleared.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion

	}
}
