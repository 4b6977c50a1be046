using System;
using System.Collections.Generic;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;
using PLC.Data;
using System.Windows.Forms;
using PLC.Control;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        /// <summary>
        /// 曲线指令
        /// </summary>
        public partial struct DJ_Curve
        {
            /// <summary>
            /// 曲线坐标数组
            /// </summary>
            public List<XYZABCPosition> Position;
            /// <summary>
            /// 速度比例 0-100%
            /// </summary>
            public double Speed;
            /// <summary>
            /// 坐标圆滑度
            /// </summary>
            public bool Smooth;
            /// <summary>
            /// 延时 ms
            /// </summary>
            public int EndDelay;
            /// <summary>
            /// 插补方式 0:优先走直线 1:优先走圆弧
            /// </summary>
            public int Type;
        }
    }
}
