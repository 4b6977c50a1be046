using YKCat2;

namespace PLC.YKM
{
    /// <summary>Card channel and bit of a point, and its word.bit address in the PLC area.</summary>
    public struct YK_Addr
    {
        public int CH;
        public int No;
        public double Addr;
    }

    /// <summary>A digital output of the card.</summary>
    public class YK_Y
    {
        public YK_Addr ActualAddr;
        public YK_Addr Addr;
        /// <summary>Output taken over by the group buffer (set while a program drives it).</summary>
        public bool Y_EX;

        public YK_Y(int CH, int No)
        {
            ActualAddr = new YK_Addr { CH = CH, No = No, Addr = CH + No / 100.0 };
            Addr = ActualAddr;
        }

        /// <summary>The output bit on the card; setting it switches the output at once.</summary>
        public bool Out
        {
            get
            {
                ProCon.YKM_GetDigitalOutput((uint)ActualAddr.CH, (uint)ActualAddr.No, out uint value);
                return value != 0;
            }
            set
            {
                ProCon.YKM_SetDigitalOutput((uint)ActualAddr.CH, (uint)ActualAddr.No, value ? 1u : 0u);
            }
        }
    }

    /// <summary>A digital input of the card.</summary>
    public class YK_X
    {
        public YK_Addr ActualAddr;

        public YK_X(int CH, int No)
        {
            ActualAddr = new YK_Addr { CH = CH, No = No, Addr = CH + No / 100.0 };
        }
    }
}
