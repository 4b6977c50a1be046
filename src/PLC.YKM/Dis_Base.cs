using System.Threading.Tasks;
using YKCat2;

namespace PLC.YKM
{
    /// <summary>Shared state of the dispensing groups, one Bit_Base entry per group.</summary>
    public class Dis_Base
    {
        public Dis_Bit[] Bit_Base;

        public Dis_Base(int count)
        {
            Bit_Base = new Dis_Bit[count];
            for (int i = 0; i < count; i++) Bit_Base[i] = new Dis_Bit();
        }
    }

    /// <summary>One group's run flags, station settings and PLC addresses.</summary>
    public class Dis_Bit
    {
        public bool Busy;
        public bool RunEn;
        public TaskStatus Status;
        /// <summary>Last status read from the card; filled through out by GetState.</summary>
        public YKM_GroupStatus GroupStatus;
        public bool ValveEN;
        public bool OnlyVision;
        public bool VisionMan;

        public bool IsDoubleY;
        public bool IsDoublePanle;
        public bool IsUV;
        public bool IsPlatformCylinder;
        public bool IsUVCylinder;
        public bool IsFOF;
        public bool IsCJCylinder;

        /// <summary>Word.bit addresses (10.01 = word 10, bit 1) in the WX/WY/HR areas; DT is a word address.</summary>
        public double AddrWX;
        public double AddrHR;
        public int AddrDT;
        public double CjCylinderAddrY;
        public double CjMotorAddrY;
        public double CjJettingAddrY;
        /// <summary>Indexes into YK_Controler.Card.ControlerY.</summary>
        public int ValveYNo;
        public int[] VacuumYNo = new int[1];
    }
}
