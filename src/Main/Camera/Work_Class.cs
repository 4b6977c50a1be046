/*
 * Pairs a work callback with optional text lists, copying any non-empty CN and EN arrays into new
 * lists when it is built.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing
{
    public class Work_Class
	{
		public delegate void Work_Dl(uint GroupIndex, int Num, int[] Data, int CCD_Num);

		public Work_Dl Work;

		public Dispensing.State Flag;

		public List<string> DataCN;

		public List<string> DataEN;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Work_Class(Work_Dl Work, string[] CN = null, string[] EN = null)
		{
			DataCN = new List<string>();
			DataEN = new List<string>();
			// Work starts null, so += just stores the passed delegate, and a null argument leaves
			// Work null.
			this.Work += Work;
			// A null or empty array leaves its list empty but never null.
			if (CN != null && CN.Length != 0)
			{
				DataCN.AddRange(CN);
			}
			if (EN != null && EN.Length != 0)
			{
				DataEN.AddRange(EN);
			}
		}
	}
}
