using System.Runtime.InteropServices;
using YKCat2;

namespace PLC.YKM
{
    /// <summary>One axis of the card. Position and state are read from the card on each get.</summary>
    public unsafe class MotorAxel
    {
        public uint Num;
        public double Acc;
        public double Dec;
        /// <summary>Point-move speed, kept in unmanaged memory so others can hold a pointer to it.</summary>
        public double* DotMaxVel;
        /// <summary>Set by the program while it waits for this axis; cleared when a run starts.</summary>
        public bool Busy;

        public MotorAxel(uint Num)
        {
            this.Num = Num;
            DotMaxVel = (double*)Marshal.AllocHGlobal(sizeof(double));
            *DotMaxVel = 0;
        }

        public double Position => Status.position;

        public bool INP => Status.inp != 0;

        public bool PowerOn => Status.servo_on != 0;

        public bool IsHomed => Status.homed != 0;

        private YKM_AxisStatus Status
        {
            get
            {
                ProCon.YKM_GetAxisStatus(Num, out YKM_AxisStatus status);
                return status;
            }
        }
    }
}
