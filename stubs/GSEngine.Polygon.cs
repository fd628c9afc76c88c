// Plain stand-in of the native globe engine (see README): the polygon test, computed on the two polygons' points: an edge crossing or touching the other's, or a point of one inside the other.
using System;
using System.Collections.Generic;
using System.Linq;
using static NativeCore;

internal static unsafe partial class GSEngine
{
    static List<double[][]> PolygonRings(void* p) => (Get<double[][]>(p, "parts") ?? new double[0][]).Select(a => Enumerable.Range(0, a.Length / 3).Select(k => new[] { a[3 * k], a[3 * k + 1] }).ToArray()).Where(r => r.Length > 0).ToList();
    static IEnumerable<(double[] a, double[] b)> PolygonEdges(List<double[][]> rings) => rings.SelectMany(r => r.Select((q, k) => (q, r[(k + 1) % r.Length])));
    static int PolygonSide(double[] a, double[] b, double[] c) => Math.Sign((b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]));
    static bool PolygonOnSegment(double[] a, double[] b, double[] c) => PolygonSide(a, b, c) == 0 && Math.Min(a[0], b[0]) <= c[0] && c[0] <= Math.Max(a[0], b[0]) && Math.Min(a[1], b[1]) <= c[1] && c[1] <= Math.Max(a[1], b[1]);
    static bool PolygonCross((double[] a, double[] b) e, (double[] a, double[] b) f) =>
        PolygonSide(e.a, e.b, f.a) * PolygonSide(e.a, e.b, f.b) < 0 && PolygonSide(f.a, f.b, e.a) * PolygonSide(f.a, f.b, e.b) < 0
        || PolygonOnSegment(e.a, e.b, f.a) || PolygonOnSegment(e.a, e.b, f.b) || PolygonOnSegment(f.a, f.b, e.a) || PolygonOnSegment(f.a, f.b, e.b);
    static bool PolygonInside(double[] q, List<double[][]> rings) => PolygonEdges(rings).Count(e => (e.a[1] > q[1]) != (e.b[1] > q[1]) && q[0] < (e.b[0] - e.a[0]) * (q[1] - e.a[1]) / (e.b[1] - e.a[1]) + e.a[0]) % 2 == 1;

    internal static byte IsPolygonIntersectOrWithinPolygon(GSGeoPolygon3D* p1, GSGeoPolygon3D* p2)
    {
        List<double[][]> a = PolygonRings(p1), b = PolygonRings(p2);
        if (a.Count == 0 || b.Count == 0) return 0;
        bool hit = PolygonEdges(a).Any(e => PolygonEdges(b).Any(f => PolygonCross(e, f))) || a.Any(r => PolygonInside(r[0], b)) || b.Any(r => PolygonInside(r[0], a));
        return (byte)(hit ? 1 : 0);
    }
}
