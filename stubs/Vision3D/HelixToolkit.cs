// Stand-in for HelixToolkit.Wpf (the WPF 3D viewport library; no registry serves it here): the viewport
// the 3D view is built on, the camera helper of its zoom buttons and the visuals the editor uses.
// Plain WPF objects without generated geometry. WPF types do not load under Mono.
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    /// <summary>A WPF Viewport3D with a perspective camera.</summary>
    public class HelixViewport3D : ContentControl
    {
        private readonly Viewport3D viewport = new Viewport3D();

        public HelixViewport3D()
        {
            viewport.Camera = new PerspectiveCamera(new Point3D(0, 0, 500), new Vector3D(0, 0, -500), new Vector3D(0, 1, 0), 45);
            Content = viewport;
        }

        public ProjectionCamera Camera
        {
            get { return (ProjectionCamera)viewport.Camera; }
            set { viewport.Camera = value; }
        }

        public Visual3DCollection Children => viewport.Children;

        /// <summary>Moves the camera, keeping its direction, so that every child is in view.</summary>
        public void ZoomExtents(double animationTime = 0)
        {
            Rect3D bounds = Rect3D.Empty;
            foreach (Visual3D child in Children)
            {
                bounds.Union(VisualTreeHelper.GetDescendantBounds(child));
            }
            if (bounds.IsEmpty)
            {
                return;
            }
            Point3D center = new Point3D(bounds.X + bounds.SizeX / 2, bounds.Y + bounds.SizeY / 2, bounds.Z + bounds.SizeZ / 2);
            double radius = Math.Max(new Vector3D(bounds.SizeX, bounds.SizeY, bounds.SizeZ).Length / 2, 1);
            double fieldOfView = Camera is PerspectiveCamera perspective ? perspective.FieldOfView : 45;
            Vector3D direction = Camera.LookDirection;
            direction.Normalize();
            direction *= radius / Math.Sin(fieldOfView / 2 * Math.PI / 180);
            CameraHelper.AnimateTo(Camera, center - direction, direction, Camera.UpDirection, animationTime);
        }
    }

    public static class CameraHelper
    {
        /// <summary>Sets the camera at once; the stand-in does not animate.</summary>
        public static void AnimateTo(ProjectionCamera camera, Point3D newPosition, Vector3D newDirection, Vector3D newUpDirection, double animationTime)
        {
            camera.Position = newPosition;
            camera.LookDirection = newDirection;
            camera.UpDirection = newUpDirection;
        }
    }

    /// <summary>Points or lines drawn with a fixed size on screen.</summary>
    public class ScreenSpaceVisual3D : ModelVisual3D
    {
        public Point3DCollection Points { get; } = new Point3DCollection();
    }

    public class PointsVisual3D : ScreenSpaceVisual3D
    {
    }

    public class SphereVisual3D : ModelVisual3D
    {
        public double Radius { get; set; } = 1;
    }
}
