/*
 * Records overlay drawing as a list of closures that the viewer replays on each paint. Each Add
 * method copies the coordinates, colour and options it needs into locals, wraps one GDI+ call in
 * an Action<Graphics>, and appends it through Add, which raises Changed. VisionImage forwards
 * Changed so that ImageViewer invalidates and repaints. Clear empties the list and raises Changed
 * in the same way. Draw runs the closures in insertion order under the viewer's zoom transform, so
 * later items paint over earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;

namespace PLC.Vision
{
    /// <summary>
    /// Shapes and text drawn over an image, in image pixels. Each Add takes the shape's values at
    /// the time of the call.
    /// </summary>
    public class Overlay
    {
        public enum DrawingMode
        {
            /// <summary>Only the outline.</summary>
            Outline,

            /// <summary>Filled and outlined in the colour.</summary>
            OutlineOpaque,
        }

        public class OverlayTextOptions
        {
            public string FontName { get; set; } = "Arial";

            public float FontSize { get; set; } = 12;

            public Module1.Rgb32Value BackgroundColor { get; set; }
        }

        private readonly List<Action<Graphics>> items = new List<Action<Graphics>>();

        internal event EventHandler Changed;

        public void AddRectangle(RectangleContour rectangle, Module1.Rgb32Value color, DrawingMode mode)
        {
            RectangleF rect = new RectangleF(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
            Add(g =>
            {
                // OutlineOpaque fills the rectangle first and then strokes its border in the same
                // colour, so the outline is drawn over the edge of the fill.
                if (mode == DrawingMode.OutlineOpaque)
                {
                    using (Brush brush = new SolidBrush(color.Color))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                using (Pen pen = new Pen(color.Color))
                {
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
            });
        }

        public void AddLine(LineContour line, Module1.Rgb32Value color)
        {
            PointF start = ToPointF(line.Start);
            PointF end = ToPointF(line.End);
            Add(g =>
            {
                using (Pen pen = new Pen(color.Color))
                {
                    g.DrawLine(pen, start, end);
                }
            });
        }

        public void AddOval(OvalContour oval, Module1.Rgb32Value color)
        {
            // Turns the centre and full size into the top-left box that GDI+ needs. For example,
            // centre (10,10) with width 4 and height 2 gives the box (8,9,4,2).
            RectangleF rect = new RectangleF(oval.Center.X - oval.Width / 2, oval.Center.Y - oval.Height / 2, oval.Width, oval.Height);
            Add(g =>
            {
                using (Pen pen = new Pen(color.Color))
                {
                    g.DrawEllipse(pen, rect);
                }
            });
        }

        public void AddArc(Arc1Contour arc, Module1.Rgb32Value color)
        {
            PointF p1 = ToPointF(arc.StartPoint);
            PointF p2 = ToPointF(arc.MidPoint);
            PointF p3 = ToPointF(arc.EndPoint);
            Add(g =>
            {
                using (Pen pen = new Pen(color.Color))
                {
                    DrawArc(g, pen, p1, p2, p3);
                }
            });
        }

        public void AddCurve(CurveContour curve, Module1.Rgb32Value color)
        {
            PointF[] points = curve.Points.Select(ToPointF).ToArray();
            Add(g =>
            {
                // With fewer than two points, the item is still stored and Changed still fires,
                // but painting it draws nothing.
                if (points.Length < 2)
                {
                    return;
                }
                using (Pen pen = new Pen(color.Color))
                {
                    g.DrawCurve(pen, points);
                }
            });
        }

        public void AddPolyline(PolylineContour polyline, Module1.Rgb32Value color)
        {
            PointF[] points = polyline.Points.Select(ToPointF).ToArray();
            Add(g =>
            {
                if (points.Length < 2)
                {
                    return;
                }
                using (Pen pen = new Pen(color.Color))
                {
                    g.DrawLines(pen, points);
                }
            });
        }

        public void AddText(string text, PointContour point, Module1.Rgb32Value color, OverlayTextOptions options)
        {
            PointF location = ToPointF(point);
            // The option values are read here and not at draw time, so changing the options object
            // afterwards leaves this text unchanged.
            string fontName = options.FontName;
            float fontSize = options.FontSize;
            Color background = options.BackgroundColor.Color;
            Add(g =>
            {
                using (Font font = new Font(fontName, fontSize))
                using (Brush brush = new SolidBrush(color.Color))
                {
                    // A default BackgroundColor has alpha 0, so no box is filled. Otherwise the
                    // box has the text's measured size at its location and is painted before the
                    // text, so the text sits on top.
                    if (background.A > 0)
                    {
                        using (Brush back = new SolidBrush(background))
                        {
                            g.FillRectangle(back, new RectangleF(location, g.MeasureString(text, font)));
                        }
                    }
                    g.DrawString(text, font, brush, location);
                }
            });
        }

        public void Clear()
        {
            items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void Draw(Graphics g)
        {
            // Each closure creates and disposes its own pens, brushes and fonts during the paint,
            // so no GDI+ object is held between paints.
            foreach (Action<Graphics> item in items)
            {
                item(g);
            }
        }

        private void Add(Action<Graphics> item)
        {
            items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private static PointF ToPointF(PointContour point)
        {
            return new PointF(point.X, point.Y);
        }

        /// <summary>
        /// Draws the circular arc from p1 through p2 to p3; three points on a line give two segments.
        /// </summary>
        private static void DrawArc(Graphics g, Pen pen, PointF p1, PointF p2, PointF p3)
        {
            ArcPass arc = default(ArcPass);
            // GetCenter fills arc with the circle's centre X, Y and radius R. When it returns
            // false, the segment fallback below is used instead.
            if (!Calculate.GetCenter(new XYPosition(p1.X, p1.Y), new XYPosition(p2.X, p2.Y), new XYPosition(p3.X, p3.Y), ref arc))
            {
                g.DrawLines(pen, new[] { p1, p2, p3 });
                return;
            }
            double cx = arc.X, cy = arc.Y, r = arc.R;
            double start = Angle(p1, cx, cy);
            // Angles are in degrees and grow clockwise in y-down image coordinates, the direction
            // in which GDI+ DrawArc sweeps. Normalize therefore gives the clockwise sweep from the
            // start point to the end point, in [0, 360).
            double sweep = Normalize(Angle(p3, cx, cy) - start);
            // The arc must pass the middle point; otherwise it runs the other way round.
            if (Normalize(Angle(p2, cx, cy) - start) > sweep)
            {
                // For example, a start angle of 0 and an end angle of 90 give a sweep of 90. A
                // middle point at 180 lies beyond that, so the sweep becomes -270 and the arc goes
                // the other way, through 180.
                sweep -= 360;
            }
            g.DrawArc(pen, (float)(cx - r), (float)(cy - r), (float)(2 * r), (float)(2 * r), (float)start, (float)sweep);
        }

        private static double Angle(PointF p, double cx, double cy)
        {
            // Atan2 returns radians in (-π, π]; multiplying by 180/π gives degrees in (-180, 180].
            return Math.Atan2(p.Y - cy, p.X - cx) * 180 / Math.PI;
        }

        private static double Normalize(double angle)
        {
            // C# % keeps the sign of the left operand, so -30 stays -30 here and is then shifted
            // to 330, while 720 becomes 0.
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }
    }

    public class OverlayCollection
    {
        public Overlay Default { get; } = new Overlay();
    }
}
