/*
 * Wraps native mesh, layer, terrain and polygon-style objects in managed classes that hold raw
 * pointers and forward calls to NativeMethods. A mesh or style wrapper either owns its native
 * object, created or cloned and freed on dispose, or borrows one held by a model. The mesh
 * collection keeps a managed list of borrowing wrappers in step with the native model: each insert
 * or remove is applied to the model first and then mirrored in the list, and wrappers of removed
 * meshes have their pointers nulled. The layer and terrain collections keep no list and build a
 * new wrapper on each lookup. Most accessors test their pointer for null and return a default
 * instead of calling native code.
 */
namespace ZalveTia.Data {
	public partial class BELMEVANSimpleMesh : System.IDisposable
	{
		// 字段
		private unsafe NativeCore.GSSimpleMesh* m_pSimpleMesh;
		/// <summary>
		/// True when this wrapper created or cloned the mesh and ReleaseHandle must delete it;
		/// false for a mesh borrowed from a model, which is never deleted here.
		/// </summary>
		private bool m_isDisposable;
		/// <summary>
		/// Set by the mesh collection on every wrapper it builds over one of the model's meshes.
		/// </summary>
		private unsafe NativeCore.GSGeoModel* m_pGeoModel;

		// 属性
		internal unsafe NativeCore.GSSimpleMesh* gscHandle
		{
			// Null after ClearHandle or ReleaseHandle; Insert, InsertRange and the collection
			// indexer test it for null before using the mesh.
			get { return m_pSimpleMesh; }
		}

		// 构造器
		/// <summary>
		/// Creates a new empty mesh owned by this wrapper.
		/// </summary>
		public unsafe BELMEVANSimpleMesh()
		{
			m_pSimpleMesh = NativeMethods.SimpleMeshCreate();
			m_isDisposable = true;
		}
		/// <summary>
		/// With bCloned the wrapper owns a native copy; otherwise it borrows pMesh.
		/// </summary>
		internal unsafe BELMEVANSimpleMesh(NativeCore.GSSimpleMesh* pMesh, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCloned)
		{
			m_pSimpleMesh = bCloned ? NativeMethods.SimpleMeshClone(pMesh) : pMesh;
			m_isDisposable = bCloned;
		}
		/// <summary>
		/// The copy owns a native copy of the source's mesh.
		/// </summary>
		public unsafe BELMEVANSimpleMesh(BELMEVANSimpleMesh mesh)
		{
			m_pSimpleMesh = NativeMethods.SimpleMeshClone(mesh.m_pSimpleMesh);
			m_isDisposable = true;
		}

