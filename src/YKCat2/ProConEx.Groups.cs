using System.Threading;
using YKCat2;

namespace FiveAxisLib
{
    /// <summary>
    /// The five-axis layer's group calls. They go to the motion card (YKCat2.ProCon), so commands
    /// queued through either library land in the same group buffer.
    /// </summary>
    public static partial class ProConEx
    {
        /// <summary>Master-side cycle: keeps every group's status fresh and counts the cycles.</summary>
        private static void ExecuteFunc()
        {
            while (true)
            {
                for (uint g = 0; g < 12; g++)
                {
                    ProCon.YKM_GetGroupStatus(g, out _);
                }
                CycleCount++;
                Thread.Sleep(1);
            }
        }

        private static void StopGroupDiInstructions(uint groupIndex)
        {
            ProCon.YKM_StopGroup(groupIndex);
        }

        public static RetCode YKM_GroupDelay(uint groupIndex, YKM_CrdDelayConfig config)
        {
            return ProCon.YKM_GroupDelay(groupIndex, config);
        }

        public static RetCode YKM_GroupDigitalOutput(uint groupIndex, YKM_CrdDoConfig config)
        {
            return ProCon.YKM_GroupDigitalOutput(groupIndex, config);
        }

        public static RetCode YKM_StartGroup(uint groupIndex)
        {
            return ProCon.YKM_StartGroup(groupIndex);
        }

        public static RetCode YKM_MoveLinearAbsoluteEx(uint groupIndex, YKM_MoveLinearAbsoluteConfigEx config)
        {
            return ProCon.YKM_MoveLinearAbsoluteEx(groupIndex, config);
        }

        public static RetCode YKM_PauseGroup(uint groupIndex)
        {
            return ProCon.YKM_PauseGroup(groupIndex);
        }

        public static RetCode YKM_ClearGroupWarn(uint groupIndex)
        {
            return ProCon.YKM_ClearGroupWarn(groupIndex);
        }

        public static RetCode YKM_GetGroupStatus(uint groupIndex, out YKM_GroupStatus status)
        {
            return ProCon.YKM_GetGroupStatus(groupIndex, out status);
        }

        /// <summary>Number of commands queued in the group and not yet executed.</summary>
        public static int GetCommandListCount(uint groupIndex)
        {
            ProCon.YKM_GetGroupStatus(groupIndex, out YKM_GroupStatus status);
            return MaxGroupObjCount - (int)status.BufferIdel;
        }

        public static unsafe RetCode YKM_InitGroupEx(uint groupIndex, YKM_GroupConfigEx config)
        {
            uint[] axisList = new uint[config.axisNum];
            for (int i = 0; i < axisList.Length; i++)
            {
                axisList[i] = config.axisList[i];
            }
            return ProCon.YKM_InitGroup(groupIndex, axisList, MaxGroupObjCount, false);
        }

        public static RetCode YKM_DeInitGroup(uint groupIndex)
        {
            return ProCon.YKM_DeInitGroup(groupIndex);
        }

        /// <summary>The card takes no profile through this layer; only the group index is checked.</summary>
        public static RetCode YKM_SetGroupProfile(uint groupIndex, YKM_GroupProfile profile)
        {
            return groupIndex > 11 ? RetCode.GroupOutLimit : RetCode.Sucess;
        }
    }
}
