// Plain stand-in of the native globe engine (see README): geometries of every kind keep their settings, their parts as point arrays and their own copies of what is attached to them (deep-copied and freed with them); bounds, areas, reversing, part removal, redundant points, densifying, smoothing, self-intersections and polygon-to-polyline conversion are computed from those points.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

public static unsafe partial class NativeCore
{
    public partial struct GSGeometry { public enum GSEGeometryType { GSGeoUnknown, GSGeoPolyline3D, GSGeoPolygon3D, GSGeoPoint3D, GSGeoMarker, GSGeoDynamicPoint3D, GSGeoDynamicMarker, GSGeoDynamicImagePolyline3D, GSGeoDynamicImagePolygon3D, GSGeoArrow, GSGeoRectangle, GSGeoPie, GSGeoEllipsePie, GSGeoEllipFrustumEntity, GSGeoRangeEllipFrustumEntity, GSGeoRangeEllipsoidEntity, GSGeoRangeEllipCylinderEntity, GSGeoScreenImage, GSGeoScreenText, GSGeoGroundOverlay, GSGeoFountain, GSGeoDynamicRoute, GSGeoFrameAnimation, GSGeoSkeletonAnimation, GSGeoModel, GSGeoModelBag, GSGeoModelLOD, GSGeoMultiGeometry, GSGeoRain, GSGeoSnow } }

    internal static partial class DLLImport
    {
        static readonly Dictionary<IntPtr, Dictionary<int, (double[] src, IntPtr blk)>> geoBlocks = new Dictionary<IntPtr, Dictionary<int, (double[] src, IntPtr blk)>>();

