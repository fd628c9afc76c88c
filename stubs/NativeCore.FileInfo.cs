// Plain stand-in of the native globe engine (see README): the JSON and LAS file checkers; the SDK gives them no file, so a check reads nothing and finds nothing.
public static unsafe partial class NativeCore
{
    public partial struct GSJsonFileInfo
    {
        public enum CheckJsonMode { }

        public GSJsonFileInfo* Construct() { fixed (GSJsonFileInfo* p = &this) return p; }
        public void Destruct() { }
        public void SetCheckMode(CheckJsonMode mode) { }
        public void startCheck() { }
        public bool isDji() => false;
        public bool isJsonPointCloud() => false;
        public bool isJsonModel() => false;
        public bool pointClodRGB() => false;
        public bool pointClodRetNum() => false;
        public bool pointClodIntend() => false;
        public bool pointClodClassification() => false;
    }

    public partial struct GSLasFileInfo
    {
        public GSLasFileInfo* Construct() { fixed (GSLasFileInfo* p = &this) return p; }
        public void Destruct() { }
        public bool startCheck() => false;
        public bool isDriFile() => false;
        public int getEPSGCode() => 0;
    }
}
