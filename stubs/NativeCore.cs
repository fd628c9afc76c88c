// Plain stand-in of the native globe engine (see README): it keeps what callers give it and computes plain results; it renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

public static unsafe partial class NativeCore
{
    internal sealed class State
    {
        public string Kind;
        public Dictionary<string, object> Bag = new Dictionary<string, object>();
        public Dictionary<string, List<IntPtr>> Lists = new Dictionary<string, List<IntPtr>>();
    }

    static readonly Dictionary<IntPtr, State> states = new Dictionary<IntPtr, State>();
    static readonly Dictionary<string, IntPtr> strings = new Dictionary<string, IntPtr>();

    internal static void* Alloc(ulong size)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 16ul));
        for (ulong i = 0; i < Math.Max(size, 16ul); i++) ((byte*)p)[i] = 0;
        lock (states) states[p] = new State();
        return (void*)p;
    }

    internal static void* Make(string kind, ulong size = 64) { void* p = Alloc(size); St(p).Kind = kind; return p; }
    internal static T* Make<T>(string kind, ulong size = 64) where T : unmanaged => (T*)Make(kind, size);

    internal static void Free(void* p) { lock (states) if (p == null || !states.Remove((IntPtr)p)) return; Marshal.FreeHGlobal((IntPtr)p); }

    internal static State St(void* p) { lock (states) return p != null && states.TryGetValue((IntPtr)p, out State s) ? s : null; }

    internal static string KindOf(void* p) => St(p)?.Kind;

    internal static bool Is(void* p, string kind) => KindOf(p) == kind;

    internal static T Get<T>(void* p, string key, T def = default)
    {
        State s = St(p);
        if (s == null || !s.Bag.TryGetValue(key, out object v) || v == null) return def;
        if (v is T t) return t;
        Type u = typeof(T).IsEnum ? Enum.GetUnderlyingType(typeof(T)) : typeof(T);
        object c = Convert.ChangeType(v is Enum ? Convert.ToInt64(v) : v, u);
        return typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), c) : (T)c;
    }

    internal static void Set(void* p, string key, object v) { State s = St(p); if (s != null) s.Bag[key] = v; }

    internal static int Flag(void* p, string key, bool def = false) => Get(p, key, def) ? 1 : 0;

    internal static void* Self<T>(ref T s) where T : unmanaged { fixed (T* p = &s) return p; }

    internal static void* Ptr(void* p, string key) => (void*)Get(p, key, IntPtr.Zero);

    internal static void SetPtr(void* p, string key, void* v) => Set(p, key, (IntPtr)v);

    internal static List<IntPtr> List(void* p, string key)
    {
        State s = St(p);
        if (s == null) return new List<IntPtr>();
        if (!s.Lists.TryGetValue(key, out List<IntPtr> l)) s.Lists[key] = l = new List<IntPtr>();
        return l;
    }

    internal static void* At(void* p, string key, int i) { List<IntPtr> l = List(p, key); return i >= 0 && i < l.Count ? (void*)l[i] : null; }

    // With keepKind the target stays its own kind; from another kind it takes the source's values over its own.
    internal static void CopyState(void* dst, void* src, bool keepKind = false)
    {
        State d = St(dst), s = St(src);
        if (d == null || s == null) return;
        bool merge = keepKind && d.Kind != s.Kind;
        if (!keepKind) d.Kind = s.Kind;
        d.Bag = (merge ? d.Bag.Where(e => !s.Bag.ContainsKey(e.Key)).Concat(s.Bag) : s.Bag).ToDictionary(e => e.Key, e => e.Value is Array a ? a.Clone() : e.Value);
        d.Lists = (merge ? d.Lists.Where(e => !s.Lists.ContainsKey(e.Key)).Concat(s.Lists) : s.Lists).ToDictionary(e => e.Key, e => new List<IntPtr>(e.Value));
    }

    internal static void* Clone(void* p)
    {
        if (St(p) == null) return null;
        void* c = Alloc(64);
        CopyState(c, p);
        return c;
    }

    internal static GSString* Str(string s)
    {
        lock (strings)
        {
            if (!strings.TryGetValue(s, out IntPtr p)) { GSString* g = Make<GSString>("GSString"); g->m_pText = Marshal.StringToHGlobalUni(s); strings[s] = p = (IntPtr)g; }
            return (GSString*)p;
        }
    }

    internal static T* Clone<T>(T* p) where T : unmanaged => (T*)Clone((void*)p);
}
