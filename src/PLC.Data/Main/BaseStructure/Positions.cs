using System;

namespace PLC.Data.Main.BaseStructure
{
    [Serializable]
    public struct XYPosition
    {
        public double X;
        public double Y;

        public XYPosition(double X, double Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }

    [Serializable]
    public struct XYZPosition
    {
        public double X;
        public double Y;
        public double Z;
    }

    [Serializable]
    public struct XYZCPosition
    {
        public double X;
        public double Y;
        public double Z;
        public double C;
    }

    [Serializable]
    public struct XYZABCPosition
    {
        public double X;
        public double Y;
        public double Z;
        public double A;
        public double B;
        public double C;
    }

    /// <summary>A circle through three points: centre and radius.</summary>
    [Serializable]
    public struct ArcPass
    {
        public double X;
        public double Y;
        public double R;
    }

    /// <summary>
    /// One stored vision or height result: the taught camera position X/Y/Z and what was found
    /// there, as deviations Xp/Yp (mm), Cp (angle) and Zp (height); OK when the result is valid.
    /// </summary>
    [Serializable]
    public struct XYZ_XpYpZpCp_Position
    {
        public double X;
        public double Y;
        public double Z;
        public double Xp;
        public double Yp;
        public double Zp;
        public double Cp;
        public bool OK;

        public void Init()
        {
            this = default(XYZ_XpYpZpCp_Position);
        }
    }

    /// <summary>
    /// The position correction a calculation step derives from the stored vision results and that
    /// Calculate.OperationPos applies. Index 0 of the arrays is the reference point: the taught
    /// position X/Y/Z[0] and its found deviation Xp/Yp/Zp[0]; XYC.C is the rotation (radians)
    /// about that reference point. Without IsCalculateComplete no correction is applied.
    /// </summary>
    public unsafe struct CCD_Position
    {
        public const int Count = 10;

        public fixed double X[Count];
        public fixed double Y[Count];
        public fixed double Z[Count];
        public fixed double Xp[Count];
        public fixed double Yp[Count];
        public fixed double Zp[Count];
        public fixed double Cp[Count];
        public XYZCPosition XYC;
        public PLC.CalculateMode Mode;
        public bool IsCalculateComplete;

        public void Init()
        {
            this = default(CCD_Position);
        }
    }
}
