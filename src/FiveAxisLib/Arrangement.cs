using System;
using System.Collections.Generic;
using System.Linq;

namespace FiveAxisLib
{
    /// <summary>Puts points found by the camera into path order: row by row, rows LineSpacing apart.</summary>
    public static class Arrangement
    {
        public struct Point2f
        {
            public double X;
            public double Y;
            public double Angle;

            public Point2f(double X, double Y, double Angle)
            {
                this.X = X;
                this.Y = Y;
                this.Angle = Angle;
            }
        }

        /// <summary>Line: every row in the same direction. BowShape: every other row reversed.</summary>
        public enum Pathpara
        {
            Line,
            BowShape,
        }

        /// <summary>Axis the rows run along.</summary>
        public enum Direction
        {
            X,
            Y,
        }

        /// <summary>
        /// Sorts the points into rows along the given direction: a point joins the current row while
        /// its cross coordinate is within half a line spacing of the row's first point. Rows go in
        /// ascending cross coordinate, points in a row in ascending coordinate (reversed on every
        /// second row for BowShape).
        /// </summary>
        public static List<Point2f> PointsArrange(List<Point2f> Points, double LineSpacing, Direction Dir, Pathpara Mode)
        {
            Func<Point2f, double> along = Dir == Direction.X ? (Func<Point2f, double>)(p => p.X) : (p => p.Y);
            Func<Point2f, double> across = Dir == Direction.X ? (Func<Point2f, double>)(p => p.Y) : (p => p.X);
            List<Point2f> result = new List<Point2f>();
            List<Point2f> row = new List<Point2f>();
            int rowIndex = 0;
            foreach (Point2f p in Points.OrderBy(across))
            {
                if (row.Count > 0 && across(p) - across(row[0]) >= LineSpacing / 2)
                {
                    AddRow(result, row, along, Mode == Pathpara.BowShape && rowIndex % 2 == 1);
                    row.Clear();
                    rowIndex++;
                }
                row.Add(p);
            }
            AddRow(result, row, along, Mode == Pathpara.BowShape && rowIndex % 2 == 1);
            return result;
        }

        private static void AddRow(List<Point2f> result, List<Point2f> row, Func<Point2f, double> along, bool reverse)
        {
            result.AddRange(reverse ? row.OrderByDescending(along) : row.OrderBy(along));
        }
    }
}