		// 方法
		internal unsafe void SetOwnerHandle(NativeCore.GSGeoModel* pGeoModel)
		{
			m_pGeoModel = pGeoModel;
		}
		/// <summary>
		/// Takes the flag as a byte, and any nonzero value means clone; the mesh collection passes
		/// 0, so its wrappers borrow the model's meshes.
		/// </summary>
		internal unsafe static BELMEVANSimpleMesh CreateManagedInstance(NativeCore.GSSimpleMesh* pMesh, byte bCloned)
		{
			return new BELMEVANSimpleMesh(pMesh, bCloned != 0);
		}
		/// <summary>
		/// Drops the pointer without freeing it, so later MaterialID reads return -1 and writes do
		/// nothing instead of reaching a mesh the model no longer holds.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pSimpleMesh = null;
		}
		internal unsafe void Reset(BELMEVANSimpleMesh value)
		{
			// Copies value's mesh into the existing native mesh; the pointer is unchanged, so a
			// borrowed wrapper in the collection still refers to the same slot of the model.
			NativeMethods.SimpleMeshAssign(m_pSimpleMesh, value.m_pSimpleMesh);
		}
		private void Destroy()
		{
			ReleaseHandle();
		}
		/// <summary>
		/// Frees the native mesh only when this wrapper owns it, then clears the pointer.
		/// </summary>
		private unsafe void ReleaseHandle()
		{
			// A borrowed mesh is skipped, and the pointer is nulled in every case, so a second
			// Dispose deletes nothing.
			if (m_isDisposable && m_pSimpleMesh != null)
			{
				Module1.delete(m_pSimpleMesh);
			}
			m_pSimpleMesh = null;
		}
		public unsafe int MaterialID
		{
			get
			{
				// The getter returns -1 for a wrapper with no mesh, and the setter below then does
				// nothing.
				NativeCore.GSSimpleMesh* pMesh = m_pSimpleMesh;
				if (pMesh != null)
				{
					return NativeMethods.SimpleMeshGetMaterialID(pMesh);
				}
				return -1;
			}
			set
			{
				NativeCore.GSSimpleMesh* pMesh = m_pSimpleMesh;
				if (pMesh != null)
				{
					NativeMethods.SimpleMeshSetMaterialID(pMesh, value);
				}
			}
		}
		public unsafe void ComputeTexCoord(float fTexWidth, float fTexHeight, float fRotAngle)
		{
			NativeMethods.SimpleMeshComputeTexCoord(m_pSimpleMesh, fTexWidth, fTexHeight, fRotAngle);
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Destroy only calls ReleaseHandle, so both branches release the same way and the flag
			// does not change what is freed.
			if (disposing)
			{
				Destroy();
			}
			else
			{
				ReleaseHandle();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
	public partial class BELMEVANSimpleMeshes : System.Collections.IEnumerable
	{
		// 类
		private class MeshesEnumerator : System.Collections.IEnumerator
		{
			// 字段
			private int m_current;
			private BELMEVANSimpleMeshes m_meshes;

			// 属性
			public virtual object Current
			{
				// Reads through the collection's indexer, so it yields null once the collection
				// has lost its model; before the first MoveNext the index is -1 and the list
				// throws ArgumentOutOfRangeException.
				get { return m_meshes[m_current]; }
			}

			// 方法
			public MeshesEnumerator(BELMEVANSimpleMeshes meshes)
			{
				// Starts one before the first item, so the first MoveNext lands on index 0.
				m_current = -1;
				m_meshes = meshes;
			}
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				m_current = m_current + 1;
				// Count is read on each call, so changes during enumeration move the end; with 3
				// meshes MoveNext returns true for 0, 1 and 2, then false at 3.
				return m_current < m_meshes.Count;
			}
			public virtual void Reset()
			{
				m_current = -1;
			}
		}

		// 字段
		private unsafe NativeCore.GSGeoModel* m_pGeoModel;
		/// <summary>
		/// One wrapper per native mesh in model order, so a list index equals the native mesh
		/// index; every change must go through this class to keep them aligned.
		/// </summary>
		private System.Collections.Generic.List<BELMEVANSimpleMesh> m_meshes;

		// 构造器
		internal unsafe BELMEVANSimpleMeshes(NativeCore.GSGeoModel* pGeoModel)
		{
			m_pGeoModel = pGeoModel;
			m_meshes = new System.Collections.Generic.List<BELMEVANSimpleMesh>();
			ReSetItemsList();
		}

		// 方法
		/// <summary>
		/// Rebuilds the wrappers from the model's meshes; each wrapper borrows its mesh.
		/// </summary>
		private unsafe void ReSetItemsList()
		{
			// Cleared first so a rebuild does not leave earlier wrappers beside the new ones.
			m_meshes.Clear();
			int count = NativeMethods.GeoModelGetMeshCount(m_pGeoModel);
			for (int i = 0; i < count; i++)
			{
				// Flag 0 makes each wrapper borrow the model's mesh, so disposing it later never
				// deletes that mesh.
				BELMEVANSimpleMesh mesh = BELMEVANSimpleMesh.CreateManagedInstance(NativeMethods.GeoModelGetMesh(m_pGeoModel, i), 0);
				mesh.SetOwnerHandle(m_pGeoModel);
				m_meshes.Add(mesh);
			}
		}
		/// <summary>
		/// The model keeps its own copy of the mesh. index may equal Count to append; any other
		/// index outside the list, or a mesh the model cannot take, inserts nothing and returns
		/// false.
		/// </summary>
		public unsafe bool Insert(int index, BELMEVANSimpleMesh mesh)
		{
			// With 3 meshes, index 3 appends and index 4 is rejected; a mesh whose handle was
			// cleared is rejected too.
			if (m_pGeoModel == null || mesh == null || mesh.gscHandle == null || index < 0 || index > Count)
			{
				return false;
			}
			// The returned pointer is the model's own copy; the new wrapper borrows it, while the
			// caller's mesh stays its own object.
			NativeCore.GSSimpleMesh* pMesh = NativeMethods.GeoModelInsertMesh(m_pGeoModel, index, mesh.gscHandle);
			if (pMesh == null)
			{
				return false;
			}
			BELMEVANSimpleMesh item = BELMEVANSimpleMesh.CreateManagedInstance(pMesh, 0);
			item.SetOwnerHandle(m_pGeoModel);
			// Inserted at the same index as in the model, which keeps list and native order equal.
			m_meshes.Insert(index, item);
			return true;
		}
		/// <summary>
		/// The wrapper of the removed mesh loses its handle; an index outside the list returns
		/// false.
		/// </summary>
		public unsafe bool Remove(int index)
		{
			if (m_pGeoModel == null || index < 0 || index >= Count)
			{
				return false;
			}
			// The native mesh is removed first, then the wrapper is detached, so a caller still
			// holding it gets -1 from MaterialID instead of a call into the model.
			NativeMethods.GeoModelRemoveMesh(m_pGeoModel, index);
			m_meshes[index].ClearHandle();
			m_meshes.RemoveAt(index);
			return true;
		}
		/// <summary>
		/// Detaches every wrapper and drops the list; from then on the m_pGeoModel tests make Count
		/// return 0 and the indexer null before the null list is touched.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pGeoModel = null;
			if (m_meshes != null)
			{
				foreach (BELMEVANSimpleMesh mesh in m_meshes)
				{
					mesh.ClearHandle();
				}
				m_meshes.Clear();
			}
			m_meshes = null;
		}
		public unsafe int Count
		{
			get
			{
				// Count comes from the managed list, not from the model, so it is only right while
				// all changes go through this class.
				if (m_pGeoModel == null)
				{
					return 0;
				}
				return m_meshes.Count;
			}
		}
		public unsafe BELMEVANSimpleMesh this[int index]
		{
			get
			{
				if (m_pGeoModel == null)
				{
					return null;
				}
				// Only the list's own bounds check applies; an index outside 0..Count-1 throws
				// ArgumentOutOfRangeException.
				return m_meshes[index];
			}
			set
			{
				if (m_pGeoModel != null && value != null && value.gscHandle != null)
				{
					// Overwrites the existing mesh in place instead of replacing the wrapper; a
					// null value or one without a handle is ignored.
					m_meshes[index].Reset(value);
				}
			}
		}
		public unsafe int InsertRange(int index, BELMEVANSimpleMesh[] meshes)
		{
			if (m_pGeoModel == null)
			{
				return 0;
			}
			if (meshes == null)
			{
				return 0;
			}
			// Every element is checked before any insert, so one null mesh or cleared handle
			// returns 0 with nothing inserted.
			foreach (BELMEVANSimpleMesh mesh in meshes)
			{
				if (mesh == null || mesh.gscHandle == null)
				{
					return 0;
				}
			}
			int inserted = 0;
			// Inserts at index, index+1 and so on, keeping the array's order; index 2 with three
			// meshes fills positions 2, 3 and 4. If index is past Count, each Insert fails and the
			// result is 0.
			for (int i = 0; i < meshes.Length; i++)
			{
				if (Insert(index + i, meshes[i]))
				{
					inserted++;
				}
			}
			return inserted;
		}
		public unsafe int RemoveRange(int index, int count)
		{
			if (m_pGeoModel == null)
			{
				return 0;
			}
			// index must name an existing mesh even when count is 0, so on an empty collection
			// Clear's call RemoveRange(0, 0) returns 0 and removes nothing.
			if (index < 0 || index >= Count)
			{
				return 0;
			}
			if (count < 0 || index + count > Count)
			{
				return 0;
			}
			for (int i = 0; i < count; i++)
			{
				// Always removes at the same index because later meshes shift down; index 1 and
				// count 2 on four meshes removes the original second and third.
				Remove(index);
			}
			return count;
		}
		public unsafe void Clear()
		{
			if (m_pGeoModel != null)
			{
				RemoveRange(0, Count);
			}
		}
		public unsafe BELMEVANSimpleMesh[] ToArray()
		{
			if (m_pGeoModel == null)
			{
				return new BELMEVANSimpleMesh[0];
			}
			// Each returned mesh is a new wrapper owning a native clone, so it survives later
			// changes to the model and is freed by its own Dispose.
			BELMEVANSimpleMesh[] meshes = m_meshes.ToArray();
			for (int i = 0; i < meshes.Length; i++)
			{
				meshes[i] = new BELMEVANSimpleMesh(meshes[i]);
			}
			return meshes;
		}
		public virtual unsafe System.Collections.IEnumerator GetEnumerator()
		{
			if (m_pGeoModel == null)
			{
				// A collection without a model returns a null enumerator rather than an empty one.
				return null;
			}
			return new MeshesEnumerator(this);
		}
	}
}
namespace ZalveTia.Globe {
	/// <summary>
	/// Holds no state and has only a parameterless constructor.
	/// </summary>
	public class BELMEVANGeoTransform
	{
		public BELMEVANGeoTransform()
		{
		}
	}
}
namespace ZalveTia.Globe {
	/// <summary>
	/// Holds a pointer to a native layer collection; both constructors set m_bDisposable to false
	/// and no shown member frees the collection.
	/// </summary>
	public class BELMEVANLayers
	{
		// 字段
		private protected unsafe NativeCore.GSLayers* m_pLayers;
		private protected bool m_bDisposable;

