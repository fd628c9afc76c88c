/*
 * Wraps a native status bar item, and can allocate and free the item's memory itself. The owning
 * constructors allocate 952 bytes with Module1.@new and build the item in place with an overload
 * of Module1.tvv chosen by the arguments: none, a source item, or an item type. They then set
 * m_bDisposable. The borrowing constructors store a given pointer with m_bDisposable false.
 * Release calls Module1.urq on an owned item and then returns its memory with Module1.delete.
 * Explicit Dispose goes through Destroy, which throws for a borrowed item, while the finalizer
 * calls Release directly.
 */
using System;
using System.Text;
using ZalveTia.Data;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;

namespace ZalveTia.Globe
{
	// 底部状态栏项
	public class BELMEVANStatusBarItem : IDisposable
	{
		private protected unsafe NativeCore.GSStatusBarItem* m_pStatuItem;

		// 是否需要销毁
		private protected bool m_bDisposable;

		/// <summary>
		/// With bClone nonzero, a fresh item is built and Module1.uro copies the source into it;
		/// with bClone zero, the pointer is only stored.
		/// </summary>
		internal unsafe BELMEVANStatusBarItem(NativeCore.GSStatusBarItem* pStatuItem, byte bClone)
		{

			if (bClone != 0)
			{
				NativeCore.GSStatusBarItem* pMemory = (NativeCore.GSStatusBarItem*)Module1.@new(952ul);
				bool constructed = false;
				NativeCore.GSStatusBarItem* pItem;
				try
				{
					if (pMemory != null)
					{
						pItem = Module1.tvv(pMemory);
					}
					else
					{
						pItem = null;
					}
					constructed = true;
				}
				finally
				{
					// If Module1.tvv throws, the raw memory is returned here, because m_pStatuItem
					// is not set yet and Release could not reach it.
					if (!constructed)
					{
						Module1.delete(pMemory, 952ul);
					}
				}

				// 复制对象
				this.m_pStatuItem = pItem;
				Module1.uro(pItem, pStatuItem);
				this.m_bDisposable = true;
			}
			else
			{
				this.m_pStatuItem = pStatuItem;
				this.m_bDisposable = false;
			}
		}

		/// <summary>
		/// This behaves like the bClone-zero path of the two-argument constructor.
		/// </summary>
		internal unsafe BELMEVANStatusBarItem(NativeCore.GSStatusBarItem* pStatuItem)
		{
			this.m_pStatuItem = pStatuItem;
			this.m_bDisposable = false;
		}

		public unsafe BELMEVANStatusBarItem(BELMEVANStatusBarItem statuItem)
		{
			// A null source, or a source with a null handle, gives an empty wrapper marked not
			// disposable, so calling Dispose on it throws.
			if (statuItem == null)
			{
				this.m_pStatuItem = null;
				this.m_bDisposable = false;
			}
			else
			{
				if (statuItem.m_pStatuItem == null)
				{
					this.m_pStatuItem = null;
					this.m_bDisposable = false;
				}
				else
				{
					NativeCore.GSStatusBarItem* pMemory = (NativeCore.GSStatusBarItem*)Module1.@new(952ul);
					bool constructed = false;
					NativeCore.GSStatusBarItem* pItem;
					try
					{
						if (pMemory != null)
						{
							pItem = Module1.tvv(pMemory, statuItem.m_pStatuItem);
						}
						else
						{
							pItem = null;
						}
						constructed = true;
					}
					finally
					{
						if (!constructed)
						{
							Module1.delete(pMemory, 952ul);
						}
					}
					this.m_pStatuItem = pItem;
					this.m_bDisposable = true;
				}
			}
		}

