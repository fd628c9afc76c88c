/*
 * Changes projects through the native project manager obtained from getInstance(), turning its
 * nonzero integer result into true. SetCurProject and RemovePorject both take an existing project
 * ID, and the native side decides whether that ID is valid.
 */
using System.Runtime.InteropServices;


using GSC = NativeCore;

namespace ZalveTia.Data
{
    public class BELMEVANProjectManager
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool RemovePorject(int nProjectID)
        {
            return GSC.BELMEVANProjectManager.RemoveProject(GSC.BELMEVANProjectManager.getInstance(), nProjectID) != 0;
        }

        // Providing the known project ID to set current project.
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool SetCurProject(int nProjectID)
        {
            return GSC.BELMEVANProjectManager.SetCurProject(GSC.BELMEVANProjectManager.getInstance(), nProjectID) != 0;
        }
    }
}