		// 属性
		internal unsafe NativeCore.GSLayers* gscHandle
		{
			get { return m_pLayers; }
			// The setter attaches the wrapper to a native collection after the parameterless
			// constructor, which leaves the pointer null and every member returning null, -1 or
			// false.
			set { m_pLayers = value; }
		}

		// 构造器
		public unsafe BELMEVANLayers()
		{
			m_pLayers = null;
			m_bDisposable = false;
		}
		internal unsafe BELMEVANLayers(NativeCore.GSLayers* pLayer)
		{
			m_pLayers = pLayer;
			m_bDisposable = false;
		}

		// 方法
		public unsafe BELMEVANLayer this[int index]
		{
			get
			{
				NativeCore.GSLayers* pLayers = m_pLayers;
				if (pLayers != null)
				{
					NativeCore.GSLayer* pLayer = NativeMethods.LayersGetAt(pLayers, index);
					if (pLayer != null)
					{
						// Each read builds a new wrapper, so two reads of the same index return
						// different objects.
						return BELMEVANLayer.CreateManagedInstance(pLayer);
					}
				}
				return null;
			}
		}
		public unsafe BELMEVANLayer GetLayerByID(int nID)
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				NativeCore.GSLayer* pLayer = NativeMethods.LayersGetByID(pLayers, nID);
				if (pLayer != null)
				{
					return BELMEVANLayer.CreateManagedInstance(pLayer);
				}
			}
			return null;
		}
		public unsafe int GetIndexInGroup(BELMEVANLayer layer)
		{
			int index = -1;
			if (m_pLayers != null)
			{
				// Returns -1 without a native collection, otherwise the value LayersGetIndex
				// gives.
				index = NativeMethods.LayersGetIndex(m_pLayers, layer.gscHandle);
			}
			return index;
		}
		public unsafe BELMEVANLayer Add(ZalveTia.Engine.BELMEVANDataset dataset)
		{
			if (dataset != null && dataset.gscHandle != null && m_pLayers != null)
			{
				NativeCore.GSLayer* pLayer = NativeMethods.LayersAdd(m_pLayers, dataset.gscHandle);
				if (pLayer != null)
				{
					return BELMEVANLayer.CreateManagedInstance(pLayer);
				}
			}
			return null;
		}
		public unsafe BELMEVANLayer FindGeLayer()
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				NativeCore.GSLayer* pLayer = NativeMethods.LayersFindGeLayer(pLayers);
				if (pLayer != null)
				{
					return BELMEVANLayer.CreateManagedInstance(pLayer);
				}
			}
			return null;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool Remove(BELMEVANLayer layer)
		{
			if (m_pLayers != null && layer != null)
			{
				// Remove passes 0 as the last argument and RemoveLayerAndDataset passes 1;
				// RemoveAll and RemoveAllLayerAndDataset split the same way on LayersRemoveAll.
				return NativeMethods.LayersRemove(m_pLayers, layer.gscHandle, (byte)0) != 0;
			}
			return false;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool Remove(int nIndex)
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				return NativeMethods.LayersRemove(pLayers, nIndex) != 0;
			}
			return false;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemoveLayerAndDataset(BELMEVANLayer layer)
		{
			bool removed = false;
			if (m_pLayers != null && layer != null && layer.gscHandle != null)
			{
				removed = NativeMethods.LayersRemove(m_pLayers, layer.gscHandle, (byte)1) != 0;
			}
			return removed;
		}
		public unsafe void RemoveAllLayerAndDataset()
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				NativeMethods.LayersRemoveAll(pLayers, 1);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemoveAll()
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				// Returns true once the call is made, whatever the native side did.
				NativeMethods.LayersRemoveAll(pLayers, 0);
				return true;
			}
			return false;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemoveLayerByID(int nID)
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				// Passes the same last argument, 1, as the two dataset variants.
				return NativeMethods.LayersRemoveByID(pLayers, nID, 1) != 0;
			}
			return false;
		}
		public unsafe void MoveUp(int nCurIndex)
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				// The index is passed unchecked, so range handling rests with the native call;
				// MoveDown and MoveTo do the same.
				NativeMethods.LayersMoveUp(pLayers, nCurIndex);
			}
		}
		public unsafe void MoveDown(int nCurIndex)
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				NativeMethods.LayersMoveDown(pLayers, nCurIndex);
			}
		}
		public unsafe void MoveTo(int nFromIndex, int nToIndex)
		{
			NativeCore.GSLayers* pLayers = m_pLayers;
			if (pLayers != null)
			{
				NativeMethods.LayersMoveTo(pLayers, nFromIndex, nToIndex);
			}
		}
	}
}
namespace ZalveTia.Globe {
	/// <summary>
	/// A terrain that starts detached, with no native terrain and nothing owned; the internal
	/// constructor hands the pointer and clone flag to the base.
	/// </summary>
	public class BELMEVANTerrainGroup : BELMEVANTerrain
	{
		// 构造器
		public unsafe BELMEVANTerrainGroup()
		{
			m_pTerrain = null;
			m_bDisposable = false;
		}
		internal unsafe BELMEVANTerrainGroup(NativeCore.GSTerrain* pTerrain, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCloned)
			: base(pTerrain, bCloned)
		{
		}
	}
	/// <summary>
	/// Mirrors the layer collection, but lookups build wrappers with new BELMEVANTerrain(pointer,
	/// false); Add takes either an existing terrain or a dataset, both through TerrainsAdd.
	/// </summary>
	public class BELMEVANTerrains
	{
		// 字段
		private protected unsafe NativeCore.GSTerrains* m_pTerrains;
		private protected bool m_bDisposable;

