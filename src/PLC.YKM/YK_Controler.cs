using YKCat2;

namespace PLC.YKM
{
    /// <summary>
    /// The motion controller as the program sees it: the per-group shared bits (DisBase), the
    /// card's interpolation groups, its axes and outputs, and immediate axis moves.
    /// </summary>
    public static class YK_Controler
    {
        public enum Posi_Mode
        {
            Absolute_Mode,
            Relative_Mode,
        }

        public const int GroupCount = 12;

        public static Dis_Base DisBase = new Dis_Base(GroupCount);

        public static YK_Group[] Groups = YK_Group.NewGroups(GroupCount);

        public static YK_Card Card = new YK_Card();

        /// <summary>Moves one axis at once (not through a group buffer) to Pos, or by Pos in relative mode.</summary>
        public static RetCode PMove(MotorAxel Axis, double Vel, double Pos, double Acc, Posi_Mode Mode)
        {
            if (Mode == Posi_Mode.Relative_Mode) Pos += Axis.Position;
            return ProCon.YKM_MoveAbsolute(Axis.Num, new YKM_MoveAbsoluteConfig
            {
                position = Pos,
                velocity = Vel,
                acceleration = Acc,
                deceleration = Axis.Dec,
                jerk = Acc * 30
            });
        }
    }
}
