/*
 * Forwards license queries and reloads to the native license checker, and fetches the receiver
 * with New() before every call. GetLicType turns the native integer into EnumLicType. ReLoad runs
 * the file, hardware-lock and online-server reloads in that fixed order.
 */
using GSDataC = NativeCore;

namespace ZalveTia.Data
{
    public static class BELMEVANLicenseCheck
    {
        static unsafe BELMEVANLicenseCheck()
        {

        }

        public static unsafe EnumLicType GetLicType()
        {
            int i = GSDataC.BELMEVANLicenseCheck.GetLicType(GSDataC.BELMEVANLicenseCheck.New());
            // The cast has no range check, so a native value with no named EnumLicType member
            // still comes back as that raw number.
            return (EnumLicType)i;
        }

        public static unsafe void ReLoadFileLic()
        {
            GSDataC.BELMEVANLicenseCheck.ReLoadFileLic(GSDataC.BELMEVANLicenseCheck.New());
        }

        //重新加载硬件锁许可
        public static unsafe void ReLoadHardLic()
        {
            GSDataC.BELMEVANLicenseCheck.ReLoadHardLic(GSDataC.BELMEVANLicenseCheck.New());
        }

        //重新加载在线服务器许可
        public static unsafe void ReLoadNetLic()
        {
            GSDataC.BELMEVANLicenseCheck.ReLoadNetLic(GSDataC.BELMEVANLicenseCheck.New());
        }

        public static unsafe void ReLoad()
        {
            GSDataC.BELMEVANLicenseCheck.ReLoadFileLic(GSDataC.BELMEVANLicenseCheck.New());
            GSDataC.BELMEVANLicenseCheck.ReLoadHardLic(GSDataC.BELMEVANLicenseCheck.New());
            GSDataC.BELMEVANLicenseCheck.ReLoadNetLic(GSDataC.BELMEVANLicenseCheck.New());
        }
    }
}