		// 属性
		internal unsafe NativeCore.GSTerrains* gscHandle
		{
			get { return m_pTerrains; }
			set { m_pTerrains = value; }
		}

		// 构造器
		public unsafe BELMEVANTerrains()
		{
			m_pTerrains = null;
			m_bDisposable = false;
		}
		internal unsafe BELMEVANTerrains(NativeCore.GSTerrains* pTerrains)
		{
			m_pTerrains = pTerrains;
			m_bDisposable = false;
		}

		// 方法
		public unsafe BELMEVANTerrain this[int index]
		{
			get
			{
				NativeCore.GSTerrains* pTerrains = m_pTerrains;
				if (pTerrains != null)
				{
					NativeCore.GSTerrain* pTerrain = NativeMethods.TerrainsGetAt(pTerrains, index);
					if (pTerrain != null)
					{
						return new BELMEVANTerrain(pTerrain, false);
					}
				}
				return null;
			}
		}
		public unsafe BELMEVANTerrain GetTerrainByID(int nID)
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				NativeCore.GSTerrain* pTerrain = NativeMethods.TerrainsGetByID(pTerrains, nID);
				if (pTerrain != null)
				{
					return new BELMEVANTerrain(pTerrain, false);
				}
			}
			return null;
		}
		public unsafe int GetIndexInGroup(BELMEVANTerrain terrain)
		{
			int index = -1;
			if (m_pTerrains != null)
			{
				index = NativeMethods.TerrainsGetIndex(m_pTerrains, terrain.gscHandle);
			}
			return index;
		}
		public unsafe BELMEVANTerrain Add(BELMEVANTerrain terrain)
		{
			if (terrain != null && terrain.gscHandle != null && m_pTerrains != null)
			{
				NativeCore.GSTerrain* pTerrain = NativeMethods.TerrainsAdd(m_pTerrains, terrain.gscHandle);
				if (pTerrain != null)
				{
					return new BELMEVANTerrain(pTerrain, false);
				}
			}
			return null;
		}
		public unsafe BELMEVANTerrain Add(ZalveTia.Engine.BELMEVANDataset dataset)
		{
			if (dataset != null && dataset.gscHandle != null && m_pTerrains != null)
			{
				NativeCore.GSTerrain* pTerrain = NativeMethods.TerrainsAdd(m_pTerrains, dataset.gscHandle);
				if (pTerrain != null)
				{
					return new BELMEVANTerrain(pTerrain, false);
				}
			}
			return null;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool Remove(int nIndex)
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				return NativeMethods.TerrainsRemove(pTerrains, nIndex) != 0;
			}
			return false;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool Remove(BELMEVANTerrain terrain)
		{
			if (m_pTerrains != null && terrain != null)
			{
				return NativeMethods.TerrainsRemove(m_pTerrains, terrain.gscHandle, (byte)0) != 0;
			}
			return false;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemoveTerrainByID(int nID)
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				// Passes 1 as the last argument, the same value RemoveTerrainAndDataset and
				// RemoveAllTerrainAndDataset use, while Remove(terrain) and RemoveAll pass 0.
				return NativeMethods.TerrainsRemoveByID(pTerrains, nID, 1) != 0;
			}
			return false;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemoveTerrainAndDataset(BELMEVANTerrain terrain)
		{
			bool removed = false;
			if (m_pTerrains != null && terrain != null && terrain.gscHandle != null)
			{
				removed = NativeMethods.TerrainsRemove(m_pTerrains, terrain.gscHandle, (byte)1) != 0;
			}
			return removed;
		}
		public unsafe void RemoveAllTerrainAndDataset()
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				NativeMethods.TerrainsRemoveAll(pTerrains, 1);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemoveAll()
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				NativeMethods.TerrainsRemoveAll(pTerrains, 0);
				return true;
			}
			return false;
		}
		public unsafe void MoveUp(int nCurIndex)
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				NativeMethods.TerrainsMoveUp(pTerrains, nCurIndex);
			}
		}
		public unsafe void MoveDown(int nCurIndex)
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				NativeMethods.TerrainsMoveDown(pTerrains, nCurIndex);
			}
		}
		public unsafe void MoveTo(int nFromIndex, int nToIndex)
		{
			NativeCore.GSTerrains* pTerrains = m_pTerrains;
			if (pTerrains != null)
			{
				NativeMethods.TerrainsMoveTo(pTerrains, nFromIndex, nToIndex);
			}
		}
	}
}
namespace ZalveTia.Data {
	/// <summary>
	/// Stores its pointer in the base class as a general style and casts it back to the
	/// polygon-style type for each specific native call.
	/// </summary>
	public class BELMEVANSimplePolygonStyle3D : BELMEVANPolygonStyle3D
	{
		// 构造器
		public unsafe BELMEVANSimplePolygonStyle3D(BELMEVANSimplePolygonStyle3D style3D)
		{
			// The copy always owns a native clone of the source's style.
			m_pStyle = NativeMethods.StyleClone(style3D.m_pStyle);
			m_bDisposable = true;
		}
		internal unsafe BELMEVANSimplePolygonStyle3D(NativeCore.GSSimplePolygonStyle3D* pStyle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCloned)
		{
			if (bCloned)
			{
				m_pStyle = NativeMethods.StyleClone((NativeCore.GSStyle*)pStyle);
				m_bDisposable = true;
			}
			else
			{
				m_pStyle = (NativeCore.GSStyle*)pStyle;
				m_bDisposable = false;
			}
		}

