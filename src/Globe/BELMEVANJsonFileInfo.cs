/*
 * Owns a native JSON file inspector in unmanaged memory for the wrapper's lifetime. The
 * constructor builds it in place, CheckMode and startCheck drive the native check, and the query
 * methods read its results: file type, DJI origin and which point cloud attributes are present.
 * Dispose or the finalizer destructs and frees it once; afterwards every query returns false or
 * Undefined.
 */
using System;
using System.Runtime.InteropServices;

using GSC = NativeCore;

namespace ZalveTia.Globe
{
    public class BELMEVANJsonFileInfo :
        IDisposable
    {
        /// <summary>
        /// Null before construction finishes and after Destroy; every member checks it before use.
        /// </summary>
        private unsafe GSC.GSJsonFileInfo* _jsonInfo;

        public unsafe BELMEVANJsonFileInfo()
        {
            // A raw 120-byte unmanaged block is allocated and the native object is constructed in
            // it; revertAllocation makes the finally free the block if Construct throws, so a
            // failed construction leaks nothing.
            GSC.GSJsonFileInfo* p = (GSC.GSJsonFileInfo*)Marshal.AllocHGlobal(120);
            GSC.GSJsonFileInfo* info = null;
            bool revertAllocation = true;
            try
            {
                if (p != null)
                {
                    info = p->Construct();
                }
                revertAllocation = false;
            }
            finally
            {
                if (revertAllocation)
                {
                    Marshal.FreeHGlobal((IntPtr)p);
                }
            }
            _jsonInfo = info;
            // GC.KeepAlive, here and throughout, keeps the wrapper reachable until the native call
            // returns, so the finalizer cannot free _jsonInfo while it is still in use.
            GC.KeepAlive(this);
        }

        ~BELMEVANJsonFileInfo()
        {
            Dispose(false);
        }

        private unsafe void Destroy()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                // Destruct runs before FreeHGlobal because the block only holds the object.
                // Setting the field to null afterwards makes any later Destroy, such as a repeated
                // Dispose, do nothing.
                p->Destruct();
                Marshal.FreeHGlobal((IntPtr)p);
            }
            _jsonInfo = null;
        }

        public unsafe EnumCheckJsonType CheckMode
        {
            // Write-only: the managed enum value is cast straight to the native check mode, so
            // their numeric values must line up.
            set
            {
                GSC.GSJsonFileInfo* p = _jsonInfo;
                if (p != null)
                {
                    p->SetCheckMode((GSC.GSJsonFileInfo.CheckJsonMode)value);
                }
                GC.KeepAlive(this);

            }
        }


        /// <summary>
        /// Runs the native check and returns nothing; results are read through the query methods.
        /// </summary>
        public unsafe void startCheck()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                p->startCheck();
            }
            GC.KeepAlive(this);
        }

        //返回json文件的类型
        public unsafe EnumLayerType getType()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                // Point cloud is tested first, so a file reported as both point cloud and model is
                // classed as GS3DTilesPointLayer; a file that is neither gives Undefined.
                if (p->isJsonPointCloud())
                {
                    GC.KeepAlive(this);
                    return EnumLayerType.GS3DTilesPointLayer;
                }
                else if (_jsonInfo->isJsonModel())
                {
                    GC.KeepAlive(this);
                    return EnumLayerType.GS3DTilesLayer;
                }
                else
                    return EnumLayerType.Undefined;
            }
            return EnumLayerType.Undefined;
            
        }

        //返回是否是DJI发射的json文件
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isDJI()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->isDji();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isPointCloud()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->isJsonPointCloud();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isModel()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->isJsonModel();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool hasPointCloudRGB()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->pointClodRGB();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool hasPointCloudReturnNumber()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->pointClodRetNum();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool hasPointCloudIntensity()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->pointClodIntend();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool hasPointCloudClassification()
        {
            GSC.GSJsonFileInfo* p = _jsonInfo;
            if (p != null)
            {
                var ret = p->pointClodClassification();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }


    
        protected virtual void Dispose([param: MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is not used: both Dispose and the finalizer call Destroy.
            Destroy();
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize after Destroy stops the finalizer from running for an object that
            // is already freed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
