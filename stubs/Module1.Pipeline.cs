// Plain stand-in of the native globe engine (see README): pipeline joints on the given lines' points: butt joints snap meeting ends together and mark them, cancelling clears the marks, trimming shortens the ends along the line.
using System;
using System.Collections.Generic;
using System.Linq;
using static NativeCore;

internal unsafe partial class Module1
{
    static double[][] PipeParts(void* g) => (Get<double[][]>(g, "parts") ?? new double[0][]).Where(a => a.Length >= 3).Select(a => (double[])a.Clone()).ToArray();
    static List<double[]> PipePts(double[] a) => Enumerable.Range(0, a.Length / 3).Select(k => new[] { a[3 * k], a[3 * k + 1], a[3 * k + 2] }).ToList();
    static (double[] part, int at) PipeEnd(double[][] a, bool head) => head ? (a[0], 0) : (a[a.Length - 1], a[a.Length - 1].Length - 3);
    static double PipeDist(double[] a, double[] b, bool latlon, bool ignoreZ)
    {
        double h = latlon ? GSGeometry.GSGeomComputeVincentyDist(a[0] * Math.PI / 180, a[1] * Math.PI / 180, b[0] * Math.PI / 180, b[1] * Math.PI / 180) : Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1]));
        return ignoreZ ? h : Math.Sqrt(h * h + (b[2] - a[2]) * (b[2] - a[2]));
    }
    static List<double[]> PipeTrim(List<double[]> l, double d, bool latlon)
    {
        for (int k = 1; k < l.Count; k++)
        {
            double s = PipeDist(l[k - 1], l[k], latlon, false);
            if (s > d) return new[] { l[k - 1].Select((c, i) => c + (l[k][i] - c) * d / s).ToArray() }.Concat(l.Skip(k)).ToList();
            d -= s;
        }
        return null;
    }

    internal static int agbi(GSGeometry* g1, GSGeometry* g2, byte latlon, byte ignoreZ, double tolerance, byte flag)
    {
        double[][] a = PipeParts(g1), b = PipeParts(g2);
        if (a.Length == 0 || b.Length == 0) return 0;
        int n = 0;
        foreach (bool ha in new[] { true, false })
            foreach (bool hb in new[] { true, false })
            {
                var (ea, eb) = (PipeEnd(a, ha), PipeEnd(b, hb));
                double[] pa = ea.part.Skip(ea.at).Take(3).ToArray();
                if (PipeDist(pa, eb.part.Skip(eb.at).Take(3).ToArray(), latlon != 0, ignoreZ != 0) > tolerance) continue;
                Array.Copy(pa, 0, eb.part, eb.at, 3);
                Set(g1, ha ? "HeadJoint" : "TailJoint", true);
                Set(g2, hb ? "HeadJoint" : "TailJoint", true);
                n++;
            }
        if (n > 0) Set(g2, "parts", b);
        return n;
    }

    internal static int agbj(GSGeometry* g, double dHead, double dTail)
    {
        double[][] a = PipeParts(g);
        bool latlon = Get(g, "latlon", true);
        if (a.Length == 0 || dHead < 0 || dTail < 0 || !(PipeTrim(PipePts(a[0]), dHead, latlon) is List<double[]> h)) return 0;
        a[0] = h.SelectMany(q => q).ToArray();
        if (!(PipeTrim(Enumerable.Reverse(PipePts(a[a.Length - 1])).ToList(), dTail, latlon) is List<double[]> t)) return 0;
        a[a.Length - 1] = Enumerable.Reverse(t).SelectMany(q => q).ToArray();
        Set(g, "parts", a);
        return 1;
    }

    internal static int agbk(GSGeometry* g, byte head, byte tail)
    {
        bool had = head != 0 && Get(g, "HeadJoint", false) || tail != 0 && Get(g, "TailJoint", false);
        if (head != 0) Set(g, "HeadJoint", false);
        if (tail != 0) Set(g, "TailJoint", false);
        return had ? 1 : 0;
    }
}