		// 属性
		public unsafe System.Drawing.Color FillColor
		{
			get
			{
				NativeCore.GSStyle* pStyle = m_pStyle;
				if (pStyle != null)
				{
					return BELMEVANConverter.ToColor(NativeMethods.SimplePolygonStyleGetFillColor((NativeCore.GSSimplePolygonStyle3D*)pStyle));
				}
				// A style without a native handle reports White.
				return System.Drawing.Color.White;
			}
		}
		public unsafe BELMEVANTextureParam TextureParam
		{
			get
			{
				NativeCore.GSStyle* pStyle = m_pStyle;
				if (pStyle != null)
				{
					NativeCore.GSTextureParam* pParam = NativeMethods.SimplePolygonStyleGetTextureParam((NativeCore.GSSimplePolygonStyle3D*)pStyle);
					if (pParam != null)
					{
						// A new wrapper is made on each read, over the parameter object the style
						// returns.
						return new BELMEVANTextureParam(pParam, false);
					}
				}
				return null;
			}
			set
			{
				NativeCore.GSStyle* pStyle = m_pStyle;
				if (pStyle != null)
				{
					if (value == null)
					{
						// Null clears the texture parameter on the native style.
						NativeMethods.SimplePolygonStyleSetTextureParam((NativeCore.GSSimplePolygonStyle3D*)pStyle, null);
					}
					else
					{
						NativeMethods.SimplePolygonStyleSetTextureParam((NativeCore.GSSimplePolygonStyle3D*)m_pStyle, value.gscHandle);
					}
				}
			}
		}

		// 方法
		public override unsafe BELMEVANStyle Clone()
		{
			if (m_pStyle == null)
			{
				// Unlike the property getters, which fall back to defaults, Clone throws
				// ObjectDisposedException once the handle is null.
				throw new System.ObjectDisposedException("BELMEVANSimplePolygonStyle3D", InternationalResources.GetString(InternationalResources.InnerHandleNull));
			}
			return new BELMEVANSimplePolygonStyle3D(this);
		}
	}
}
