namespace PLC.DispensingEx
{
    /// <summary>
    /// The tool offsets of a dispensing group: one X/Y/Z offset per slot, the selected slot, and
    /// the slot names shown in the editor (Chinese in Str, English in StrE).
    /// </summary>
    public class MoveOffsetPosition
    {
        /// <summary>A list of slot names, indexed by slot.</summary>
        public class NameList
        {
            public string[] data;

            public NameList(string[] data)
            {
                this.data = data;
            }

            public string this[int index] => data[index];
        }

        public double[] X;

        public double[] Y;

        public double[] Z;

        /// <summary>Selected slot.</summary>
        public int Num;

        public NameList Str;

        public NameList StrE;

        public int Count => X.Length;

        /// <param name="owner">The group the offsets belong to.</param>
        /// <param name="count">Number of slots; slot 0 is "no offset".</param>
        public MoveOffsetPosition(object owner, int count)
        {
            X = new double[count];
            Y = new double[count];
            Z = new double[count];
            string[] str = new string[count];
            string[] strE = new string[count];
            for (int i = 0; i < count; i++)
            {
                str[i] = "偏移" + i;
                strE[i] = "Offset" + i;
            }
            Str = new NameList(str);
            StrE = new NameList(strE);
        }
    }
}
