// Stand-in for the maker's path library PlaneAlogrithm.Trajectory: the retract ("backtrack")
// planner that finds the points a given distance back along the end of a dispensed line, curve
// or arc, with the nozzle rising by the gap over that distance.
using System;
using System.Collections.Generic;

namespace PlaneAlogrithm
{
    public static class Trajectory
    {
        public enum BacktrackType
        {
            None = 0,
            AfterOnAndOff = 1,
        }

        /// <summary>How three path points describe an arc: through all three, or start, centre, end.</summary>
        public enum CircleType
        {
            ThreePoint = 0,
            Condition = 1,
        }

        public struct XYZABC
        {
            public double X;
            public double Y;
            public double Z;
            public double A;
            public double B;
            public double C;

            public XYZABC(double x, double y, double z)
            {
                X = x;
                Y = y;
                Z = z;
                A = 0.0;
                B = 0.0;
                C = 0.0;
            }
        }

        /// <summary>
        /// Traces <paramref name="distance"/> back from the last of <paramref name="points"/> and
        /// adds <paramref name="gap"/> to Z in proportion to the distance covered.
        /// Two points or more than three: a polyline; <paramref name="result"/> holds the vertices
        /// passed and the point reached. Three points not in line: an arc (through them, or with
        /// the middle one as centre for <see cref="CircleType.Condition"/>); <paramref name="result"/>
        /// holds the pass point and the end of the retract arc. With <see cref="BacktrackType.None"/>
        /// or no distance, the end point raised by the gap. <paramref name="radius"/> is accepted as
        /// in the library; the stand-in does not round the retract.
        /// </summary>
        public static void GetThePointByDistance(List<XYZABC> points, double distance, double gap, out List<XYZABC> result,
            BacktrackType type, double radius = 0.0, CircleType circle = CircleType.ThreePoint)
        {
            result = new List<XYZABC>();
            if (points == null || points.Count == 0)
                return;
            XYZABC end = points[points.Count - 1];
            if (type == BacktrackType.None || points.Count < 2 || distance <= 0.0)
            {
                end.Z += gap;
                result.Add(end);
                return;
            }
            if (points.Count == 3 && BackAlongArc(points, distance, gap, circle, result))
                return;
            BackAlongPolyline(points, distance, gap, result);
        }

        private static void BackAlongPolyline(List<XYZABC> points, double distance, double gap, List<XYZABC> result)
        {
            double length = 0.0;
            for (int i = points.Count - 1; i > 0; i--)
                length += Dist(points[i], points[i - 1]);
            double total = Math.Min(distance, length);
            if (total <= 0.0)
            {
                XYZABC p = points[points.Count - 1];
                p.Z += gap;
                result.Add(p);
                return;
            }
            double travelled = 0.0;
            for (int i = points.Count - 1; i > 0; i--)
            {
                XYZABC from = points[i];
                XYZABC to = points[i - 1];
                double l = Dist(from, to);
                if (l <= 0.0)
                    continue;
                if (travelled + l < total)
                {
                    travelled += l;
                    to.Z += gap * travelled / total;
                    result.Add(to);
                    continue;
                }
                double k = (total - travelled) / l;
                XYZABC q = to;
                q.X = from.X + (to.X - from.X) * k;
                q.Y = from.Y + (to.Y - from.Y) * k;
                q.Z = from.Z + (to.Z - from.Z) * k + gap;
                result.Add(q);
                return;
            }
        }

        private static bool BackAlongArc(List<XYZABC> points, double distance, double gap, CircleType circle, List<XYZABC> result)
        {
            double[] p0 = V(points[0]), p1 = V(points[1]), p2 = V(points[2]);
            double[] c, n;
            if (circle == CircleType.Condition)
            {
                c = p1;
                n = Cross(Sub(p0, c), Sub(p2, c));
            }
            else
            {
                double[] a = Sub(p0, p2), b = Sub(p1, p2);
                double[] axb = Cross(a, b);
                double d = 2.0 * Dot(axb, axb);
                if (d < 1e-18)
                    return false;
                c = Add(p2, Scale(Cross(Sub(Scale(b, Dot(a, a)), Scale(a, Dot(b, b))), axb), 1.0 / d));
                n = Cross(Sub(p1, p0), Sub(p2, p1));
            }
            double nl = Math.Sqrt(Dot(n, n));
            double[] v0 = Sub(p0, c), v2 = Sub(p2, c);
            double r = Math.Sqrt(Dot(v2, v2));
            if (r < 1e-12)
                return false;
            if (nl < 1e-12)
            {
                // A centre arc whose start and end are equal or opposite: a full or half turn in XY.
                if (circle != CircleType.Condition)
                    return false;
                n = new[] { 0.0, 0.0, 1.0 };
                nl = 1.0;
            }
            n = Scale(n, 1.0 / nl);
            double sweep = Math.Atan2(Dot(Cross(v0, v2), n), Dot(v0, v2));
            if (sweep <= 0.0)
                sweep += 2.0 * Math.PI;
            double theta = Math.Min(distance / r, sweep);
            XYZABC end = points[2];
            result.Add(At(end, Add(c, Rotate(v2, n, -theta / 2.0)), gap / 2.0));
            result.Add(At(end, Add(c, Rotate(v2, n, -theta)), gap));
            return true;
        }

        private static XYZABC At(XYZABC pose, double[] p, double dz)
        {
            pose.X = p[0];
            pose.Y = p[1];
            pose.Z = p[2] + dz;
            return pose;
        }

        /// <summary>Rodrigues rotation of v about the unit axis n.</summary>
        private static double[] Rotate(double[] v, double[] n, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            return Add(Add(Scale(v, cos), Scale(Cross(n, v), sin)), Scale(n, Dot(n, v) * (1.0 - cos)));
        }

        private static double Dist(XYZABC a, XYZABC b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        private static double[] V(XYZABC p) => new[] { p.X, p.Y, p.Z };
        private static double[] Add(double[] a, double[] b) => new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        private static double[] Sub(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        private static double[] Scale(double[] a, double k) => new[] { a[0] * k, a[1] * k, a[2] * k };
        private static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        private static double[] Cross(double[] a, double[] b) =>
            new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
    }
}
