/*
 * Fills the line-dispensing settings of DJ_Init from a tree of named TreeListNode entries. ToObj
 * accepts only a root named "直线打胶点" that has children. It calls Init, then walks the children and
 * copies each Value into a field by casting. The "脉冲", "要求" and "混合模式" groups are walked one level
 * deeper, and four sub-groups of "混合模式" fill X and Y of Point[0] to Point[3]. Names that match no
 * case are skipped, so the tree may hold extra entries, and an entry that is absent leaves its
 * field as Init or earlier code left it.
 */
using PLC.Data;
using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WIN = System.Windows;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Task = System.Threading.Tasks.Task;

namespace PLC.Dispensing.Kuka
{
    public partial class DispensingKuka 
    {
        /// <summary>
        /// 节点初始化
        /// </summary>
        public partial struct DJ_Init
        {
            /// <summary>
            /// ToObj is an instance method on a struct, so its assignments land on the instance it
            /// is called on. Called through a copy, such as a value read from a property, it
            /// changes only that copy. NoInlining keeps the JIT from inlining this method into its
            /// callers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node)
            {
                // Both checks must pass before anything is written. A node with another name, or
                // with the right name but no children, returns false without calling Init or
                // touching any field.
                if (Node.Name == "直线打胶点" && Node.Nodes.Count > 0)
                {
                    // Init runs once, before the first child is read, so every value assigned
                    // below is applied after it.
                    Init();

                    // Children are matched by Name only, in tree order. If two children share a
                    // name, the later one's value is the one kept.
                    foreach (TreeListNode treeListNode in Node.Nodes)
                    {
                        #region 获取节点
                        // Each case ends in continue, which moves the foreach to the next child;
                        // unknown names reach default and are ignored.
                        switch (treeListNode.Name)
                        {
                            case "移动速度":
                                // The cast unboxes Value, so it succeeds only when the node holds
                                // a double. A boxed int here throws InvalidCastException, leaving
                                // fields set by earlier children in place and later children
                                // unread.
                                MoveSpeed = (double)treeListNode.Value;
                                continue;
                            case "直线速度":
                                LineSpeed = (double)treeListNode.Value;
                                continue;
                            case "Z轴下降速度":
                                AxixZSpeed = (double)treeListNode.Value;
                                continue;
                            case "最小交叉线":
                                MinCross = (double)treeListNode.Value;
                                continue;
                            case "运动方式":
                                MoveSelect = (int)treeListNode.Value;
                                // Negative selections are clamped, so a stored -2 becomes 0, while
                                // any value of 0 or above is kept as it is.
                                if (MoveSelect < 0) MoveSelect = 0;
                                continue;
                            case "是否混合胶水":
                                IsMixDelay = (bool)treeListNode.Value;
                                continue;
                            case "预抽胶时间":
                                // MixDelay is read whether or not IsMixDelay is true, so neither
                                // depends on the order of the two nodes.
                                MixDelay = (int)treeListNode.Value;
                                continue;
                            case "吐胶":
                                Lead = (int)treeListNode.Value;
                                continue;
                            case "脉冲":
                                // The own Value of "脉冲" is not read; only its children carry data,
                                // each matched by name as at the top level.
                                foreach (TreeListNode nodesp in treeListNode.Nodes)
                                {
                                    switch (nodesp.Name)
                                    {
                                        case "打开中":
                                            OnTime = (int)nodesp.Value;
                                            continue;
                                        case "关闭中":
                                            OffTime = (int)nodesp.Value;
                                            continue;
                                        case "输出点数":
                                            DotCount = (int)nodesp.Value;
                                            continue;
                                        case "打开延迟":
                                            ON_Delay = (int)nodesp.Value;
                                            continue;
                                        case "关闭延迟":
                                            Up_Delay = (int)nodesp.Value;
                                            continue;
                                        case "开启减速":
                                            Slow = (double)nodesp.Value;
                                            continue;
                                        case "关闭减速":
                                            Slow_L = (double)nodesp.Value;
                                            continue;
                                        case "开阀距离":
                                            StartDistance = (double)nodesp.Value;
                                            continue;
                                        case "关阀距离":
                                            LiftDistance = (double)nodesp.Value;
                                            continue;

                                        default:
                                            continue;
                                    }
                                }
                                // This continue belongs to the outer switch and advances the outer
                                // loop once all pulse children are done.
                                continue;
                            case "要求":
                                // As with "脉冲", only the children of "要求" are read, and unknown
                                // names among them are skipped.
                                foreach (TreeListNode nodeyq in treeListNode.Nodes)
                                {
                                    switch (nodeyq.Name)
                                    {
                                        case "指字长度":
                                            FwdLength = (double)nodeyq.Value;
                                            continue;
                                        case "指字高度":
                                            FwdHeight = (double)nodeyq.Value;
                                            continue;
                                        case "指字速度":
                                            FwdSpeed = (double)nodeyq.Value;
                                            continue;
                                        case "回溯长度":
                                            BackLength = (double)nodeyq.Value;
                                            continue;
                                        case "回溯高度":
                                            BackHeight = (double)nodeyq.Value;
                                            continue;
                                        case "回溯速度":
                                            BackSpeed = (double)nodeyq.Value;
                                            continue;
                                        case "回溯形式":
                                            // Value is unboxed straight to the BacktrackType enum,
                                            // so the node must hold that enum type. No check is
                                            // made that the number is a defined member.
                                            BacktrackType = (PlaneAlogrithm.Trajectory.BacktrackType)nodeyq.Value;
                                            continue;

                                        default:
                                            continue;
                                    }
                                }
                                continue;
                            case "混合模式":

                                // The "混合模式" node carries a flag in its own Value as well as
                                // children. The is-check means a missing or non-bool Value leaves
                                // GTC_Enable unchanged instead of throwing, and the children below
                                // are read either way.
                                if (treeListNode.Value is bool)
                                {
                                    GTC_Enable = (bool)treeListNode.Value;
                                }

                                foreach (TreeListNode nodeyq in treeListNode.Nodes)
                                {

                                    switch (nodeyq.Name)
                                    {
                                        case "圆半径":
                                            DotDistance = (double)nodeyq.Value;
                                            continue;
                                        case "误差范围":
                                            Range = (double)nodeyq.Value;
                                            continue;
                                        case "最大差异":
                                            MaxDiff = (double)nodeyq.Value;
                                            continue;
                                        case "高度偏移":
                                            OffsetZ = (double)nodeyq.Value;
                                            continue;
                                        case "工艺XY精度":
                                            xyResolution = (double)nodeyq.Value;
                                            continue;
                                        case "工艺宽度":
                                            Width = (double)nodeyq.Value;
                                            continue;
                                        case "平整度":
                                            Flatness = (double)nodeyq.Value;
                                            continue;
                                        // Four named sub-groups fill Point[0] to Point[3] in the
                                        // order 中左, 上中, 中右, 左下中. Point therefore needs at least
                                        // four elements, and an absent group leaves its element as
                                        // it was.
                                        case "中左":

                                            foreach (TreeListNode nodeyqc in nodeyq.Nodes)
                                            {

                                                switch (nodeyqc.Name)
                                                {
                                                    case "X":
                                                        // Value must be a boxed float. A boxed double fails
                                                        // the unbox, even though a plain double would
                                                        // convert.
                                                        Point[0].X = (float)nodeyqc.Value;
                                                        continue;
                                                    case "Y":
                                                        Point[0].Y = (float)nodeyqc.Value;
                                                        continue;

                                                    default:
                                                        continue;

                                                }
                                            }

                                            // Ends the "中左" case and moves to the next child of
                                            // "混合模式".
                                            continue;
                                        case "上中":
                                            foreach (TreeListNode nodeyqc in nodeyq.Nodes)
                                            {

                                                switch (nodeyqc.Name)
                                                {
                                                    case "X":
                                                        // Same X/Y pattern as Point[0], written to index 1.
                                                        Point[1].X = (float)nodeyqc.Value;
                                                        continue;
                                                    case "Y":
                                                        Point[1].Y = (float)nodeyqc.Value;
                                                        continue;

                                                    default:
                                                        continue;

                                                }
                                            }

                                            continue;
                                        case "中右":
                                            foreach (TreeListNode nodeyqc in nodeyq.Nodes)
                                            {
                                                switch (nodeyqc.Name)
                                                {
                                                    case "X":
                                                        // Same X/Y pattern, written to index 2.
                                                        Point[2].X = (float)nodeyqc.Value;
                                                        continue;
                                                    case "Y":
                                                        Point[2].Y = (float)nodeyqc.Value;
                                                        continue;
                                                    default:
                                                        continue;

                                                }
                                            }

                                            continue;
                                        case "左下中":

                                            foreach (TreeListNode nodeyqc in nodeyq.Nodes)
                                            {
                                                switch (nodeyqc.Name)
                                                {
                                                    case "X":
                                                        // Same X/Y pattern, written to the last of the four
                                                        // indices, 3.
                                                        Point[3].X = (float)nodeyqc.Value;
                                                        continue;
                                                    case "Y":
                                                        Point[3].Y = (float)nodeyqc.Value;
                                                        continue;

                                                    default:
                                                        continue;
                                                }
                                            }

                                            continue;

                                        // Other children of "混合模式" are ignored.
                                        default:
                                            continue;
                                    }
                                }
                                // Returns to the outer loop after the last mixed-mode child, so
                                // later top-level siblings are still read.
                                continue;

                            default:
                                continue;
                        }
                        #endregion
                    }



                    // true means only that the root was recognised and walked; it does not report
                    // whether every expected child was found.
                    return true;
                }
                // Reached only for a rejected root; nothing was read and Init was not called.
                return false;
            }
        }
    }

    
}
