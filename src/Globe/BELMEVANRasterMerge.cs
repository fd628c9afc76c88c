/*
 * Forwards calls to a native raster merge object through its pointer. The m_bDisposable flag
 * decides whether disposal deletes that object or only drops the reference. Progress handlers are
 * kept in a static field shared by every instance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GSC = NativeCore;

namespace ZalveTia.Globe
{
	public partial class BELMEVANRasterMerge : IDisposable
	{
		private protected unsafe GSC.GSRasterMerge* m_pRasterMerge;

		/// <summary>
		/// When false, the native merge belongs to another owner, and disposal only clears the
		/// pointer.
		/// </summary>
		private protected bool m_bDisposable;

		private protected unsafe GSC.GSRasterDataAccessor* m_RasterDataAccessor;

		public double m_dNoValueHeight;

		protected static SteppedEventHandler m_stepped;

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ISEscape()
		{
			// Reinterprets the merge pointer as the native processor type the escape check takes;
			// any nonzero native result becomes true.
			return Module1.IsEscape((GSC.GSBuilderDataProcessor*)m_pRasterMerge) != 0;
		}

		public unsafe void RemoveRasterDataAccessor(int nItem)
		{
			Module1.RemoveRasterDataAccessor(m_pRasterMerge, nItem);
		}

		public unsafe void RemoveAllDataAccessor()
		{
			Module1.RemoveAllDataAccessor(m_pRasterMerge);
		}

		public unsafe void SetUseNoValueFilterMode(int nMode)
		{
			Module1.SetUseNoValueFilterMode(m_pRasterMerge, nMode);
		}

		/// <summary>
		/// Add and remove update the static handler list, which all instances share.
		/// </summary>
		public event SteppedEventHandler Stepped
		{
			add
			{
				m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
			}
			remove
			{
				m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
			}
		}

		internal static void OnStepped(SteppedEventArgs args)
		{
			if (m_stepped != null)
			{
				m_stepped(null, args);
			}
		}

		/// <summary>
		/// Frees the native raster merge only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void FreeNativeResources()
		{
			if (this.m_bDisposable && this.m_pRasterMerge != null)
			{
				Module1.delete(this.m_pRasterMerge);
			}
			// Cleared whether or not the object was deleted, so this wrapper stops using it either
			// way.
			this.m_pRasterMerge = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			FreeNativeResources();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
