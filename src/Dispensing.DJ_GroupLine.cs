using BrightIdeasSoftware;
using PLC.Data.Main.BaseStructure;
using System.Windows;
using System.Windows.Media.Media3D;
using Vision;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {

        //自定义组合直线点胶
        public partial struct DJ_GroupLine
        {
            //起始坐标
            public XYZPosition Start;
            //终点坐标
            public XYZPosition End;
            //动作方式
            public int ActuateNum;
            //动作方式数值（喷射次数，点胶时间(ms)）
            public double Value;
            //拉丝量前端
            public double Extend_F;
            //拉丝量后端
            public double Extend_R;
            //过点距离(移位)
            public double Shift;
            //点胶速度
            public double Speed;
        }

    }
}
