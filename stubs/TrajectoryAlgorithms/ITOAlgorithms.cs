// Stand-in for the maker's path library TrajectoryAlgorithms: the ITO-ledge glue pattern.
// Frame: X to the right, Y up; a rectangle is given by its top-left point, width along X and
// length along Y. The ITO bands lie inside the product along its four edges, widened outward by
// the spares; each band is covered by parallel lines no wider apart than the maximum glue width,
// and lines are cut where they cross an IC region widened by the IC spares.
using System;
using System.Collections.Generic;

namespace TrajectoryAlgorithms
{
    public struct Vector2
    {
        public double X;
        public double Y;

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public static class ITOAlgorithms
    {
        public class Product
        {
            public double Width;
            public double Length;
            public double WidthOfTop;
            public double WidthOfLeft;
            public double WidthOfRight;
            public double WidthOfBottom;
            public Vector2 TopLeftPoint;
        }

        public class Rect
        {
            public Vector2 topLeftPoint;
            public double width;
            public double length;
        }

        /// <summary>
        /// One glue line. isStart opens a path (move there, glue on), isEnd closes it; lines between
        /// continue the open path.
        /// </summary>
        public class Line
        {
            public Vector2 Start;
            public Vector2 End;
            public bool isStart;
            public bool isEnd;
        }

        /// <summary>
        /// Glue lines over the ITO bands of <paramref name="product"/>, leaving out the IC regions.
        /// </summary>
        /// <param name="spare">{ top, bottom } spare: how far the top and bottom bands reach past the product edge.</param>
        /// <param name="leftRightSpare">How far the lines reach past the left and right product edges.</param>
        /// <param name="icUpDownSpare">Clearance kept above and below each IC.</param>
        /// <param name="icLeftRightSpare">Clearance kept left and right of each IC.</param>
        /// <param name="dotMaxWidth">Widest band one line covers.</param>
        /// <param name="dotMaxWidthFailover">Excess width (µm) one line still covers before an extra line is added.</param>
        public static List<Line> DJ_ITO(Product product, List<Rect> ics, double[] spare, double leftRightSpare,
            double icUpDownSpare, double icLeftRightSpare, double dotMaxWidth, double dotMaxWidthFailover)
        {
            double left = product.TopLeftPoint.X;
            double right = left + product.Width;
            double top = product.TopLeftPoint.Y;
            double bottom = top - product.Length;
            double upSpare = spare != null && spare.Length > 0 ? spare[0] : 0.0;
            double downSpare = spare != null && spare.Length > 1 ? spare[1] : 0.0;
            double tolerance = dotMaxWidthFailover / 1000.0;

            var lines = new List<Line>();
            // Horizontal bands run the full width; the side bands fill only the height between them.
            if (product.WidthOfTop > 0.0)
                AddBand(lines, ics, true, top + upSpare, top - product.WidthOfTop, left - leftRightSpare, right + leftRightSpare,
                    icUpDownSpare, icLeftRightSpare, dotMaxWidth, tolerance);
            if (product.WidthOfBottom > 0.0)
                AddBand(lines, ics, true, bottom - downSpare, bottom + product.WidthOfBottom, left - leftRightSpare, right + leftRightSpare,
                    icUpDownSpare, icLeftRightSpare, dotMaxWidth, tolerance);
            double sideTop = product.WidthOfTop > 0.0 ? top - product.WidthOfTop : top + upSpare;
            double sideBottom = product.WidthOfBottom > 0.0 ? bottom + product.WidthOfBottom : bottom - downSpare;
            if (product.WidthOfLeft > 0.0)
                AddBand(lines, ics, false, left - leftRightSpare, left + product.WidthOfLeft, sideTop, sideBottom,
                    icUpDownSpare, icLeftRightSpare, dotMaxWidth, tolerance);
            if (product.WidthOfRight > 0.0)
                AddBand(lines, ics, false, right + leftRightSpare, right - product.WidthOfRight, sideTop, sideBottom,
                    icUpDownSpare, icLeftRightSpare, dotMaxWidth, tolerance);
            return lines;
        }

        /// <summary>
        /// Covers the band between the offsets <paramref name="outer"/> and <paramref name="inner"/>
        /// (Y for a horizontal band, X for a vertical one) with lines from <paramref name="from"/> to
        /// <paramref name="to"/> along it, back and forth. An uncut band is one path; once an IC cuts
        /// a line, every piece of the band is its own path.
        /// </summary>
        private static void AddBand(List<Line> lines, List<Rect> ics, bool horizontal, double outer, double inner,
            double from, double to, double icUpDownSpare, double icLeftRightSpare, double dotMaxWidth, double tolerance)
        {
            double width = Math.Abs(inner - outer);
            int count = dotMaxWidth > 0.0 ? Math.Max(1, (int)Math.Ceiling((width - tolerance) / dotMaxWidth)) : 1;
            double step = (inner - outer) / count;
            var band = new List<Line>();
            bool cut = false;
            for (int k = 0; k < count; k++)
            {
                double offset = outer + step * (k + 0.5);
                bool forward = k % 2 == 0;
                List<double[]> pieces = Cut(ics, horizontal, offset, Math.Min(from, to), Math.Max(from, to), icUpDownSpare, icLeftRightSpare);
                if (pieces.Count != 1 || pieces[0][0] != Math.Min(from, to) || pieces[0][1] != Math.Max(from, to))
                    cut = true;
                if (forward == from > to)
                    pieces.Reverse();
                foreach (double[] piece in pieces)
                {
                    double a = forward == from <= to ? piece[0] : piece[1];
                    double b = forward == from <= to ? piece[1] : piece[0];
                    band.Add(new Line
                    {
                        Start = horizontal ? new Vector2(a, offset) : new Vector2(offset, a),
                        End = horizontal ? new Vector2(b, offset) : new Vector2(offset, b),
                    });
                }
            }
            for (int i = 0; i < band.Count; i++)
            {
                band[i].isStart = cut || i == 0;
                band[i].isEnd = cut || i == band.Count - 1;
            }
            lines.AddRange(band);
        }

        /// <summary>The parts of [lo, hi] along the line at <paramref name="offset"/> outside every widened IC.</summary>
        private static List<double[]> Cut(List<Rect> ics, bool horizontal, double offset, double lo, double hi,
            double icUpDownSpare, double icLeftRightSpare)
        {
            var pieces = new List<double[]> { new[] { lo, hi } };
            if (ics == null)
                return pieces;
            foreach (Rect ic in ics)
            {
                double x0 = ic.topLeftPoint.X - icLeftRightSpare;
                double x1 = ic.topLeftPoint.X + ic.width + icLeftRightSpare;
                double y1 = ic.topLeftPoint.Y + icUpDownSpare;
                double y0 = ic.topLeftPoint.Y - ic.length - icUpDownSpare;
                double across0 = horizontal ? y0 : x0, across1 = horizontal ? y1 : x1;
                double along0 = horizontal ? x0 : y0, along1 = horizontal ? x1 : y1;
                if (offset <= across0 || offset >= across1)
                    continue;
                var next = new List<double[]>();
                foreach (double[] p in pieces)
                {
                    if (along0 > p[0])
                        next.Add(new[] { p[0], Math.Min(p[1], along0) });
                    if (along1 < p[1])
                        next.Add(new[] { Math.Max(p[0], along1), p[1] });
                }
                pieces = next.FindAll(p => p[1] > p[0]);
            }
            return pieces;
        }
    }
}
