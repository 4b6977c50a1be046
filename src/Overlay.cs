/*
 * Defines an attached WPF property, Position3D, that stores a Point3D on any DependencyObject
 * through static Get and Set accessors.
 */
namespace PLC.Dispensing {
    using System.Windows;

    public class Overlay : DependencyObject
    {
        /// <summary>
        /// Registered with no metadata, so its default is an all-zero Point3D.
        /// </summary>
        public static readonly DependencyProperty Position3DProperty =
            DependencyProperty.RegisterAttached("Position3D", typeof(System.Windows.Media.Media3D.Point3D), typeof(Overlay));

        public static System.Windows.Media.Media3D.Point3D GetPosition3D(DependencyObject obj) { 
            return (System.Windows.Media.Media3D.Point3D)obj.GetValue(Position3DProperty);
        }

        public static void SetPosition3D(DependencyObject obj, System.Windows.Media.Media3D.Point3D value) { 
            obj.SetValue(Position3DProperty, value);
        }
    }
}
