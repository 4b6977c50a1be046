// Stand-in for the maker's kinematics library Garretor.Motion.TrajectoryPlanning (five-axis
// pose <-> axis conversion per motion group). The real library models the machine's rotary
// structure from calibration data; this stand-in uses a plain model that keeps the callers'
// contracts: the axis position is the pose minus the group's tool offset (A, B, C unchanged,
// C taken on the turn nearest the reference), the two conversions are exact inverses, and a
// raise moves along +Z of the library frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Garretor.Motion
{
    public static class TrajectoryPlanning
    {
        public enum KT_RetCode
        {
            KT_RET_OK = 0,
            KT_RET_ERROR = 1,
        }

        /// <summary>Axis numbering used by <see cref="Set_Axis_Limit"/> (0..5).</summary>
        public enum Axis
        {
            X,
            Y,
            Z,
            A,
            B,
            C,
        }

        /// <summary>Interpolation type of a drawn path segment (space curve, space arc, centre arc kinds).</summary>
        public enum PathIntplCurveType
        {
            SpaceCurve = 0,
            SpaceArc = 1,
            CenterArc = 2,
            Evolvent = 3,
            EvolventClose = 4,
        }

        [Serializable]
        public struct XYZ
        {
            public double X;
            public double Y;
            public double Z;
        }

        [Serializable]
        public struct XYZABC
        {
            public double X;
            public double Y;
            public double Z;
            public double A;
            public double B;
            public double C;

            /// <summary>X, Y, Z, A, B, C in that order.</summary>
            public double[] ToArray()
            {
                return new[] { X, Y, Z, A, B, C };
            }

            internal static XYZABC FromArray(double[] v)
            {
                return new XYZABC { X = v[0], Y = v[1], Z = v[2], A = v[3], B = v[4], C = v[5] };
            }
        }

        private sealed class Station
        {
            public readonly double[] ToolOffset = new double[3];
        }

        private static readonly Dictionary<uint, Station> stations = new Dictionary<uint, Station>();

        private static Station Get(uint stationID)
        {
            lock (stations)
            {
                if (!stations.TryGetValue(stationID, out Station s))
                {
                    s = new Station();
                    stations.Add(stationID, s);
                }
                return s;
            }
        }

        /// <summary>Sets the tool offset (X, Y, Z) of the group; later conversions use it.</summary>
        public static KT_RetCode Tool_PhyAxis_Offset(uint stationID, double[] pfOffsetXYZ)
        {
            if (pfOffsetXYZ == null || pfOffsetXYZ.Length < 3)
                return KT_RetCode.KT_RET_ERROR;
            Array.Copy(pfOffsetXYZ, Get(stationID).ToolOffset, 3);
            return KT_RetCode.KT_RET_OK;
        }

        /// <summary>Axis position -> pose: adds the tool offset.</summary>
        public static KT_RetCode Axis5ToPosAngDot(uint stationID, XYZABC pfAxisPos, out XYZABC pfPos)
        {
            double[] o = Get(stationID).ToolOffset;
            pfPos = pfAxisPos;
            pfPos.X += o[0];
            pfPos.Y += o[1];
            pfPos.Z += o[2];
            return KT_RetCode.KT_RET_OK;
        }

        /// <summary>
        /// Pose -> axis position: subtracts the tool offset; C is moved by whole turns to the value
        /// nearest <paramref name="refC"/>.
        /// </summary>
        public static KT_RetCode PosAngToAxis5Dot(uint stationID, XYZABC pfPos, out XYZABC pfAxis, double refC)
        {
            double[] o = Get(stationID).ToolOffset;
            pfAxis = pfPos;
            pfAxis.X -= o[0];
            pfAxis.Y -= o[1];
            pfAxis.Z -= o[2];
            pfAxis.C = pfPos.C + 360.0 * Math.Round((refC - pfPos.C) / 360.0);
            return KT_RetCode.KT_RET_OK;
        }

        /// <summary>Array form of <see cref="PosAngToAxis5Dot(uint, XYZABC, out XYZABC, double)"/> (X, Y, Z, A, B, C).</summary>
        public static KT_RetCode PosAngToAxis5Dot(uint stationID, double[] pfPos, out double[] pfAxis, double refC)
        {
            pfAxis = null;
            if (pfPos == null || pfPos.Length < 6)
                return KT_RetCode.KT_RET_ERROR;
            KT_RetCode ret = PosAngToAxis5Dot(stationID, XYZABC.FromArray(pfPos), out XYZABC axis, refC);
            pfAxis = axis.ToArray();
            return ret;
        }

        /// <summary>The pose raised by <paramref name="distance"/> along the tool axis (+Z here).</summary>
        public static XYZABC AxisZ_Raise(uint stationID, XYZABC pos, double distance)
        {
            pos.Z += distance;
            return pos;
        }

        /// <summary>Takes the travel limits of one axis; false when max is below min. The plain model does not enforce them.</summary>
        public static bool Set_Axis_Limit(uint stationID, Axis axis, double maxPos, double minPos)
        {
            return maxPos >= minPos;
        }

        /// <summary>
        /// Loads the calibration points of the group after a camera change from the text file
        /// <paramref name="path"/> (one point a line: X Y Z A B C) into <paramref name="points"/>.
        /// <paramref name="result"/> is -1 when no calibration file exists, else 0.
        /// </summary>
        public static KT_RetCode SetStructDataAfterCameraChanged(uint stationID, string path, List<XYZABC> points, out double result)
        {
            result = -1.0;
            if (points == null)
                return KT_RetCode.KT_RET_ERROR;
            if (!File.Exists(path))
                return KT_RetCode.KT_RET_OK;
            int i = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 6)
                    continue;
                double[] v = new double[6];
                for (int k = 0; k < 6; k++)
                {
                    if (!double.TryParse(parts[k], NumberStyles.Float, CultureInfo.InvariantCulture, out v[k]))
                        return KT_RetCode.KT_RET_ERROR;
                }
                if (i < points.Count)
                    points[i] = XYZABC.FromArray(v);
                else
                    points.Add(XYZABC.FromArray(v));
                i++;
            }
            result = 0.0;
            return KT_RetCode.KT_RET_OK;
        }
    }
}