        static double[][] GeoParts(void* p) => Get<double[][]>(p, "parts") ?? new double[0][];
        static double[] GeoPart(void* p, int i) { double[][] a = GeoParts(p); return i >= 0 && i < a.Length ? a[i] : null; }
        static List<double[]> GeoPts(double[] a) => Enumerable.Range(0, a.Length / 3).Select(k => new[] { a[3 * k], a[3 * k + 1], a[3 * k + 2] }).ToList();
        static double[] GeoFlat(IEnumerable<double[]> l) => l.SelectMany(q => q).ToArray();
        static bool GeoSame(double[] a, double[] b) => a[0] == b[0] && a[1] == b[1] && a[2] == b[2];
        static bool GeoIsClosed(List<double[]> l) => l.Count > 1 && GeoSame(l[0], l[l.Count - 1]);
        static List<double[]> GeoClosed(List<double[]> l) => l.Count == 0 || GeoIsClosed(l) ? l : l.Concat(l.Take(1)).ToList();
        static List<double[]> GeoOpened(List<double[]> l) => GeoIsClosed(l) ? l.Take(l.Count - 1).ToList() : l;
        static List<double[]> GeoRing(List<double[]> l, Func<List<double[]>, List<double[]>> f) => GeoIsClosed(l) || l.Count == 0 ? f(l) : GeoOpened(f(GeoClosed(l)));
        static double GeoDist(double[] a, double[] b) => Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1]));
        static int GeoMap(void* p, Func<List<double[]>, IEnumerable<List<double[]>>> f) { double[][] a = GeoParts(p); Set(p, "parts", a.SelectMany(q => f(GeoPts(q))).Select(GeoFlat).ToArray()); return a.Length > 0 ? 1 : 0; }
        static int GeoRemovePart(void* p, int i) { List<double[]> a = GeoParts(p).ToList(); if (i < 0 || i >= a.Count) return 0; a.RemoveAt(i); Set(p, "parts", a.ToArray()); return 1; }

        static int GeoSetPart(void* p, int i, GSPoint3d* pts, int n)
        {
            List<double[]> a = GeoParts(p).ToList();
            if (St(p) == null || i < 0 || i > a.Count || n < 0 || (pts == null && n > 0)) return 0;
            double[] v = new double[3 * n];
            for (int k = 0; k < v.Length; k++) v[k] = ((double*)pts)[k];
            if (i == a.Count) a.Add(v); else a[i] = v;
            Set(p, "parts", a.ToArray());
            return 1;
        }

        static GSPoint3d* GeoBlock(void* p, int i)
        {
            double[] s = GeoPart(p, i);
            if (s == null) return null;
            lock (geoBlocks)
            {
                if (!geoBlocks.TryGetValue((IntPtr)p, out var m)) geoBlocks[(IntPtr)p] = m = new Dictionary<int, (double[] src, IntPtr blk)>();
                if (m.TryGetValue(i, out var b) && b.src == s) return (GSPoint3d*)b.blk;
                if (b.blk != IntPtr.Zero) Free((void*)b.blk);
                void* blk = Alloc((ulong)s.Length * 8);
                if (s.Length > 0) Marshal.Copy(s, 0, (IntPtr)blk, s.Length);
                m[i] = (s, (IntPtr)blk);
                return (GSPoint3d*)blk;
            }
        }

        static void GeoFreeBlocks(void* p) { lock (geoBlocks) { if (geoBlocks.TryGetValue((IntPtr)p, out var m)) foreach (var b in m.Values) Free((void*)b.blk); geoBlocks.Remove((IntPtr)p); } }
        static readonly string[] geoOwnedPtrs = { "extrudestyle", "camerastate", "label", "visibleconditionregion", "ControlLine", "ActorGeometry", "Route", "TextStyle", "SubStyle", "Area", "Style" }, geoOwnedLists = { "Children", "Meshes" };
        static void GeoFreeUV(void* p) { if (St(p) == null) return; List<IntPtr> l = List(p, "uvparams"); foreach (IntPtr q in l) Free((void*)q); l.Clear(); }
        static void GeoFreeChildren(void* p)
        {
            if (St(p) == null) return;
            GeoFreeUV(p);
            foreach (string k in geoOwnedPtrs) { gsgeometry_delete((GSGeometry*)Ptr(p, k)); Set(p, k, null); }
            foreach (string k in geoOwnedLists) { foreach (IntPtr q in List(p, k)) gsgeometry_delete((GSGeometry*)q); List(p, k).Clear(); }
        }
        static void GeoOwnChildren(void* p)
        {
            List<IntPtr> l = List(p, "uvparams"); for (int i = 0; i < l.Count; i++) { GSSMeshUVMoveParam* s = (GSSMeshUVMoveParam*)l[i], c = Clone(s); if (c != null) c->m_nMeshID = s->m_nMeshID; l[i] = (IntPtr)c; }
            foreach (string k in geoOwnedPtrs) if (Ptr(p, k) != null) SetPtr(p, k, gsgeometry_clone((GSGeometry*)Ptr(p, k)));
            foreach (string k in geoOwnedLists) { List<IntPtr> m = List(p, k); for (int i = 0; i < m.Count; i++) m[i] = (IntPtr)gsgeometry_clone((GSGeometry*)m[i]); }
        }
        internal static void GeoOwn(void* p, string key, void* child) { gsgeometry_delete((GSGeometry*)Ptr(p, key)); SetPtr(p, key, St(p) == null ? null : gsgeometry_clone((GSGeometry*)child)); }
        static IEnumerable<double[]> GeoAllPts(void* p) => GeoParts(p).SelectMany(GeoPts).Concat(List(p, "Children").SelectMany(q => GeoAllPts((void*)q)));
        static double[] GeoXYZ(void* p) => GeoPart(p, 0) ?? new double[3];
        static void GeoSetXYZ(void* p, int c, double v) { double[] a = (double[])GeoXYZ(p).Clone(); a[c] = v; Set(p, "parts", new[] { a }); }
        static List<IntPtr> GeoUV(void* p) => List(p, "uvparams").ToList();

        static List<double[]> GeoDedup(List<double[]> l, double xy, bool ignoreZ, double z)
        {
            List<double[]> r = new List<double[]>();
            foreach (double[] q in l) if (r.Count == 0 || GeoDist(r[r.Count - 1], q) > xy || (!ignoreZ && Math.Abs(r[r.Count - 1][2] - q[2]) > z)) r.Add(q);
            return r;
        }

        static List<double[]> GeoDensify(List<double[]> l, double gap, bool ignoreZ)
        {
            List<double[]> r = new List<double[]>();
            for (int k = 0; k < l.Count; k++)
            {
                double[] a = k > 0 ? l[k - 1] : null, b = l[k];
                int n = a != null && gap > 0 ? (int)Math.Ceiling(GeoDist(a, b) / gap) : 0;
                for (int j = 1; j < n; j++) r.Add(new[] { a[0] + (b[0] - a[0]) * j / n, a[1] + (b[1] - a[1]) * j / n, ignoreZ ? a[2] : a[2] + (b[2] - a[2]) * j / n });
                r.Add(b);
            }
            return r;
        }

        static List<double[]> GeoSpline(List<double[]> l, bool ignoreZ)
        {
            int n = l.Count;
            if (n < 3) return l;
            bool ring = GeoIsClosed(l);
            Func<int, double[]> at = k => ring ? l[(k % (n - 1) + n - 1) % (n - 1)] : l[Math.Max(0, Math.Min(n - 1, k))];
            List<double[]> r = new List<double[]>();
            for (int k = 0; k < n - 1; k++)
                for (int s = 0; s < 8; s++)
                {
                    double t = s / 8.0;
                    double[] p0 = at(k - 1), p1 = l[k], p2 = l[k + 1], p3 = at(k + 2);
                    r.Add(Enumerable.Range(0, 3).Select(c => c == 2 && ignoreZ ? p1[2] + (p2[2] - p1[2]) * t
                        : 0.5 * (2 * p1[c] + (p2[c] - p0[c]) * t + (2 * p0[c] - 5 * p1[c] + 4 * p2[c] - p3[c]) * t * t + (3 * p1[c] - p0[c] - 3 * p2[c] + p3[c]) * t * t * t)).ToArray());
                }
            r.Add(l[n - 1]);
            return r;
        }

        static double[] GeoCross(double[] a, double[] b, double[] c, double[] d)
        {
            double den = (b[0] - a[0]) * (d[1] - c[1]) - (b[1] - a[1]) * (d[0] - c[0]);
            if (Math.Abs(den) < 1e-15) return null;
            double t = ((c[0] - a[0]) * (d[1] - c[1]) - (c[1] - a[1]) * (d[0] - c[0])) / den, u = ((c[0] - a[0]) * (b[1] - a[1]) - (c[1] - a[1]) * (b[0] - a[0])) / den;
            return t > 1e-12 && t < 1 - 1e-12 && u > 1e-12 && u < 1 - 1e-12 ? new[] { a[0] + (b[0] - a[0]) * t, a[1] + (b[1] - a[1]) * t, a[2] + (b[2] - a[2]) * t } : null;
        }

        static IEnumerable<List<double[]>> GeoSplit(List<double[]> l)
        {
            bool closed = GeoIsClosed(l);
            List<double[]> r = GeoOpened(l);
            int n = r.Count;
            for (int i = 0; i < n; i++)
                for (int j = i + 2; j < n; j++)
                {
                    double[] x = i == 0 && j == n - 1 ? null : GeoCross(r[i], r[i + 1], r[j], r[(j + 1) % n]);
                    if (x == null) continue;
                    List<double[]> a = new[] { x }.Concat(r.Skip(i + 1).Take(j - i)).ToList(), b = new[] { x }.Concat(r.Skip(j + 1)).Concat(r.Take(i + 1)).ToList();
                    return GeoSplit(closed ? GeoClosed(a) : a).Concat(GeoSplit(closed ? GeoClosed(b) : b));
                }
            return new[] { l };
        }

        static double GeoArea(List<double[]> l, bool latlon)
        {
            double s = 0;
            for (int k = 0; k < l.Count; k++)
            {
                double[] a = l[k], b = l[(k + 1) % l.Count];
                s += latlon ? (b[0] - a[0]) * Math.PI / 180 * (2 + Math.Sin(a[1] * Math.PI / 180) + Math.Sin(b[1] * Math.PI / 180)) * 6378137.0 * 6378137.0 / 2 : (a[0] * b[1] - b[0] * a[1]) / 2;
            }
            return Math.Abs(s);
        }

        static bool GeoInside(double[] q, List<double[]> l)
        {
            bool c = false;
            for (int k = 0, j = l.Count - 1; k < l.Count; j = k++)
                if ((l[k][1] > q[1]) != (l[j][1] > q[1]) && q[0] < (l[j][0] - l[k][0]) * (q[1] - l[k][1]) / (l[j][1] - l[k][1]) + l[k][0]) c = !c;
            return c;
        }

        internal static GSGeometry.GSEGeometryType gsgeometry_gettype(GSGeometry* p) => Enum.TryParse(KindOf(p), out GSGeometry.GSEGeometryType t) ? t : GSGeometry.GSEGeometryType.GSGeoUnknown;
        internal static GSGeometry* gsgeometry_clone(GSGeometry* p) { GSGeometry* c = Clone(p); GeoOwnChildren(c); return St(p)?.Bag.ContainsKey("id") == true ? GeoNew(c) : c; }
        internal static void gsgeometry_copyto(GSGeometry* src, GSGeometry* dst) { if (St(src) == null || St(dst) == null) return; long id = Get(dst, "id", 0L); GeoFreeChildren(dst); CopyState(dst, src, true); GeoOwnChildren(dst); Set(dst, "id", id); }
        internal static void gsgeometry_delete(GSGeometry* p) { GeoFreeChildren(p); GeoFreeBlocks(p); Free(p); }
        static long geoLastID;
        static T* GeoNew<T>(T* p) where T : unmanaged { Set(p, "id", ++geoLastID); return p; }
        internal static GSGeometry* gsgeometry_new(GSGeometry.GSEGeometryType t) => GeoNew((GSGeometry*)Make(t.ToString()));
        internal static GSRect2d gsgeometry_getbounds(GSGeometry* p) { List<double[]> l = GeoAllPts(p).ToList(); return l.Count == 0 ? default : new GSRect2d { left = l.Min(q => q[0]), top = l.Max(q => q[1]), right = l.Max(q => q[0]), bottom = l.Min(q => q[1]) }; }
        internal static long gsgeometry_getid(GSGeometry* p) => Get(p, "id", 0L);
        internal static int gsgeometry_getcustomid(GSGeometry* p) => Get(p, "customid", 0);
        internal static void gsgeometry_setcustomid(GSGeometry* p, int v) => Set(p, "customid", v);
        internal static GSString* gsgeometry_getname(GSGeometry* p) => Str(Get(p, "name", ""));
        internal static GSExtrudeStyle* gsgeometry_getextrudestyle(GSGeometry* p) => (GSExtrudeStyle*)Ptr(p, "extrudestyle");
        internal static void gsgeometry_setextrudestyle(GSGeometry* p, GSExtrudeStyle* v) => GeoOwn(p, "extrudestyle", v);
        internal static GSCameraState* gsgeometry_getcamerastate(GSGeometry* p) => (GSCameraState*)Ptr(p, "camerastate");
        internal static void gsgeometry_setcamerastate(GSGeometry* p, GSCameraState* v) => GeoOwn(p, "camerastate", v);
        internal static GSLabel* gsgeometry_getlabel(GSGeometry* p) => (GSLabel*)Ptr(p, "label");
        internal static void gsgeometry_setlabel(GSGeometry* p, GSLabel* v) => GeoOwn(p, "label", v);
        internal static GSVisibleConditionRegion* gsgeometry_getvisiblecondtionregion(GSGeometry* p) => (GSVisibleConditionRegion*)Ptr(p, "visibleconditionregion");
        internal static void gsgeometry_setvisiblecondtionregion(GSGeometry* p, GSVisibleConditionRegion* v) => GeoOwn(p, "visibleconditionregion", v);
        internal static int gsgeometry_islatloncoord(GSGeometry* p) => Get(p, "latlon", true) ? 1 : 0;
        internal static void gsgeometry_setlatloncoord(GSGeometry* p, byte v) => Set(p, "latlon", v != 0);
        internal static int gsgeometry_isplaying(GSGeometry* p) => Flag(p, "playing");
        internal static void gsgeometry_play(GSGeometry* p) => Set(p, "playing", true);
        internal static void gsgeometry_stop(GSGeometry* p) => Set(p, "playing", false);
        internal static int gsgeometry_gettimerinterval(GSGeometry* p) => Get(p, "timerinterval", 50);
        internal static void gsgeometry_settimerinterval(GSGeometry* p, int v) => Set(p, "timerinterval", v);
        internal static float gsgeometry_getplayspeed(GSGeometry* p) => Get(p, "playspeed", 20f);
        internal static void gsgeometry_setplayspeed(GSGeometry* p, float v) => Set(p, "playspeed", v);
        internal static int gsgeometry_getrepeatcount(GSGeometry* p) => Get(p, "repeatcount", 0);
        internal static void gsgeometry_setrepeatcount(GSGeometry* p, int v) => Set(p, "repeatcount", v);
        internal static int gsgeometry_getmeshuvmoveparamcount(GSGeometry* p) => List(p, "uvparams").Count;
        internal static GSSMeshUVMoveParam* gsgeometry_getmeshuvmoveparambyindex(GSGeometry* p, int i) => (GSSMeshUVMoveParam*)At(p, "uvparams", i);
        internal static GSSMeshUVMoveParam* gsgeometry_getmeshuvmoveparambymeshid(GSGeometry* p, int id) { foreach (GSSMeshUVMoveParam* q in GeoUV(p)) if (q->m_nMeshID == id) return q; return null; }
        internal static int gsgeometry_removemeshuvmoveparambyindex(GSGeometry* p, int i) { void* q = At(p, "uvparams", i); if (q == null) return 0; List(p, "uvparams").RemoveAt(i); Free(q); return 1; }
        internal static int gsgeometry_removemeshuvmoveparambymeshid(GSGeometry* p, int id) { GSSMeshUVMoveParam* q = gsgeometry_getmeshuvmoveparambymeshid(p, id); if (q == null) return 0; List(p, "uvparams").Remove((IntPtr)q); Free(q); return 1; }
        internal static void gsgeometry_removeallmeshuvmoveparam(GSGeometry* p) => GeoFreeUV(p);
        internal static void gsgeometry_setmeshuvmoveparam(GSGeometry* p, int id, float u, float v)
        {
            GSSMeshUVMoveParam* q = gsgeometry_getmeshuvmoveparambymeshid(p, id);
            if (q == null && St(p) != null) { q = Make<GSSMeshUVMoveParam>("GSSMeshUVMoveParam"); q->m_nMeshID = id; List(p, "uvparams").Add((IntPtr)q); }
            Set(q, "uspeed", u); Set(q, "vspeed", v);
        }
        internal static void gsgeometry_playmeshuvmove(GSGeometry* p, int id) => Set(gsgeometry_getmeshuvmoveparambymeshid(p, id), "playing", true);
        internal static void gsgeometry_stopmeshuvmove(GSGeometry* p, int id) => Set(gsgeometry_getmeshuvmoveparambymeshid(p, id), "playing", false);
        internal static void gsgeometry_playallmeshuvmove(GSGeometry* p) { foreach (GSSMeshUVMoveParam* q in GeoUV(p)) Set(q, "playing", true); }
        internal static void gsgeometry_stopallmeshuvmove(GSGeometry* p) { foreach (GSSMeshUVMoveParam* q in GeoUV(p)) Set(q, "playing", false); }

        internal static double gsgeopoint3d_getx(GSGeoPoint3D* p) => GeoXYZ(p)[0];
        internal static void gsgeopoint3d_setx(GSGeoPoint3D* p, double v) => GeoSetXYZ(p, 0, v);
        internal static double gsgeopoint3d_gety(GSGeoPoint3D* p) => GeoXYZ(p)[1];
        internal static void gsgeopoint3d_sety(GSGeoPoint3D* p, double v) => GeoSetXYZ(p, 1, v);
        internal static double gsgeopoint3d_getz(GSGeoPoint3D* p) => GeoXYZ(p)[2];
        internal static void gsgeopoint3d_setz(GSGeoPoint3D* p, double v) => GeoSetXYZ(p, 2, v);
        internal static GSString* gsgeomarker_gettext(GSGeoMarker* p) => Str(Get(p, "Text", ""));

        internal static GSGeoPolyline3D* gsgeopolyline3d_new() => GeoNew(Make<GSGeoPolyline3D>("GSGeoPolyline3D"));
        internal static int gsgeopolyline3d_getpartcount(GSGeoPolyline3D* p) => GeoParts(p).Length;
        internal static int gsgeopolyline3d_getpartpointcount(GSGeoPolyline3D* p, int i) => (GeoPart(p, i)?.Length ?? 0) / 3;
        internal static GSPoint3d* gsgeopolyline3d_getpartpoints(GSGeoPolyline3D* p, int i) => GeoBlock(p, i);
        internal static int gsgeopolyline3d_setpartpoints(GSGeoPolyline3D* p, int i, GSPoint3d* pts, int n) => GeoSetPart(p, i, pts, n);
        internal static int gsgeopolyline3d_ispartclosewithheadtail(GSGeoPolyline3D* p, int i) => GeoPart(p, i) is double[] a && GeoIsClosed(GeoPts(a)) ? 1 : 0;
        internal static int gsgeopolyline3d_reverse(GSGeoPolyline3D* p) => GeoMap(p, l => new[] { Enumerable.Reverse(l).ToList() });
        internal static void gsgeopolyline3d_smooth(GSGeoPolyline3D* p, byte ignoreZ) => GeoMap(p, l => new[] { GeoSpline(l, ignoreZ != 0) });
        internal static void gsgeopolyline3d_removeredundant(GSGeoPolyline3D* p, double xy, byte ignoreZ, double z) => GeoMap(p, l => new[] { GeoDedup(l, xy, ignoreZ != 0, z) });
        internal static void gsgeopolyline3d_insertline(GSGeoPolyline3D* p, double gap, byte ignoreZ) => GeoMap(p, l => new[] { GeoDensify(l, gap, ignoreZ != 0) });
        internal static int gsgeopolyline3d_removepart(GSGeoPolyline3D* p, int i) => GeoRemovePart(p, i);
        internal static GSGeoPolyline3D* gsgeopolyline3d_getextendprolne(GSGeoPolyline3D* p) => null;

        internal static GSGeoPolygon3D* gsgeopolygon3d_new() => GeoNew(Make<GSGeoPolygon3D>("GSGeoPolygon3D"));
        internal static double gsgeopolyon3d_getarea(GSGeoPolygon3D* p)
        {
            bool latlon = gsgeometry_islatloncoord((GSGeometry*)p) != 0;
            List<List<double[]>> rings = GeoParts(p).Select(GeoPts).Where(l => l.Count > 2).ToList();
            return Math.Abs(rings.Sum(l => GeoArea(l, latlon) * (rings.Count(o => o != l && l.FirstOrDefault(v => !o.Any(w => w[0] == v[0] && w[1] == v[1])) is double[] v0 && GeoInside(v0, o)) % 2 == 0 ? 1 : -1)));
        }
        internal static double gsgeopolygon3d_getrotate(GSGeoPolygon3D* p) => Get(p, "rotate", 0.0);
        internal static int gsgeopolygon3d_removepart(GSGeoPolygon3D* p, int i) => GeoRemovePart(p, i);
        internal static int gsgeopolygon3d_reverse(GSGeoPolygon3D* p) => GeoMap(p, l => new[] { Enumerable.Reverse(l).ToList() });
        internal static void gsgeopolygon3d_smooth(GSGeoPolygon3D* p, byte ignoreZ) => GeoMap(p, l => new[] { GeoRing(l, c => GeoSpline(c, ignoreZ != 0)) });
        internal static void gsgeopolygon3d_removeredundant(GSGeoPolygon3D* p, double xy, byte ignoreZ, double z) => GeoMap(p, l => new[] { GeoDedup(l, xy, ignoreZ != 0, z) });
        internal static void gsgeopolygon3d_insertline(GSGeoPolygon3D* p, double gap, byte ignoreZ) => GeoMap(p, l => new[] { GeoRing(l, c => GeoDensify(c, gap, ignoreZ != 0)) });
        internal static void gsgeopolygon3d_removeselfintersection(GSGeoPolygon3D* p, byte flag) => GeoMap(p, GeoSplit);
        internal static int gsgeopolygon3d_converttopolyline3d(GSGeoPolygon3D* p, GSGeoPolyline3D* line, byte closed)
        {
            if (St(p) == null || St(line) == null) return 0;
            Set(line, "parts", GeoParts(p).Select(a => GeoFlat(closed != 0 ? GeoClosed(GeoPts(a)) : GeoOpened(GeoPts(a)))).ToArray());
            Set(line, "latlon", Get(p, "latlon", true));
            return 1;
        }
    }

    public partial struct GSGeoArrow
    {
        public GSGeoPolyline3D* GetControlLine() => (GSGeoPolyline3D*)Ptr(Self(ref this), "ControlLine");
        public void SetControlLine(GSGeoPolyline3D* v) => DLLImport.GeoOwn(Self(ref this), "ControlLine", v);
        public double GetMaxWidth() => Get(Self(ref this), "MaxWidth", 0.0);
        public void SetMaxWidth(double v) => Set(Self(ref this), "MaxWidth", v);
        public double GetMinWidth() => Get(Self(ref this), "MinWidth", 0.0);
        public void SetMinWidth(double v) => Set(Self(ref this), "MinWidth", v);
        public double GetHeadWidth() => Get(Self(ref this), "HeadWidth", 0.0);
        public void SetHeadWidth(double v) => Set(Self(ref this), "HeadWidth", v);
        public double GetHeadHeight() => Get(Self(ref this), "HeadHeight", 0.0);
        public void SetHeadHeight(double v) => Set(Self(ref this), "HeadHeight", v);
        public double GetHeadInnerOffset() => Get(Self(ref this), "HeadInnerOffset", 0.0);
        public void SetHeadInnerOffset(double v) => Set(Self(ref this), "HeadInnerOffset", v);
        public double GetTailInnerOffset() => Get(Self(ref this), "TailInnerOffset", 0.0);
        public void SetTailInnerOffset(double v) => Set(Self(ref this), "TailInnerOffset", v);
        public int GetHeadNumber() => Get(Self(ref this), "HeadNumber", 0);
        public void SetHeadNumber(int v) => Set(Self(ref this), "HeadNumber", v);
        public byte GetWidthUnitDegree() => (byte)Flag(Self(ref this), "WidthUnitDegree");
        public void SetWidthUnitDegree(byte v) => Set(Self(ref this), "WidthUnitDegree", v != 0);
        public byte GetAutoCalcWidth() => (byte)Flag(Self(ref this), "AutoCalcWidth");
        public void SetAutoCalcWidth(byte v) => Set(Self(ref this), "AutoCalcWidth", v != 0);
        public byte GetArrowFocus() => (byte)Flag(Self(ref this), "ArrowFocus");
        public void SetArrowFocus(byte v) => Set(Self(ref this), "ArrowFocus", v != 0);
        public byte GetTailSmooth() => (byte)Flag(Self(ref this), "TailSmooth");
        public void SetTailSmooth(byte v) => Set(Self(ref this), "TailSmooth", v != 0);
    }

    internal static double GSGeoPie_StartAngle_Get(GSGeoPie* p) => Get(p, "StartAngle", 0.0);
    internal static void GSGeoPie_StartAngle_Set(GSGeoPie* p, double v) => Set(p, "StartAngle", v);
    internal static double GSGeoPie_EndAngle_Get(GSGeoPie* p) => Get(p, "EndAngle", 0.0);
    internal static void GSGeoPie_EndAngle_Set(GSGeoPie* p, double v) => Set(p, "EndAngle", v);
    internal static double GSGeoEllipsePie_StartAngle_Get(GSGeoEllipsePie* p) => Get(p, "StartAngle", 0.0);
    internal static void GSGeoEllipsePie_StartAngle_Set(GSGeoEllipsePie* p, double v) => Set(p, "StartAngle", v);
    internal static double GSGeoEllipsePie_EndAngle_Get(GSGeoEllipsePie* p) => Get(p, "EndAngle", 0.0);
    internal static void GSGeoEllipsePie_EndAngle_Set(GSGeoEllipsePie* p, double v) => Set(p, "EndAngle", v);
    internal static double GSGeoRectangle_Width_Get(GSGeoRectangle* p) => Get(p, "Width", 0.0);
    internal static void GSGeoRectangle_Width_Set(GSGeoRectangle* p, double v) => Set(p, "Width", v);
    internal static double GSGeoRectangle_Height_Get(GSGeoRectangle* p) => Get(p, "Height", 0.0);
    internal static void GSGeoRectangle_Height_Set(GSGeoRectangle* p, double v) => Set(p, "Height", v);

    internal static double GSGeoScreenImage_Width_Get(GSGeoScreenImage* p) => Get(p, "Width", 0.0);
    internal static void GSGeoScreenImage_Width_Set(GSGeoScreenImage* p, double v) => Set(p, "Width", v);
    internal static double GSGeoScreenImage_Height_Get(GSGeoScreenImage* p) => Get(p, "Height", 0.0);
    internal static void GSGeoScreenImage_Height_Set(GSGeoScreenImage* p, double v) => Set(p, "Height", v);
    internal static byte GSGeoScreenImage_WidthFixed_Get(GSGeoScreenImage* p) => (byte)Flag(p, "WidthFixed");
    internal static void GSGeoScreenImage_WidthFixed_Set(GSGeoScreenImage* p, byte v) => Set(p, "WidthFixed", v != 0);
    internal static byte GSGeoScreenImage_HeightFixed_Get(GSGeoScreenImage* p) => (byte)Flag(p, "HeightFixed");
    internal static void GSGeoScreenImage_HeightFixed_Set(GSGeoScreenImage* p, byte v) => Set(p, "HeightFixed", v != 0);
    internal static GSTextStyle* GSGeoScreenText_TextStyle_Get(GSGeoScreenText* p) => (GSTextStyle*)Ptr(p, "TextStyle");
    internal static void GSGeoScreenText_TextStyle_Set(GSGeoScreenText* p, GSTextStyle* v) => DLLImport.GeoOwn(p, "TextStyle", v);

    internal static double GSGeoPolygon3D_Rotation_Get(GSGeoPolygon3D* p) => DLLImport.gsgeopolygon3d_getrotate(p);
    internal static double GSGeoGroundOverlay_Altitude_Get(GSGeoGroundOverlay* p) => Get(p, "Altitude", 0.0);

    internal static int GSGeoFountain_Steps_Get(GSGeoFountain* p) => Get(p, "Steps", 0);
    internal static void GSGeoFountain_Steps_Set(GSGeoFountain* p, int v) => Set(p, "Steps", v);
    internal static int GSGeoFountain_RaysPerStep_Get(GSGeoFountain* p) => Get(p, "RaysPerStep", 0);
    internal static void GSGeoFountain_RaysPerStep_Set(GSGeoFountain* p, int v) => Set(p, "RaysPerStep", v);
    internal static int GSGeoFountain_DropsPerRay_Get(GSGeoFountain* p) => Get(p, "DropsPerRay", 0);
    internal static void GSGeoFountain_DropsPerRay_Set(GSGeoFountain* p, int v) => Set(p, "DropsPerRay", v);
    internal static float GSGeoFountain_DropSize_Get(GSGeoFountain* p) => Get(p, "DropSize", 0f);
    internal static void GSGeoFountain_DropSize_Set(GSGeoFountain* p, float v) => Set(p, "DropSize", v);
    internal static float GSGeoFountain_AngleOfDeepestStep_Get(GSGeoFountain* p) => Get(p, "AngleOfDeepestStep", 0f);
    internal static void GSGeoFountain_AngleOfDeepestStep_Set(GSGeoFountain* p, float v) => Set(p, "AngleOfDeepestStep", v);
    internal static float GSGeoFountain_AccFactor_Get(GSGeoFountain* p) => Get(p, "AccFactor", 0f);
    internal static void GSGeoFountain_AccFactor_Set(GSGeoFountain* p, float v) => Set(p, "AccFactor", v);

    internal static GSGeometry* GSGeoDynamicRoute_ActorGeometry_Get(GSGeoDynamicRoute* p) => (GSGeometry*)Ptr(p, "ActorGeometry");
    internal static void GSGeoDynamicRoute_ActorGeometry_Set(GSGeoDynamicRoute* p, GSGeometry* v) => DLLImport.GeoOwn(p, "ActorGeometry", v);
    internal static GSRoute* GSGeoDynamicRoute_Route_Get(GSGeoDynamicRoute* p) => (GSRoute*)Ptr(p, "Route");
    internal static void GSGeoDynamicRoute_Route_Set(GSGeoDynamicRoute* p, GSRoute* v) => DLLImport.GeoOwn(p, "Route", v);
    internal static GSRoute* GSRoute_Clone(GSRoute* p) => Clone(p);

    internal static GSString* GSGeoFrameAnimation_FilePath_Get(GSGeoFrameAnimation* p) => GeoText(p, "FilePath");
    internal static GSString* GSGeoFrameAnimation_MD2TexturePath_Get(GSGeoFrameAnimation* p) => GeoText(p, "MD2TexturePath");
    internal static int GSGeoFrameAnimation_StartAnimationFrag_Get(GSGeoFrameAnimation* p) => Get(p, "StartAnimationFrag", -1);
    internal static void GSGeoFrameAnimation_StartAnimationFrag_Set(GSGeoFrameAnimation* p, int v) => Set(p, "StartAnimationFrag", v);
    internal static int GSGeoFrameAnimation_EndAnimationFrag_Get(GSGeoFrameAnimation* p) => Get(p, "EndAnimationFrag", -1);
    internal static void GSGeoFrameAnimation_EndAnimationFrag_Set(GSGeoFrameAnimation* p, int v) => Set(p, "EndAnimationFrag", v);
    internal static byte GSGeoFrameAnimation_IsSlerpPlayed_Get(GSGeoFrameAnimation* p) => (byte)Flag(p, "IsSlerpPlayed");
    internal static void GSGeoFrameAnimation_IsSlerpPlayed_Set(GSGeoFrameAnimation* p, byte v) => Set(p, "IsSlerpPlayed", v != 0);
    internal static void GSGeoFrameAnimation_SetAnimationFragSpeed(GSGeoFrameAnimation* p, byte i, byte fps) => Set(p, "FragSpeed" + i, (int)fps);
    internal static int GSGeoFrameAnimation_GetAnimationFragSpeed(GSGeoFrameAnimation* p, byte i) => Get(p, "FragSpeed" + i, 0);
    internal static void GSGeoFrameAnimation_LoadCFACoordInfo(GSGeoFrameAnimation* p) { }
    internal static void GSGeoFrameAnimation_LoadCFABaseInfo(GSGeoFrameAnimation* p) { }
    internal static void GSGeoFrameAnimation_Load(GSGeoFrameAnimation* p) { }
    internal static byte GSGeoFrameAnimation_IsCoordInfoValid(GSGeoFrameAnimation* p) => (byte)Flag(p, "CoordInfoValid");
    internal static byte GSGeoFrameAnimation_IsLoaded(GSGeoFrameAnimation* p) => (byte)Flag(p, "Loaded");
    internal static GSString* GSGeoSkeletonAnimation_FilePath_Get(GSGeoSkeletonAnimation* p) => GeoText(p, "FilePath");

    internal static GSString* GSGeoModel_FilePath_Get(GSGeoModel* p) => GeoText(p, "FilePath");
    internal static byte GSGeoModel_IsCoordInfoValid(GSGeoModel* p) => (byte)Flag(p, "CoordInfoValid");
    internal static byte GSGeoModel_IsLoaded(GSGeoModel* p) => (byte)Flag(p, "Loaded");
    internal static void GSGeoModel_Load(GSGeoModel* p) { }
    internal static GSString* GSGeoModelLOD_FilePath_Get(GSGeoModelLOD* p) => GeoText(p, "FilePath");

    internal static byte GSGeoMultiGeometry_Add(GSGeoMultiGeometry* p, GSGeometry* g) { if (St(p) == null || St(g) == null) return 0; List(p, "Children").Add((IntPtr)DLLImport.gsgeometry_clone(g)); return 1; }
    internal static GSStyle* GSGeoMultiGeometry_GetValidSubStyle(GSGeoMultiGeometry* p)
    {
        foreach (IntPtr q in List(p, "Children")) { GSStyle* v = Is((void*)q, "GSGeoMultiGeometry") ? GSGeoMultiGeometry_GetValidSubStyle((GSGeoMultiGeometry*)q) : (GSStyle*)Ptr((void*)q, "SubStyle"); if (v != null) return v; }
        return null;
    }
    internal static void GSGeoMultiGeometry_SetAllSubStyle(GSGeoMultiGeometry* p, GSStyle* v) { foreach (IntPtr q in List(p, "Children")) if (Is((void*)q, "GSGeoMultiGeometry")) GSGeoMultiGeometry_SetAllSubStyle((GSGeoMultiGeometry*)q, v); else DLLImport.GeoOwn((void*)q, "SubStyle", v); }

    static GSString* GeoText(void* p, string key) => Str(Get(p, key, ""));
}
