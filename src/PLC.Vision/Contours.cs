using System.Collections.Generic;

namespace PLC.Vision
{
    /// <summary>
    /// A point in image pixels.
    /// </summary>
    public class PointContour
    {
        public enum PointSymbolType
        {
            Square,
        }

        public PointContour()
        {
        }

        public PointContour(float x, float y, PointSymbolType symbol)
        {
            X = x;
            Y = y;
            Symbol = symbol;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public PointSymbolType Symbol { get; set; }
    }

    public class LineContour
    {
        public LineContour()
        {
        }

        public LineContour(PointContour start, PointContour end)
        {
            Start = start;
            End = end;
        }

        public PointContour Start { get; } = new PointContour();

        public PointContour End { get; } = new PointContour();
    }

    public class RectangleContour
    {
        public RectangleContour(float left, float top, float width, float height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public float Left { get; }

        public float Top { get; }

        public float Width { get; }

        public float Height { get; }
    }

    /// <summary>
    /// An ellipse given by its centre and its full width and height.
    /// </summary>
    public class OvalContour
    {
        public PointContour Center { get; } = new PointContour();

        public float Width { get; set; }

        public float Height { get; set; }
    }

    /// <summary>
    /// An arc through three points: it starts at StartPoint, passes MidPoint and ends at EndPoint.
    /// </summary>
    public class Arc1Contour
    {
        public enum ArcType
        {
            Ellipse,
        }

        public ArcType Type { get; set; }

        public PointContour StartPoint { get; } = new PointContour();

        public PointContour MidPoint { get; } = new PointContour();

        public PointContour EndPoint { get; } = new PointContour();
    }

    /// <summary>
    /// A smooth curve through its points.
    /// </summary>
    public class CurveContour
    {
        public List<PointContour> Points { get; } = new List<PointContour>();
    }

    public class PolylineContour
    {
        public List<PointContour> Points { get; } = new List<PointContour>();
    }
}
