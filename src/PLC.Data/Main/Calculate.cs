using System;
using System.Windows.Media.Media3D;
using PLC.Data.Main.BaseStructure;

namespace PLC.Data.Main
{
    /// <summary>Position arithmetic shared by the dispensing steps and the editor.</summary>
    public static class Calculate
    {
        /// <summary>
        /// Converts a taught position into the machine position through the correction in CCD:
        /// rotated by CCD.XYC.C about the reference point (X[0], Y[0]), moved by the found
        /// deviation (Xp[0], Yp[0]), Z raised by Zp[0]; then Offset is added to X and Y. Without
        /// a completed calculation the position passes unchanged (plus Offset).
        /// </summary>
        public static unsafe void OperationPos(XYZPosition Pos, CCD_Position CCD, ref XYZPosition Result, XYPosition Offset = default(XYPosition))
        {
            XYPosition xy = default(XYPosition);
            OperationPos(new XYPosition(Pos.X, Pos.Y), CCD, ref xy, Offset);
            Result.X = xy.X;
            Result.Y = xy.Y;
            Result.Z = CCD.IsCalculateComplete ? Pos.Z + CCD.Zp[0] : Pos.Z;
        }

        /// <summary>The X/Y part of OperationPos(XYZPosition, ...).</summary>
        public static unsafe void OperationPos(XYPosition Pos, CCD_Position CCD, ref XYPosition Result, XYPosition Offset = default(XYPosition))
        {
            XYPosition xy = Pos;
            if (CCD.IsCalculateComplete)
            {
                OperationPos(Pos, new XYPosition(CCD.X[0], CCD.Y[0]), CCD.XYC.C * (180.0 / Math.PI), ref xy);
                xy.X += CCD.Xp[0];
                xy.Y += CCD.Yp[0];
            }
            Result.X = xy.X + Offset.X;
            Result.Y = xy.Y + Offset.Y;
        }

        /// <summary>Rotates Pos about Center by Angle degrees (counter-clockwise).</summary>
        public static void OperationPos(XYPosition Pos, XYPosition Center, double Angle, ref XYPosition Result)
        {
            double rad = Angle * (Math.PI / 180.0);
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);
            double dx = Pos.X - Center.X;
            double dy = Pos.Y - Center.Y;
            Result.X = Center.X + dx * cos - dy * sin;
            Result.Y = Center.Y + dx * sin + dy * cos;
        }

        public static double GetDistance(XYPosition P1, XYPosition P2)
        {
            double dx = P2.X - P1.X;
            double dy = P2.Y - P1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double GetDistance(XYZPosition P1, XYZPosition P2)
        {
            double dx = P2.X - P1.X;
            double dy = P2.Y - P1.Y;
            double dz = P2.Z - P1.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>The point Distance beyond P2 on the line from P1 through P2 (negative: back toward P1).</summary>
        public static XYZPosition LineExtend(XYZPosition P1, XYZPosition P2, double Distance)
        {
            double ratio = 1 + Distance / GetDistance(P1, P2);
            return new XYZPosition
            {
                X = P1.X + ratio * (P2.X - P1.X),
                Y = P1.Y + ratio * (P2.Y - P1.Y),
                Z = P1.Z + ratio * (P2.Z - P1.Z)
            };
        }

        /// <summary>P moved Distance times Direction (Direction is not normalised).</summary>
        public static Point3D LineExtend1(Point3D P, Point3D Direction, double Distance)
        {
            return new Point3D(P.X + Direction.X * Distance, P.Y + Direction.Y * Distance, P.Z + Direction.Z * Distance);
        }

        /// <summary>The circle through Pa, Pb and Pc; false when the three points lie on one line.</summary>
        public static bool GetCenter(XYPosition Pa, XYPosition Pb, XYPosition Pc, ref ArcPass Arc)
        {
            double d = 2 * (Pa.X * (Pb.Y - Pc.Y) + Pb.X * (Pc.Y - Pa.Y) + Pc.X * (Pa.Y - Pb.Y));
            if (Math.Abs(d) < 1e-9) return false;
            double a = Pa.X * Pa.X + Pa.Y * Pa.Y;
            double b = Pb.X * Pb.X + Pb.Y * Pb.Y;
            double c = Pc.X * Pc.X + Pc.Y * Pc.Y;
            Arc.X = (a * (Pb.Y - Pc.Y) + b * (Pc.Y - Pa.Y) + c * (Pa.Y - Pb.Y)) / d;
            Arc.Y = (a * (Pc.X - Pb.X) + b * (Pa.X - Pc.X) + c * (Pb.X - Pa.X)) / d;
            Arc.R = GetDistance(Pa, new XYPosition(Arc.X, Arc.Y));
            return true;
        }
    }
}
