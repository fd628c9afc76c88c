/*
 * Wraps one native download object that this instance allocates and owns. Each download call
 * forwards to a native fetch function and translates the native NetError code into the managed
 * DownLoadResult, with any unlisted code reported as NE_FETCH_FAILED. Progress handlers are kept
 * in a static field, so every instance shares them and they are raised with no sender. Dispose, or
 * the finalizer if Dispose is never called, deletes the native object and clears the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZalveTia.Data;
using GSC = NativeCore;

namespace ZalveTia.Globe
{
	public class BELMEVANImageDownLoad : IDisposable
	{
		/// <summary>
		/// Set by the constructor and cleared by Dispose(bool); it stays null if the native
		/// allocation returned null.
		/// </summary>
		private protected unsafe GSC.DataDownLoad* m_DataDownLoad;

		public double m_dNoValueHeight;

		/// <summary>
		/// Static, so a handler added through any instance is shared by all instances of this
		/// class, and it stays registered after that instance is disposed.
		/// </summary>
		protected static SteppedEventHandler m_stepped;

		private DownLoadType m_DownLoadType;

		private string m_SavePath;

		private int m_DownLoadLevel;

		private int m_ThreadNUM;

		private BELMEVANGeoPolygon3D m_DownLoadBoundsPolygon;

		public unsafe BELMEVANImageDownLoad()
		{
			// Allocates a 200-byte native block, then runs the native constructor on it; a null
			// block skips construction and leaves the field null.
			GSC.DataDownLoad* dataDownLoad = (GSC.DataDownLoad*)Module1.@new(200ul);
			GSC.DataDownLoad* constructed;
			try
			{
				constructed = (dataDownLoad != null) ? Module1.DataDownLoad_Construct(dataDownLoad) : null;
			}
			catch
			{
				// If the native constructor throws, the raw block is freed before rethrowing, so a
				// failed construction leaks nothing.
				Module1.delete(dataDownLoad);
				throw;
			}
			m_DataDownLoad = constructed;
		}

		/// <summary>
		/// Add and remove change the shared static list, not per-instance state.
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

		/// <summary>
		/// Raises the shared handlers with a null sender because no instance is tied to the static
		/// field; with no handlers it does nothing.
		/// </summary>
		internal static void OnStepped(SteppedEventArgs args)
		{
			if (m_stepped != null)
			{
				m_stepped(null, args);
			}
		}

		/// <summary>
		/// Translates the managed type to the native value of the same name; a value not listed in
		/// the switch leaves nativeType at the native enum's default value.
		/// </summary>
		public unsafe DownLoadResult DownLoadImageToPath(DownLoadType downLoadType, int iLevel, int iRow, int iCol)
		{
			DownLoadResult result = DownLoadResult.NE_FETCH_OK;
			GSC.DataDownLoad.DownLoadType nativeType = default(GSC.DataDownLoad.DownLoadType);
			switch (downLoadType)
			{
			case DownLoadType.DLT_GuGeTerrain:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_GuGeTerrain;
				break;
			case DownLoadType.DLT_GuGeImage:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_GuGeImage;
				break;
			case DownLoadType.DLT_TDTImage:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_TDTImage;
				break;
			case DownLoadType.DLT_TDTAnnotationCIA:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_TDTAnnotationCIA;
				break;
			case DownLoadType.DLT_TDTAnnotationEVA:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_TDTAnnotationEVA;
				break;
			case DownLoadType.DLT_GuGeImage_TDTAnnotationCIA:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_GuGeImage_TDTAnnotationCIA;
				break;
			case DownLoadType.DLT_GuGeImage_TDTAnnotationEVA:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_GuGeImage_TDTAnnotationEVA;
				break;
			case DownLoadType.DLT_TDTImage_TDTAnnotationCIA:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_TDTImage_TDTAnnotationCIA;
				break;
			case DownLoadType.DLT_TDTImage_TDTAnnotationEVA:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_TDTImage_TDTAnnotationEVA;
				break;
			case DownLoadType.DLT_GaoDeRoad:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_GaoDeRoad;
				break;
			case DownLoadType.DLT_GuGeImageTerrain:
				nativeType = GSC.DataDownLoad.DownLoadType.DLT_GuGeImageTerrain;
				break;
			}
			// Native codes are mapped one-for-one to managed results; for example
			// NE_FETCH_NOT_FOUND returns NE_FETCH_NOT_FOUND, while any code not listed returns
			// NE_FETCH_FAILED.
			switch (Module1.fetchImageToPath(m_DataDownLoad, nativeType, iLevel, iRow, iCol))
			{
			case GSC.NetError.NE_FETCH_OK:
				result = DownLoadResult.NE_FETCH_OK;
				break;
			case GSC.NetError.NE_FETCH_MALLOC_FAILED:
				result = DownLoadResult.NE_FETCH_MALLOC_FAILED;
				break;
			case GSC.NetError.NE_FETCH_SMALL_BUFFER:
				result = DownLoadResult.NE_FETCH_SMALL_BUFFER;
				break;
			case GSC.NetError.NE_FETCH_CURL_ERROR:
				result = DownLoadResult.NE_FETCH_CURL_ERROR;
				break;
			case GSC.NetError.NE_FETCH_CURL_INIT_FAILED:
				result = DownLoadResult.NE_FETCH_CURL_INIT_FAILED;
				break;
			case GSC.NetError.NE_FETCH_CORRUPT_DATA:
				result = DownLoadResult.NE_FETCH_CORRUPT_DATA;
				break;
			case GSC.NetError.NE_FETCH_FAILED:
				result = DownLoadResult.NE_FETCH_FAILED;
				break;
			case GSC.NetError.NE_FETCH_NOT_FOUND:
				result = DownLoadResult.NE_FETCH_NOT_FOUND;
				break;
			case GSC.NetError.NE_GE_FORBIDEN:
				result = DownLoadResult.NE_GE_FORBIDEN;
				break;
			case GSC.NetError.NE_AUTH_FAILED:
				result = DownLoadResult.NE_AUTH_FAILED;
				break;
			default:
				result = DownLoadResult.NE_FETCH_FAILED;
				break;
			}
			return result;
		}

		/// <summary>
		/// Same flow as DownLoadImageToPath but takes no type argument; it calls the terrain fetch
		/// and maps its result with the same table.
		/// </summary>
		public unsafe DownLoadResult DownLoadTerrainToPath(int iLevel, int iRow, int iCol)
		{
			DownLoadResult result = DownLoadResult.NE_FETCH_OK;
			switch (Module1.fetchTerrainToPath(m_DataDownLoad, iLevel, iRow, iCol))
			{
			case GSC.NetError.NE_FETCH_OK:
				result = DownLoadResult.NE_FETCH_OK;
				break;
			case GSC.NetError.NE_FETCH_MALLOC_FAILED:
				result = DownLoadResult.NE_FETCH_MALLOC_FAILED;
				break;
			case GSC.NetError.NE_FETCH_SMALL_BUFFER:
				result = DownLoadResult.NE_FETCH_SMALL_BUFFER;
				break;
			case GSC.NetError.NE_FETCH_CURL_ERROR:
				result = DownLoadResult.NE_FETCH_CURL_ERROR;
				break;
			case GSC.NetError.NE_FETCH_CURL_INIT_FAILED:
				result = DownLoadResult.NE_FETCH_CURL_INIT_FAILED;
				break;
			case GSC.NetError.NE_FETCH_CORRUPT_DATA:
				result = DownLoadResult.NE_FETCH_CORRUPT_DATA;
				break;
			case GSC.NetError.NE_FETCH_FAILED:
				result = DownLoadResult.NE_FETCH_FAILED;
				break;
			case GSC.NetError.NE_FETCH_NOT_FOUND:
				result = DownLoadResult.NE_FETCH_NOT_FOUND;
				break;
			case GSC.NetError.NE_GE_FORBIDEN:
				result = DownLoadResult.NE_GE_FORBIDEN;
				break;
			case GSC.NetError.NE_AUTH_FAILED:
				result = DownLoadResult.NE_AUTH_FAILED;
				break;
			default:
				result = DownLoadResult.NE_FETCH_FAILED;
				break;
			}
			return result;
		}

		/// <summary>
		/// Deletes the native object whatever the value of disposing, so the finalizer path also
		/// releases native memory.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Module1.delete(m_DataDownLoad);
			// Clearing the pointer means later fetch calls pass null instead of freed memory.
			m_DataDownLoad = null;
		}

		/// <summary>
		/// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
		/// </summary>
		~BELMEVANImageDownLoad()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from calling Dispose(false) again and deleting the object a
			// second time.
			GC.SuppressFinalize(this);
		}
	}
}
