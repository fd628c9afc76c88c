/*
 * Owns a native LAS file inspector in a 248-byte unmanaged block. The constructor builds it in
 * place, and Destroy destructs and frees it when called from Dispose or the finalizer. startCheck
 * reports whether the native read succeeded; isDJIFile and getEPSGCode read from the same native
 * object.
 */
using System;
using System.Runtime.InteropServices;

using GSC = NativeCore;
namespace ZalveTia.Globe
{
    public class BELMEVANLasFileInfo :
        IDisposable
    {
        private unsafe GSC.GSLasFileInfo* _lasInfo;
        public unsafe BELMEVANLasFileInfo()
        {
            
            GSC.GSLasFileInfo* p = (GSC.GSLasFileInfo*)Marshal.AllocHGlobal(248);
            GSC.GSLasFileInfo* info = null;
            bool revertAllocation = true;
            try
            {
                if (p != null)
                {
                    // If Construct throws, revertAllocation is still true and the finally frees
                    // the block before the exception leaves the constructor.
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
            _lasInfo = info;
            GC.KeepAlive(this);
        }

        ~BELMEVANLasFileInfo()
        {
            Dispose(false);
        }

        private unsafe void Destroy()
        {
            GSC.GSLasFileInfo* p = _lasInfo;
            if (p != null)
            {
                p->Destruct();
                Marshal.FreeHGlobal((IntPtr)p);
            }
            _lasInfo = null;
        }

        //返回是否读取成功
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool startCheck()
        {
            GSC.GSLasFileInfo* p = _lasInfo;
            if (p != null)
            {
                var ret = p->startCheck();
                // Any failure, including a disposed object, comes back as false.
                if (ret)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                return false;
            }
            return false;
        }

        //返回是否是大疆发射的las文件
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isDJIFile()
        {
            GSC.GSLasFileInfo* p = _lasInfo;
            if (p != null)
            {
                var ret = p->isDriFile();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        public unsafe int getEPSGCode()
        {
            GSC.GSLasFileInfo* p = _lasInfo;
            if (p != null)
            {
                // The native code is passed through unchanged; -1 is the value returned after
                // disposal.
                var ret = p->getEPSGCode();
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return -1;
        }

        protected virtual void Dispose([param: MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Ignores disposing; both paths call Destroy, which nulls _lasInfo so a repeated call
            // does nothing.
            Destroy();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Destroy keeps the finalizer from running on this
            // instance.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
