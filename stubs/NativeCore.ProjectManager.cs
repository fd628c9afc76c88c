// Plain stand-in of the native globe engine (see README): the engine-wide project manager; removing and making current answer for the projects it holds.
using System.Collections.Generic;

public static unsafe partial class NativeCore
{
    public partial struct BELMEVANProjectManager
    {
        static BELMEVANProjectManager* instance;

        static List<int> Projects(BELMEVANProjectManager* p) { List<int> l = Get<List<int>>(p, "Projects"); if (l == null) Set(p, "Projects", l = new List<int>()); return l; }

        public static BELMEVANProjectManager* getInstance() => instance != null ? instance : (instance = Make<BELMEVANProjectManager>("BELMEVANProjectManager"));
        public static int RemoveProject(BELMEVANProjectManager* p, int id) { if (!Projects(p).Remove(id)) return 0; if (Get(p, "CurProject", -1) == id) Set(p, "CurProject", -1); return 1; }
        public static int SetCurProject(BELMEVANProjectManager* p, int id) { if (!Projects(p).Contains(id)) return 0; Set(p, "CurProject", id); return 1; }
        internal static void ReleaseResource(BELMEVANProjectManager* p) { Projects(p).Clear(); Set(p, "CurProject", -1); }
    }
}
