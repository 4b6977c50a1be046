// Stand-in for the maker's "Vision" 3D view library (WPF): the View3D control of the editor's 3D
// preview, its named overlay layers, its ROI list (the points the operator may drag) and the display
// setting TransformPoint. A plain WPF control on a HelixViewport3D; overlays and ROIs are kept as
// visuals of the viewport. WPF types do not load under Mono.
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;

namespace Vision
{
    public class View3D : System.Windows.Controls.UserControl
    {
        public delegate void RoiChangedEventHandler(object sender, Roi3D.ContoursChangedAction action);

        /// <summary>Raised when a ROI contour is added, moved or resized.</summary>
        public event RoiChangedEventHandler RoiChanged;

        public View3D()
        {
            Viewport3D = new HelixViewport3D();
            Content = Viewport3D;
            Overlays = new Overlay3DCollection(Viewport3D);
            Roi = new Roi3D(this);
            Viewport3D.Children.Add(Roi.Visual);
        }

        public HelixViewport3D Viewport3D { get; }

        public Overlay3DCollection Overlays { get; }

        public Roi3D Roi { get; }

        /// <summary>Whether the operator may turn ROI points about their axis.</summary>
        public bool CanRotate { get; set; }

        /// <summary>Models drawn see-through (machine, needle, nozzle).</summary>
        public List<ModelVisual3D> TransparentModelList { get; } = new List<ModelVisual3D>();

        internal void OnRoiChanged(Roi3D.ContoursChangedAction action)
        {
            RoiChanged?.Invoke(this, action);
        }
    }

    /// <summary>The named overlay layers of a view; a layer is created on first use.</summary>
    public class Overlay3DCollection
    {
        private readonly HelixViewport3D viewport;
        private readonly Dictionary<string, Overlay3D> layers = new Dictionary<string, Overlay3D>();

        public Overlay3DCollection(HelixViewport3D viewport)
        {
            this.viewport = viewport;
        }

        public Overlay3D Default => this["Default"];

        public Overlay3D this[string name]
        {
            get
            {
                if (!layers.TryGetValue(name, out Overlay3D layer))
                {
                    layer = new Overlay3D();
                    layers.Add(name, layer);
                    viewport.Children.Add(layer);
                }
                return layer;
            }
        }
    }

    /// <summary>One overlay layer; the Add methods draw a contour in the given colour.</summary>
    public class Overlay3D : ModelVisual3D
    {
        /// <summary>Size of drawn points, shared by all views.</summary>
        public static double PointSize { get; set; } = 1;

        public void AddPoint(PointContour3D point, Brush color = null)
        {
            if (color != null)
            {
                point.FillColor = color;
            }
            Children.Add(point);
        }

        public void AddLine(LineContour3D line, Brush color)
        {
            line.FillColor = color;
            Children.Add(line);
        }

        public void AddPolyline(PolylineContour3D polyline, Brush color)
        {
            polyline.FillColor = color;
            Children.Add(polyline);
        }

        public void AddCurve(CurveContour3D curve, Brush color)
        {
            curve.FillColor = color;
            Children.Add(curve);
        }

        public void AddModel(ModelContour3D model)
        {
            Children.Add(model);
        }

        public void AddVisual3D(Visual3D visual)
        {
            Children.Add(visual);
        }

        public bool Contains(Visual3D visual)
        {
            return Children.Contains(visual);
        }

        public void Remove(Visual3D visual)
        {
            Children.Remove(visual);
        }

        public void Clear()
        {
            Children.Clear();
        }
    }

    /// <summary>The ROI contours of a view, in the order they were added.</summary>
    public class Roi3D
    {
        public enum ContoursChangedAction
        {
            Added,
            Moved,
            Resized,
        }

        private readonly View3D owner;

        internal readonly ModelVisual3D Visual = new ModelVisual3D();

        public Roi3D(View3D owner)
        {
            this.owner = owner;
        }

        public List<RoiItem3D> Item { get; } = new List<RoiItem3D>();

        public int Count => Item.Count;

        public void Add(Visual3D shape)
        {
            Item.Add(new RoiItem3D(shape));
            Visual.Children.Add(shape);
            owner.OnRoiChanged(ContoursChangedAction.Added);
        }

        public void RemoveAt(int index)
        {
            Visual.Children.Remove(Item[index].Shape);
            Item.RemoveAt(index);
        }

        public void Clear()
        {
            Item.Clear();
            Visual.Children.Clear();
        }
    }

    public class RoiItem3D
    {
        public RoiItem3D(Visual3D shape)
        {
            Shape = shape;
        }

        public Visual3D Shape { get; }
    }

    /// <summary>How the view shows the C axis: an offset added to C and whether C turns the other way.</summary>
    public static class TransformPoint
    {
        public static double C_ShowCorrection { get; set; }

        public static bool C_ShowReverse { get; set; }
    }
}
