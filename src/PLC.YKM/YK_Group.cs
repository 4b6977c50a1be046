using System.Collections.Generic;
using YKCat2;

namespace PLC.YKM
{
    /// <summary>One interpolation group of the card.</summary>
    public class YK_Group
    {
        public readonly uint Index;
        /// <summary>Axis numbers of the group; a command addresses an axis by its slot here.</summary>
        public List<uint> Axiss = new List<uint>();

        public YK_Group(uint Index)
        {
            this.Index = Index;
        }

        /// <summary>Sets the group up on the card with Axiss and a buffer of Depth commands; empties the buffer.</summary>
        public RetCode InitGroup(bool LookAhead = false, uint Depth = 4096u)
        {
            return ProCon.YKM_InitGroup(Index, Axiss.ToArray(), Depth, LookAhead);
        }

        internal static YK_Group[] NewGroups(int count)
        {
            YK_Group[] groups = new YK_Group[count];
            for (int i = 0; i < count; i++) groups[i] = new YK_Group((uint)i);
            return groups;
        }
    }
}
