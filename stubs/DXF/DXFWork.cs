// Stand-in for the maker's DXF import library Garretor.DXFParser: reads an ASCII DXF file
// (ENTITIES section: LINE, ARC, CIRCLE, LWPOLYLINE, POLYLINE/VERTEX, SPLINE, ELLIPSE) and groups
// the entities into shapes whose pieces meet end to start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Garretor.DXFParser
{
    public class DXFWork
    {
        public enum Type
        {
            Line,
            Arc,
            Circle,
            Curve,
            Polyline,
        }

        /// <summary>Where the shape order starts: shapes are sorted from that corner of the drawing.</summary>
        public enum StartingPositin
        {
            TopLeft,
        }

        public struct DxfPoint
        {
            public double X;
            public double Y;

            public DxfPoint(double x, double y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>AutoCAD colour index of an entity; 256 means ByLayer.</summary>
        public struct EntityColor
        {
            public short Index;

            public bool IsByLayer => Index == 256;
        }

        /// <summary>
        /// One drawing entity. points: Line start, end; Arc start, middle, end; Curve and Polyline
        /// their points in order; Circle one point on it (center and radius describe it).
        /// </summary>
        public class DXFEntity
        {
            public Type type;
            public EntityColor color;
            public List<DxfPoint> points = new List<DxfPoint>();
            public DxfPoint center;
            public double radius;

            internal DxfPoint First => points[0];
            internal DxfPoint Last => points[points.Count - 1];
        }

        /// <summary>One shape: entities in path order, each starting where the one before ends.</summary>
        public class DXFEntityArea
        {
            public List<DXFEntity> Entities = new List<DXFEntity>();
            public bool IsClose;
        }

        /// <summary>
        /// Reads <paramref name="fileName"/> and adds its shapes to <paramref name="areas"/>.
        /// Curves are sampled every <paramref name="spacing"/> (drawing units); pieces whose ends
        /// are within <paramref name="tolerance"/> are joined into one shape.
        /// </summary>
        public static void GetDxfEntities(string fileName, ref List<DXFEntityArea> areas, double spacing, double tolerance,
            StartingPositin start)
        {
            if (areas == null)
                areas = new List<DXFEntityArea>();
            if (spacing <= 0.0)
                spacing = 1.0;
            List<DXFEntity> entities = Read(fileName, spacing);
            var found = new List<DXFEntityArea>();
            var open = new List<DXFEntity>();
            foreach (DXFEntity e in entities)
            {
                if (e.type == Type.Circle || (e.points.Count > 2 && Near(e.First, e.Last, tolerance)))
                    found.Add(new DXFEntityArea { Entities = { e }, IsClose = true });
                else
                    open.Add(e);
            }
            while (open.Count > 0)
            {
                var area = new DXFEntityArea();
                area.Entities.Add(open[0]);
                open.RemoveAt(0);
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    for (int i = 0; i < open.Count && !grown; i++)
                    {
                        DXFEntity e = open[i];
                        DxfPoint head = area.Entities[0].First, tail = area.Entities[area.Entities.Count - 1].Last;
                        if (Near(e.Last, tail, tolerance))
                            e.points.Reverse();
                        if (Near(e.First, tail, tolerance))
                            area.Entities.Add(e);
                        else
                        {
                            if (Near(e.First, head, tolerance))
                                e.points.Reverse();
                            if (!Near(e.Last, head, tolerance))
                                continue;
                            area.Entities.Insert(0, e);
                        }
                        open.RemoveAt(i);
                        grown = true;
                    }
                }
                area.IsClose = area.Entities.Count > 1 &&
                    Near(area.Entities[0].First, area.Entities[area.Entities.Count - 1].Last, tolerance);
                found.Add(area);
            }
            // TopLeft: the highest shape first; shapes at the same height from left to right.
            areas.AddRange(found
                .OrderByDescending(a => Math.Round(a.Entities.SelectMany(Extent).Max(p => p.Y) / Math.Max(tolerance, 1e-9)))
                .ThenBy(a => a.Entities.SelectMany(Extent).Min(p => p.X)));
        }

        private static IEnumerable<DxfPoint> Extent(DXFEntity e)
        {
            if (e.type != Type.Circle)
                return e.points;
            return new[] { new DxfPoint(e.center.X - e.radius, e.center.Y - e.radius), new DxfPoint(e.center.X + e.radius, e.center.Y + e.radius) };
        }

        private static bool Near(DxfPoint a, DxfPoint b, double tolerance)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y;
            return Math.Sqrt(dx * dx + dy * dy) <= tolerance;
        }

        /// <summary>The supported entities of the ENTITIES section, in file order.</summary>
        private static List<DXFEntity> Read(string fileName, double spacing)
        {
            string[] lines = File.ReadAllLines(fileName);
            var groups = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                if (!int.TryParse(lines[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int code))
                    throw new FormatException("Not an ASCII DXF file (line " + (i + 1) + ").");
                groups.Add(new KeyValuePair<int, string>(code, lines[i + 1].Trim()));
            }
            int at = groups.FindIndex(g => g.Key == 2 && g.Value == "ENTITIES");
            if (at < 0)
                throw new FormatException("No ENTITIES section.");
            var result = new List<DXFEntity>();
            DXFEntity polyline = null;
            bool polylineClosed = false;
            int n = at + 1;
            while (n < groups.Count && !(groups[n].Key == 0 && groups[n].Value == "ENDSEC"))
            {
                string kind = groups[n].Value;
                int end = n + 1;
                while (end < groups.Count && groups[end].Key != 0)
                    end++;
                List<KeyValuePair<int, string>> data = groups.GetRange(n + 1, end - n - 1);
                n = end;
                switch (kind)
                {
                    case "POLYLINE":
                        polyline = new DXFEntity { type = Type.Polyline, color = Color(data) };
                        polylineClosed = (Int(data, 70) & 1) != 0;
                        break;
                    case "VERTEX":
                        polyline?.points.Add(new DxfPoint(Num(data, 10), Num(data, 20)));
                        break;
                    case "SEQEND":
                        if (polyline != null && polyline.points.Count > 1)
                        {
                            if (polylineClosed)
                                polyline.points.Add(polyline.First);
                            result.Add(polyline);
                        }
                        polyline = null;
                        break;
                    default:
                        DXFEntity e = ToEntity(kind, data, spacing);
                        if (e != null)
                            result.Add(e);
                        break;
                }
            }
            return result;
        }

        private static DXFEntity ToEntity(string kind, List<KeyValuePair<int, string>> data, double spacing)
        {
            var e = new DXFEntity { color = Color(data) };
            switch (kind)
            {
                case "LINE":
                    e.type = Type.Line;
                    e.points.Add(new DxfPoint(Num(data, 10), Num(data, 20)));
                    e.points.Add(new DxfPoint(Num(data, 11), Num(data, 21)));
                    return e;
                case "CIRCLE":
                    e.type = Type.Circle;
                    e.center = new DxfPoint(Num(data, 10), Num(data, 20));
                    e.radius = Num(data, 40);
                    e.points.Add(new DxfPoint(e.center.X + e.radius, e.center.Y));
                    return e;
                case "ARC":
                {
                    e.type = Type.Arc;
                    e.center = new DxfPoint(Num(data, 10), Num(data, 20));
                    e.radius = Num(data, 40);
                    double a0 = Num(data, 50) * Math.PI / 180.0;
                    double sweep = Num(data, 51) * Math.PI / 180.0 - a0;
                    while (sweep <= 0.0)
                        sweep += 2.0 * Math.PI;
                    foreach (double a in new[] { a0, a0 + sweep / 2.0, a0 + sweep })
                        e.points.Add(new DxfPoint(e.center.X + e.radius * Math.Cos(a), e.center.Y + e.radius * Math.Sin(a)));
                    return e;
                }
                case "LWPOLYLINE":
                {
                    e.type = Type.Polyline;
                    var vertices = new List<DxfPoint>();
                    var bulges = new List<double>();
                    foreach (KeyValuePair<int, string> g in data)
                    {
                        if (g.Key == 10)
                        {
                            vertices.Add(new DxfPoint(Parse(g.Value), 0.0));
                            bulges.Add(0.0);
                        }
                        else if (g.Key == 20 && vertices.Count > 0)
                            vertices[vertices.Count - 1] = new DxfPoint(vertices[vertices.Count - 1].X, Parse(g.Value));
                        else if (g.Key == 42 && bulges.Count > 0)
                            bulges[bulges.Count - 1] = Parse(g.Value);
                    }
                    if (vertices.Count < 2)
                        return null;
                    bool closed = (Int(data, 70) & 1) != 0;
                    int segments = closed ? vertices.Count : vertices.Count - 1;
                    e.points.Add(vertices[0]);
                    for (int i = 0; i < segments; i++)
                        AddBulge(e.points, vertices[i], vertices[(i + 1) % vertices.Count], bulges[i], spacing);
                    return e;
                }
                case "SPLINE":
                {
                    e.type = Type.Curve;
                    List<DxfPoint> fit = Points(data, 11, 21);
                    List<DxfPoint> control = Points(data, 10, 20);
                    List<double> knots = data.Where(g => g.Key == 40).Select(g => Parse(g.Value)).ToList();
                    int degree = Int(data, 71);
                    if (control.Count > degree && degree > 0 && knots.Count == control.Count + degree + 1)
                        SampleSpline(e.points, control, knots, degree, spacing);
                    else
                        e.points.AddRange(fit.Count > 1 ? fit : control);
                    return e.points.Count > 1 ? e : null;
                }
                case "ELLIPSE":
                {
                    e.type = Type.Curve;
                    double cx = Num(data, 10), cy = Num(data, 20), mx = Num(data, 11), my = Num(data, 21);
                    double ratio = Num(data, 40), t0 = Num(data, 41), t1 = data.Any(g => g.Key == 42) ? Num(data, 42) : 2.0 * Math.PI;
                    while (t1 <= t0)
                        t1 += 2.0 * Math.PI;
                    double major = Math.Sqrt(mx * mx + my * my);
                    int count = Math.Max(8, (int)Math.Ceiling(major * (t1 - t0) / spacing));
                    for (int i = 0; i <= count; i++)
                    {
                        double t = t0 + (t1 - t0) * i / count;
                        double u = Math.Cos(t), v = Math.Sin(t) * ratio;
                        e.points.Add(new DxfPoint(cx + mx * u - my * v, cy + my * u + mx * v));
                    }
                    return e;
                }
                default:
                    return null;
            }
        }

        /// <summary>Adds the segment to <paramref name="b"/>, as an arc sampled every spacing when it has a bulge.</summary>
        private static void AddBulge(List<DxfPoint> points, DxfPoint a, DxfPoint b, double bulge, double spacing)
        {
            if (Math.Abs(bulge) > 1e-9)
            {
                double chord = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                double sweep = 4.0 * Math.Atan(bulge);
                double r = chord / (2.0 * Math.Sin(Math.Abs(sweep) / 2.0));
                // Centre: from the chord midpoint along its normal, to the left for a positive bulge.
                double h = r * Math.Cos(sweep / 2.0) * Math.Sign(bulge);
                double mx = (a.X + b.X) / 2.0, my = (a.Y + b.Y) / 2.0;
                double cx = mx - h * (b.Y - a.Y) / chord, cy = my + h * (b.X - a.X) / chord;
                double a0 = Math.Atan2(a.Y - cy, a.X - cx);
                int count = Math.Max(2, (int)Math.Ceiling(r * Math.Abs(sweep) / spacing));
                for (int i = 1; i < count; i++)
                {
                    double t = a0 + sweep * i / count;
                    points.Add(new DxfPoint(cx + r * Math.Cos(t), cy + r * Math.Sin(t)));
                }
            }
            points.Add(b);
        }

        /// <summary>Samples a B-spline (de Boor) so that neighbouring samples are about spacing apart.</summary>
        private static void SampleSpline(List<DxfPoint> points, List<DxfPoint> control, List<double> knots, int degree, double spacing)
        {
            double polygon = 0.0;
            for (int i = 1; i < control.Count; i++)
                polygon += Math.Sqrt(Math.Pow(control[i].X - control[i - 1].X, 2) + Math.Pow(control[i].Y - control[i - 1].Y, 2));
            int count = Math.Max(control.Count * 4, (int)Math.Ceiling(polygon / spacing));
            double u0 = knots[degree], u1 = knots[control.Count];
            for (int s = 0; s <= count; s++)
            {
                double u = u0 + (u1 - u0) * s / count;
                int k = degree;
                while (k < control.Count - 1 && u >= knots[k + 1])
                    k++;
                var d = new DxfPoint[degree + 1];
                for (int j = 0; j <= degree; j++)
                    d[j] = control[k - degree + j];
                for (int r = 1; r <= degree; r++)
                {
                    for (int j = degree; j >= r; j--)
                    {
                        int i = k - degree + j;
                        double span = knots[i + degree - r + 1] - knots[i];
                        double alpha = span > 0.0 ? (u - knots[i]) / span : 0.0;
                        d[j] = new DxfPoint((1.0 - alpha) * d[j - 1].X + alpha * d[j].X, (1.0 - alpha) * d[j - 1].Y + alpha * d[j].Y);
                    }
                }
                points.Add(d[degree]);
            }
        }

        private static List<DxfPoint> Points(List<KeyValuePair<int, string>> data, int xCode, int yCode)
        {
            var result = new List<DxfPoint>();
            foreach (KeyValuePair<int, string> g in data)
            {
                if (g.Key == xCode)
                    result.Add(new DxfPoint(Parse(g.Value), 0.0));
                else if (g.Key == yCode && result.Count > 0)
                    result[result.Count - 1] = new DxfPoint(result[result.Count - 1].X, Parse(g.Value));
            }
            return result;
        }

        private static EntityColor Color(List<KeyValuePair<int, string>> data)
        {
            return new EntityColor { Index = data.Any(g => g.Key == 62) ? (short)Int(data, 62) : (short)256 };
        }

        private static double Num(List<KeyValuePair<int, string>> data, int code)
        {
            foreach (KeyValuePair<int, string> g in data)
            {
                if (g.Key == code)
                    return Parse(g.Value);
            }
            return 0.0;
        }

        private static int Int(List<KeyValuePair<int, string>> data, int code)
        {
            return (int)Num(data, code);
        }

        private static double Parse(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
