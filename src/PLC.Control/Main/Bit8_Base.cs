namespace PLC.Control.Main
{
    /// <summary>
    /// Eight bits kept in one byte: Byte[0] is the whole byte, this[i] is bit i.
    /// </summary>
    public unsafe struct Bit8_Base
    {
        public fixed byte Byte[1];

        public bool this[int index]
        {
            get { return (Byte[0] & (1 << index)) != 0; }
            set
            {
                if (value)
                {
                    Byte[0] |= (byte)(1 << index);
                }
                else
                {
                    Byte[0] &= (byte)~(1 << index);
                }
            }
        }
    }
}