		/// <summary>
		/// Each public enum value maps to its native item type. LonLatCoord maps to
		/// StatusBarItemScrCoord, and any value not listed, such as (EnumStatusBarItemType)99,
		/// falls back to that same type.
		/// </summary>
		public unsafe BELMEVANStatusBarItem(EnumStatusBarItemType enumStatuBar)
		{
			NativeCore.StatusBarItemType itemType;
			switch (enumStatuBar)
			{
				case EnumStatusBarItemType.LonLatCoord:
					itemType = NativeCore.StatusBarItemType.StatusBarItemScrCoord;
					break;
				case EnumStatusBarItemType.ProCoord:
					itemType = NativeCore.StatusBarItemType.StatusBarItemProCoord;
					break;
				case EnumStatusBarItemType.TerrainHeight:
					itemType = NativeCore.StatusBarItemType.StatusBarItemTerrainHeight;
					break;
				case EnumStatusBarItemType.DownloadSpeed:
					itemType = NativeCore.StatusBarItemType.StatusBarItemDownloadSpeed;
					break;
				case EnumStatusBarItemType.FPS:
					itemType = NativeCore.StatusBarItemType.StatusBarItemFPS;
					break;
				case EnumStatusBarItemType.EyeAltitude:
					itemType = NativeCore.StatusBarItemType.StatusBarItemEyeAltitude;
					break;
				case EnumStatusBarItemType.TranglesCount:
					itemType = NativeCore.StatusBarItemType.StatusBarItemTranglesCount;
					break;
				case EnumStatusBarItemType.Level:
					itemType = NativeCore.StatusBarItemType.StatusBarItemLevel;
					break;
				case EnumStatusBarItemType.Custom:
					itemType = NativeCore.StatusBarItemType.StatusBarItemCustom;
					break;
				default:
					itemType = NativeCore.StatusBarItemType.StatusBarItemScrCoord;
					break;
			}
			NativeCore.GSStatusBarItem* pMemory = (NativeCore.GSStatusBarItem*)Module1.@new(952ul);
			bool constructed = false;
			NativeCore.GSStatusBarItem* pItem;
			try
			{
				if (pMemory != null)
				{
					pItem = Module1.tvv(pMemory, itemType);
				}
				else
				{
					pItem = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(pMemory, 952ul);
				}
			}
			this.m_pStatuItem = pItem;
			this.m_bDisposable = true;
		}

		public unsafe BELMEVANStatusBarItem()
		{
			this.m_bDisposable = true;
			NativeCore.GSStatusBarItem* pMemory = (NativeCore.GSStatusBarItem*)Module1.@new(952ul);
			bool constructed = false;
			NativeCore.GSStatusBarItem* pItem;
			try
			{
				if (pMemory != null)
				{
					pItem = Module1.tvv(pMemory);
				}
				else
				{
					pItem = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(pMemory, 952ul);
				}
			}
			this.m_pStatuItem = pItem;
			GC.KeepAlive(this);
		}

		~BELMEVANStatusBarItem()
		{
			// The finalizer skips Destroy, so it never throws; Release frees only items with
			// m_bDisposable set.
			this.Dispose(false);
		}

		private void Destroy()
		{
			if (!this.m_bDisposable)
			{
				// Explicitly disposing an item marked not disposable throws with the CannotDispose
				// message and leaves the pointer in place.
				throw new InvalidOperationException(ZalveTia.Data.InternationalResources.GetString(ZalveTia.Data.InternationalResources.CannotDispose));
			}
			this.Release();
		}

		private unsafe void Release()
		{
			if (this.m_bDisposable)
			{
				NativeCore.GSStatusBarItem* pItem = this.m_pStatuItem;
				if (pItem != null)
				{
					// Module1.urq runs before the memory is returned. The size passed to delete
					// must match the 952 used by every allocation in this class.
					Module1.urq(pItem);
					Module1.delete(pItem, 952ul);
				}
			}
			// The pointer is cleared in all cases, so a repeated Release does nothing.
			this.m_pStatuItem = null;
		}

		internal unsafe NativeCore.GSStatusBarItem* gscHandle
		{
			get
			{
				return this.m_pStatuItem;
			}
			// The setter replaces the pointer without touching m_bDisposable, so the new pointer
			// is freed on release whenever the flag is set.
			set
			{
				this.m_pStatuItem = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Destroy();
			}
			else
			{
				this.Release();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
