/*
 * Adds to the partial DispensingArc class a serializable record of four default settings, plus
 * enums for end-object kinds, external-axis mode and output mode.
 */
using System;
using System.Windows.Forms;
using PLC.Data;
using PLC.DispensingEx;

namespace PLC.Dispensing
{
	public partial class DispensingArc : DispensingArcEx
	{
		[Serializable]
		public struct My_Default
		{
			public double Altimetry_limit;

			public double Extend;

			public double DispensingVel;

			public global::PLC.Data.Main.BaseStructure.XYPosition R_Offset;
		}

		public enum EndObj_Type
		{
			None,
			Dot,
			Line,
			Arc,
			ArcCen,
			Curve
		}

		/// <summary>
		/// Backed by ushort, so INC is 0 and ABS is 1 when held as a 16-bit value.
		/// </summary>
		public enum ExtAxisMode : ushort
		{
			INC = 0,
			ABS = 1
		}

		public enum OutMode
		{
			Time,
			Distance
		}

	}
}
