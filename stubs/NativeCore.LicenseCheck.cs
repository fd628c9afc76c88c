// Plain stand-in of the native globe engine (see README): the licence checker, standing in for a licence server; it always refuses.
public static unsafe partial class NativeCore
{
    public partial struct BELMEVANLicenseCheck
    {
        public static BELMEVANLicenseCheck* New() => Make<BELMEVANLicenseCheck>("BELMEVANLicenseCheck");
        public static int GetLicType(BELMEVANLicenseCheck* p) => 0;
        public static void ReLoadFileLic(BELMEVANLicenseCheck* p) { }
        public static void ReLoadHardLic(BELMEVANLicenseCheck* p) { }
        public static void ReLoadNetLic(BELMEVANLicenseCheck* p) { }
    }
}
