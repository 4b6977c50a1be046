using System.Collections.Generic;

namespace PLC.YKM
{
    /// <summary>The card's axes and general outputs.</summary>
    public class YK_Card
    {
        public List<MotorAxel> Axis = new List<MotorAxel>();
        public List<YK_Y> ControlerY = new List<YK_Y>();

        /// <summary>16 axes (numbers 0-15) and 32 outputs (8 bits per channel).</summary>
        public YK_Card()
        {
            for (uint i = 0; i < 16; i++) Axis.Add(new MotorAxel(i));
            for (int i = 0; i < 32; i++) ControlerY.Add(new YK_Y(i / 8, i % 8));
        }
    }
}
