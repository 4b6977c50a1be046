/*
 * Lets callers read and write a bit or a number in a PLC word area by its address. BoolClass
 * splits a word.bit address into a word and a bit, and changes only that bit. DoubleClass reads
 * one, two or four consecutive words and combines them as Type says, low word first. Both go
 * through the Base indexer on every access and hold no value of their own.
 */
using System;

namespace PLC.Data.Main.BaseStructure
{
    /// <summary>Address of one bit in a PLC word area, written word.bit: 10.01 is word 10, bit 1.</summary>
    public struct BitAddr
    {
        public double Addr;

        public BitAddr(double Addr)
        {
            this.Addr = Addr;
        }
    }

    /// <summary>A bit in one of the PLC word areas (PLC.WXBase, PLC.WYBase, PLC.WHRBase).</summary>
    public class BoolClass
    {
        public PlcBase<ushort> Base;

        public BitAddr Addr;

        public BoolClass(PlcBase<ushort> Base, double Addr)
        {
            this.Base = Base;
            this.Addr = new BitAddr(Addr);
        }

        /// <summary>The bit; a bit number past 15 runs on into the next word.</summary>
        public bool Value
        {
            // The getter masks the bit. The setter rewrites the whole word with only that bit
            // changed: setting bit 1 turns word 0x0004 into 0x0006.
            get { return (Base[Word] & (1 << Bit)) != 0; }
            set { Base[Word] = (ushort)(value ? Base[Word] | (1 << Bit) : Base[Word] & ~(1 << Bit)); }
        }

        /// <summary>
        /// Address 10.17 gives a BitIndex of 17, so Word is 10 + 17 / 16 = 11 and Bit is 17 % 16 =
        /// 1.
        /// </summary>
        private int Word => (int)Math.Floor(Addr.Addr) + BitIndex / 16;

        private int Bit => BitIndex % 16;

        /// <summary>
        /// The two decimals are the bit number, so 10.1 is bit 10. Rounding absorbs floating error,
        /// so 10.01 gives 1 and not 0.
        /// </summary>
        private int BitIndex => (int)Math.Round((Addr.Addr - Math.Floor(Addr.Addr)) * 100);
    }

    /// <summary>A number in the PLC data area (PLC.DTBase), stored as Type at word Addr.</summary>
    public class DoubleClass
    {
        public PlcBase<ushort> Base;

        public PLC.DT_Type Type;

        public ushort Addr;

        /// <summary>Decimal places the value is shown and rounded with.</summary>
        public int Decimals;

        public DoubleClass(PlcBase<ushort> Base, PLC.DT_Type Type, ushort Addr, int Decimals)
        {
            this.Base = Base;
            this.Type = Type;
            this.Addr = Addr;
            this.Decimals = Decimals;
        }

        public double Value
        {
            get
            {
                double value;
                switch (Type)
                {
                    case PLC.DT_Type.D:
                        // D is one word read as signed: 0xFFFF gives -1.
                        value = (short)Base[Addr];
                        break;
                    case PLC.DT_Type.DD:
                    case PLC.DT_Type.PyIntW:
                        // Reads two words as a signed 32-bit integer, the low word at Addr and the
                        // high word at Addr + 1.
                        value = (int)Word32();
                        break;
                    case PLC.DT_Type.DF:
                        // DF spans four words: the pair at Addr holds the low 32 bits of the
                        // double, and the pair at Addr + 2 holds the high 32 bits.
                        value = BitConverter.Int64BitsToDouble((long)((ulong)Word32(Addr + 2) << 32 | Word32()));
                        break;
                    default:
                        // Any other type takes the two words as the bits of a single-precision
                        // float.
                        value = BitConverter.ToSingle(BitConverter.GetBytes(Word32()), 0);
                        break;
                }
                // Every type is rounded to Decimals on reading, so 1.23456 with Decimals 2 reads
                // as 1.23.
                return Math.Round(value, Decimals);
            }
            set
            {
                switch (Type)
                {
                    case PLC.DT_Type.D:
                        // Integer types are rounded to the nearest whole number. Each write uses
                        // the same word layout as the matching read.
                        Base[Addr] = (ushort)(short)Math.Round(value);
                        break;
                    case PLC.DT_Type.DD:
                    case PLC.DT_Type.PyIntW:
                        SetWord32((uint)(int)Math.Round(value));
                        break;
                    case PLC.DT_Type.DF:
                        ulong bits = (ulong)BitConverter.DoubleToInt64Bits(value);
                        SetWord32((uint)bits);
                        SetWord32((uint)(bits >> 32), Addr + 2);
                        break;
                    default:
                        SetWord32(BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0));
                        break;
                }
            }
        }

        private void SetWord32(uint word, int addr = -1)
        {
            // A negative addr, the default, means this value's own Addr.
            if (addr < 0) addr = Addr;
            // The low 16 bits go to addr and the high 16 bits to addr + 1, the order Word32 reads
            // them back in.
            Base[addr] = (ushort)word;
            Base[addr + 1] = (ushort)(word >> 16);
        }

        private uint Word32(int addr = -1)
        {
            if (addr < 0) addr = Addr;
            return (uint)(Base[addr] | Base[addr + 1] << 16);
        }
    }
}
