/*
 * Declares the BoolClass and DoubleClass fields through which Dispensing carries the robot
 * station's PLC values. They are null until something assigns them.
 */
using PLC.Data.Main.BaseStructure;

namespace PLC.Dispensing
{
    public partial class Dispensing
    {
        #region PLC 参数 (bound by the robot station panel, DisControlKuka.Init)

        public BoolClass 单元启用HR, 定位启用HR, 出胶有效HR;

        public BoolClass 擦胶X, 胶阀X, 点胶测试X, 检测1X, 检测2X, 定位测试X, 起点X, 终点X, GTC测试X;

        public DoubleClass L起点X, L起点Y, L起点Z, L终点X, L终点Y, L终点Z, LGTC速度;

        public DoubleClass LA1Show, LA2Show, LA3Show, LA4Show, LA5Show, LA6Show;

        public DoubleClass LXShow, LYShow, LZShow, LAShow, LBShow, LCShow;

        #endregion
    }
}
