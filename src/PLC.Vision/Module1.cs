/*
 * Holds the colour type that overlays draw with and a distance helper for contour points.
 * Rgb32Value wraps a System.Drawing.Color, which Overlay reads whenever it makes a pen or brush.
 */
using System;
using System.Drawing;

namespace PLC.Vision
{
    public static class Module1
    {
        /// <summary>
        /// A colour for image overlays. The default value is transparent.
        /// </summary>
        public struct Rgb32Value
        {
            public Rgb32Value(Color color)
            {
                Color = color;
            }

            /// <summary>
            /// default(Rgb32Value) leaves Color at its empty value, whose alpha is 0;
            /// Overlay.AddText reads that as "no background fill".
            /// </summary>
            internal Color Color { get; }

            public static Rgb32Value TransparentColor => new Rgb32Value(Color.Transparent);
            public static Rgb32Value BlackColor => new Rgb32Value(Color.Black);
            public static Rgb32Value WhiteColor => new Rgb32Value(Color.White);
            public static Rgb32Value RedColor => new Rgb32Value(Color.Red);
            public static Rgb32Value BlueColor => new Rgb32Value(Color.Blue);
            public static Rgb32Value YellowColor => new Rgb32Value(Color.Yellow);
            public static Rgb32Value OrangeColor => new Rgb32Value(Color.Orange);

            /// <summary>
            /// The colour opposite on the colour wheel (each channel inverted), same alpha.
            /// </summary>
            public Rgb32Value ComplementaryColor => new Rgb32Value(Color.FromArgb(Color.A, 255 - Color.R, 255 - Color.G, 255 - Color.B));
        }

        /// <summary>
        /// Straight-line distance in pixels. For example, (0,0) and (3,4) give sqrt(9 + 16) = 5,
        /// and swapping the two points gives the same result.
        /// </summary>
        public static double GetDistance(PointContour point1, PointContour point2)
        {
            double dx = point1.X - point2.X;
            double dy = point1.Y - point2.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
