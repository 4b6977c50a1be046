// Stand-in for the contour shapes of the maker's "Vision" 3D view library (WPF): points, lines,
// polylines, curves, rectangles and models shown in View3D. Each shape keeps the positions and colours
// the editor gives it; the stand-in generates no geometry. WPF types do not load under Mono.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Garretor.Motion;
using HelixToolkit.Wpf;

namespace Vision
{
    /// <summary>Position X, Y, Z and orientation A, B, C (degrees) of a contour point.</summary>
    public class Pose3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }

        public void UpdataPosition(double x, double y, double z, double b, double c)
        {
            X = x;
            Y = y;
            Z = z;
            B = b;
            C = c;
        }
    }

    public class PointContour3D : SphereVisual3D
    {
        public enum PointSymbolType
        {
            Sphere,
            Cross,
            Rect,
        }

        public PointContour3D()
        {
        }

        public PointContour3D(double x, double y, double z, double a, double b, double c)
        {
            Point.X = x;
            Point.Y = y;
            Point.Z = z;
            Point.A = a;
            Point.B = b;
            Point.C = c;
        }

        public Pose3D Point { get; } = new Pose3D();

        public PointSymbolType Symbol { get; set; }

        /// <summary>Whether an arrow shows the tool direction (A, B, C).</summary>
        public bool ShowDirArrow { get; set; }

        public bool CanRotate { get; set; }

        /// <summary>Program line the point belongs to.</summary>
        public int LineNum { get; set; }

        public Brush FillColor { get; set; } = Brushes.White;
    }

    /// <summary>A line from Start to End; the two end points are its first two children.</summary>
    public class LineContour3D : ModelVisual3D
    {
        public LineContour3D()
        {
            Children.Add(Start);
            Children.Add(End);
        }

        public PointContour3D Start { get; } = new PointContour3D();

        public PointContour3D End { get; } = new PointContour3D();

        public Brush FillColor { get; set; } = Brushes.White;

        /// <summary>Colour of a line drawn as a guide (extensions) rather than as a path.</summary>
        public Brush BaseColor { get; set; } = Brushes.White;
    }

    public class PolylineContour3D : ModelVisual3D
    {
        public List<PointContour3D> KeyPoints { get; } = new List<PointContour3D>();

        public bool ShowPoint { get; set; }

        public Brush FillColor { get; set; } = Brushes.White;
    }

    /// <summary>A curve through its key points (an arc takes start, pass or centre, end).</summary>
    public class CurveContour3D : ModelVisual3D
    {
        public List<PointContour3D> KeyPoints { get; } = new List<PointContour3D>();

        /// <summary>How the key points are joined (space curve, arc through a pass point, centre arc...).</summary>
        public TrajectoryPlanning.PathIntplCurveType Mode { get; set; }

        /// <summary>Turning direction of a centre arc (the program's Arc_Dir value).</summary>
        public Enum Dir { get; set; }

        /// <summary>Full turns a centre arc makes.</summary>
        public int NumOfTurns { get; set; }

        public bool ShowPoint { get; set; }

        public Brush FillColor { get; set; } = Brushes.White;
    }

    /// <summary>A box from corner X, Y, Z with the given width (X), length (Y) and height (Z).</summary>
    public class RectangleContour3D : ModelVisual3D
    {
        public RectangleContour3D(double x, double y, double z, double width, double length, double height)
        {
            Location = new Point3D(x, y, z);
            Size = new Size3D(width, length, height);
        }

        public Point3D Location { get; }

        public Size3D Size { get; }

        public Brush Fill { get; set; }
    }

    /// <summary>A model (machine, needle, workpiece) shown in the view.</summary>
    public class ModelContour3D : ModelVisual3D
    {
    }
}
