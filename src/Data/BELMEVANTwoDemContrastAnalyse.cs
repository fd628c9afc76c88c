/*
 * Wraps a native two-DEM contrast analysis object. Analyse runs the native analysis, and the
 * getters read dig and fill volume and area totals from the same native object. The public
 * constructor allocates and constructs a 320-byte native block and owns it, while the internal
 * constructor wraps an existing pointer without owning it. Disposal destructs and frees only owned
 * memory, and disposing a borrowed wrapper explicitly throws. With a null pointer, the getters
 * return 0.0 and Analyse does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZalveTia.Data;
using ZalveTia.Globe;

namespace ZalveTia.Data
{
	public class BELMEVANTwoDemContrastAnalyse : IDisposable
	{
		/// <summary>
		/// Setting this replaces the pointer without freeing the old one and leaves m_bDisposable
		/// unchanged.
		/// </summary>
		internal unsafe NativeCore.GSTwoDemContrastAnalyse* gscHandle
		{
			get
			{
				return this.m_pTwoDemContrastAnalyse;
			}
			set
			{
				this.m_pTwoDemContrastAnalyse = value;
			}
		}

		public unsafe BELMEVANTwoDemContrastAnalyse()
		{
			this.m_bDisposable = true;
			// The 320-byte size must match the size passed to delete, both on the failure path and
			// in WorkDispose.
			NativeCore.GSTwoDemContrastAnalyse* pMemory = (NativeCore.GSTwoDemContrastAnalyse*)NativeModule.@new(320UL);
			bool constructed = false;
			NativeCore.GSTwoDemContrastAnalyse* pAnalyse;
			try
			{
				// If allocation returns null, the wrapper keeps a null pointer and every getter
				// then returns 0.0.
				if (pMemory != null)
				{
					pAnalyse = NativeModule.TwoDemContrastAnalyseConstruct(pMemory);
					constructed = true;
				}
				else
				{
					pAnalyse = null;
					constructed = true;
				}
			}
			finally
			{
				// If the native constructor throws, constructed stays false and the raw block is
				// freed before the exception propagates.
				if (!constructed)
				{
					NativeModule.delete(pMemory, 320UL);
				}
			}
			this.m_pTwoDemContrastAnalyse = pAnalyse;
			GC.KeepAlive(this);
		}

		internal unsafe BELMEVANTwoDemContrastAnalyse(NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse)
		{
			this.m_pTwoDemContrastAnalyse = pTwoDemContrastAnalyse;
			// Borrowed pointer: ownership stays with the caller, so disposal never destructs or
			// frees it.
			this.m_bDisposable = false;
		}

		private void DisposedErrorDispose()
		{
			// An explicit Dispose on a borrowed wrapper throws here, while Dispose(false) goes
			// straight to WorkDispose and skips this check.
			if (!this.m_bDisposable)
			{
				throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
			}
			this.WorkDispose();
		}

		private unsafe void WorkDispose()
		{
			if (this.m_bDisposable)
			{
				NativeCore.GSTwoDemContrastAnalyse* pAnalyse = this.m_pTwoDemContrastAnalyse;
				if (pAnalyse != null)
				{
					// Destruct runs before delete, mirroring the construct-after-new order in the
					// constructor.
					NativeModule.TwoDemContrastAnalyseDestruct(pAnalyse);
					NativeModule.delete(pAnalyse, 320UL);
				}
			}
			// The pointer is cleared in every case, so a second dispose frees nothing and later
			// calls return defaults.
			this.m_pTwoDemContrastAnalyse = null;
		}

		public unsafe double TotalDigVolum
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					// The pointer is copied to a local, and KeepAlive after the native call keeps
					// the wrapper from being finalized while native code still uses the pointer;
					// the other getters follow the same pattern.
					double volume = NativeModule.TwoDemContrastAnalyseGetTotalDigVolum(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = volume;
				}
				else
				{
					GC.KeepAlive(this);
					// A null pointer gives 0.0, which cannot be told apart from a real zero total.
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalFillVolum
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					double volume = NativeModule.TwoDemContrastAnalyseGetTotalFillVolum(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = volume;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalDigArea
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					double area = NativeModule.TwoDemContrastAnalyseGetTotalDigArea(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = area;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalFillArea
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					double area = NativeModule.TwoDemContrastAnalyseGetTotalFillArea(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = area;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalDigVolum1
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					// The getters ending in 1 call their own native functions but read the same
					// native object as the others.
					double volume = NativeModule.TwoDemContrastAnalyseGetTotalDigVolum1(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = volume;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalFillVolum1
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					double volume = NativeModule.TwoDemContrastAnalyseGetTotalFillVolum1(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = volume;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalDigArea1
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					double area = NativeModule.TwoDemContrastAnalyseGetTotalDigArea1(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = area;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe double TotalFillArea1
		{
			get
			{
				NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
				double result;
				if (pTwoDemContrastAnalyse != null)
				{
					double area = NativeModule.TwoDemContrastAnalyseGetTotalFillArea1(pTwoDemContrastAnalyse);
					GC.KeepAlive(this);
					result = area;
				}
				else
				{
					GC.KeepAlive(this);
					result = 0.0;
				}
				return result;
			}
		}

		public unsafe void Analyse()
		{
			NativeCore.GSTwoDemContrastAnalyse* pTwoDemContrastAnalyse = this.m_pTwoDemContrastAnalyse;
			if (pTwoDemContrastAnalyse != null)
			{
				// With a null pointer this silently does nothing.
				NativeModule.TwoDemContrastAnalyseAnalyse(pTwoDemContrastAnalyse);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposedErrorDispose();
			}
			else
			{
				this.WorkDispose();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// If Dispose(true) throws for a borrowed wrapper, finalization is not suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private protected unsafe NativeCore.GSTwoDemContrastAnalyse* m_pTwoDemContrastAnalyse;

		/// <summary>
		/// Records whether this wrapper owns the native object.
		/// </summary>
		private protected bool m_bDisposable;
	}
}
