/*
 * Builds the dispensing program tree for one panel from the geometry stored in Panle and the
 * settings in DefaultValue. The chosen process type decides what happens: most types clear the
 * children of the first root node, call Write_db, and append a fixed sequence of step nodes. That
 * sequence is init, optional two-mark vision with a calculate step, optional AOI checks, a
 * move-mode step, then start, actuate, delay, line, dot and end steps. One instance of each step
 * class is reused for all of its nodes, so a value set for one node stays in place until
 * reassigned. Exceptions inside the switch are reported in a message box.
 */
using PLC.Data;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;
using static PLC.Data.Panle;
using PLC.YKM;
using static PLC.Dispensing.Dispensing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PLC.Dispensing
{
    /// <summary>
    /// DisEdit
    /// 用于编辑点胶数据
    /// </summary>
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// 按类型自动生成点胶流程
        /// </summary>
        /// <param name="DTLV">Dispensing的树列表</param>
        /// <param name="Type">自动更新的类型</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void UpdateProcessByType(DisTreeListView DTLV, Type Type)
        {
            // One builder of each step type is made per call. Every node of that type below is
            // produced from this same instance by setting properties and calling ToNode, and
            // nothing here resets an instance between calls.
            DJ_Init             bDJ_Init = new DJ_Init();
            DJ_Vision           bDJ_Vision = new DJ_Vision();
            DJ_Calculate        bDJ_Calculate = new DJ_Calculate();
            DJ_SetMoveSelect    bDJ_SetMoveSelect = new DJ_SetMoveSelect();
            DJ_Start            bDJ_Start = new DJ_Start();
            DJ_Delay            bDJ_Delay = new DJ_Delay();
            DJ_DotParameter     bDJ_DotParameter = new DJ_DotParameter();
            DJ_Dot              bDJ_Dot = new DJ_Dot();
            DJ_Actuate          bDJ_Actuate = new DJ_Actuate();
            DJ_End              bDJ_End = new DJ_End();
            DJ_GroupLine        bDJ_GroupLine = new DJ_GroupLine();
            DJ_Line             bDJ_Line = new DJ_Line();
            DJ_AOI              bDJ_AOI = new DJ_AOI();
            // These Init calls run before the try block, so an exception thrown by one of them is
            // not caught by the message-box handler at the end of the method. The Init, Vision,
            // DotParameter, Dot and End builders take Dis; the rest take no argument.
            bDJ_Init.Init(Dis);
            bDJ_Vision.Init(Dis);
            bDJ_Calculate.Init();
            bDJ_SetMoveSelect.Init();
            bDJ_Start.Init();
            bDJ_Delay.Init();
            bDJ_DotParameter.Init(Dis);
            bDJ_Dot.Init(Dis);
            bDJ_Actuate.Init();
            bDJ_End.Init(Dis);
            bDJ_GroupLine.Init();
            bDJ_Line.Init();
            bDJ_AOI.Init();
            // Everything from here on is guarded: an exception from reading panel geometry, from
            // DJ_ITO, from Write_db or Read_db, or from any ToNode call is shown to the user, and
            // the child nodes already added before the failure stay in the tree.
            try
            {
                // Each case builds a whole program for one process type. A Type value that matches
                // no case does nothing, leaving the tree and the stored data exactly as they were.
                switch (Type)
                {
                    // The external type never clears or rebuilds the tree in this method; its only
                    // effect is the conditional Read_db call below.
                    case Type.Eexternal:
                        // Read_db runs only when AutoWork returns true. On false the case ends
                        // immediately, with no node change and no Write_db call.
                        if(AutoWork())
                        {
                            Read_db();
                        }
                        break;
                    // IC dot path: the panel outline and ITO margins go into a Product, and each
                    // IC area into a Rect. DJ_ITO turns these into line segments, and each segment
                    // becomes one group-line node, with a single start node before the first
                    // segment and a single end node after the last.
                    case Type.IC_PicoDot:
                        {
                            //产品尺寸
                            TrajectoryAlgorithms.ITOAlgorithms.Product product = new TrajectoryAlgorithms.ITOAlgorithms.Product
                            {
                                Width = Panle.Width,
                                Length = Panle.Length,

                                WidthOfTop = Panle.ITO_U,
                                WidthOfLeft = Panle.ITO_L,
                                WidthOfRight = Panle.ITO_R,
                                WidthOfBottom = Panle.ITO_D,

                                TopLeftPoint = new TrajectoryAlgorithms.Vector2(-jz.X, jz.Y),//左上为基准,x为负,y为正
                            };

                            //IC区域
                            List<TrajectoryAlgorithms.ITOAlgorithms.Rect> IC_Rect = new List<TrajectoryAlgorithms.ITOAlgorithms.Rect>();
                            // One rectangle per IC entry. IC_Count sets how many Panle.IC items
                            // are read, so it must not exceed the IC collection's length. With
                            // IC_Count 0 the list stays empty, and DJ_ITO receives no IC areas to
                            // work around.
                            for (int i = 0; i < IC_Count; i++)
                            {
                                TrajectoryAlgorithms.ITOAlgorithms.Rect rect = new TrajectoryAlgorithms.ITOAlgorithms.Rect();
                                //左上角
                                rect.topLeftPoint.X = Panle.IC[i].X;
                                // The IC corner is taken exactly as stored in Panle.IC, with no jz
                                // adjustment, whereas the product's top-left corner above is built
                                // from jz with its X negated.
                                rect.topLeftPoint.Y = Panle.IC[i].Y;

                                // Width and length come straight from the IC entry; the loop does
                                // no checking, so zero or negative sizes are passed to DJ_ITO
                                // unchanged.
                                rect.width = Panle.IC[i].Width;
                                rect.length = Panle.IC[i].Length;

                                // Rects are added in Panle.IC order, so DJ_ITO sees the IC areas
                                // in the same order as the panel data.
                                IC_Rect.Add(rect);
                            }

                            // DJ_ITO returns the dispensing segments as Line items. This case
                            // reads only each item's Start and End X and Y; the list order becomes
                            // the node order, so the first returned segment decides where the
                            // start node goes.
                            List<TrajectoryAlgorithms.ITOAlgorithms.Line> xyz = TrajectoryAlgorithms.ITOAlgorithms.DJ_ITO(
                                product,//产品数据 产品长宽去除ITO的长宽
                                IC_Rect,  //IC区域 IC区域起始点为左上角为实际值  负数
                                new double[] { DefaultValue.Up_Spare, DefaultValue.Down_Spare },  //点胶余量，数值+产品尺寸为点胶的实际范围 正数
                                DefaultValue.LeftRight_Spare,//左右余量
                                DefaultValue.IC_UpDown_Spare,//IC上下余量
                                DefaultValue.IC_LeftRight_Spare,//IC左右余量
                                DefaultValue.DotMaxWidth,//最大的点胶宽度
                                DefaultValue.DotMaxWidthFailover//容差 超过容差拆分两次  单位um
                                );

                            // The tree is cleared only after DJ_ITO has returned. If the
                            // trajectory calculation throws, the catch reports it and the previous
                            // children of the first root node are still there.
                            DTLV.Nodes[0].Nodes.Clear();
                            // Write_db is called with the child list already empty and before any
                            // new node is added. Every case that rebuilds the tree keeps this same
                            // order of clear first, then Write_db, then the nodes.
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            // CornerDistance is fixed at 0.2 in every case; only MaxSpeed and
                            // DataInti come from DefaultValue.
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // The init node is always the first child, so every generated program
                            // begins with it whatever the vision and AOI switches say.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                // The first vision step looks at Mark[0]. With T_Num 0 and SavePos
                                // 0 its result is stored in slot 0, which the calculate step reads
                                // back through SavePos0.
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                // NG_Goto 0 and FindCount 1 are the values used for every vision
                                // step this method generates; the calculate steps also use NG_Goto
                                // 0.
                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                // The second vision step reuses the same instance and retargets it
                                // to Mark[1]; its Z is again read from Mark[0].Z. T_Num and
                                // SavePos are switched to 1 before the node is added.
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                // Slot 1 keeps the second mark's result apart from the first
                                // mark's slot 0, and the calculate step names both slots.
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                // The calculate step pairs slots 0 and 1 written by the two vision
                                // steps and uses TenCalculate mode. Changing either vision SavePos
                                // means changing these numbers to match.
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                // The vision and calculate nodes are added only when Vision_EN is
                                // true. Without them the motion steps follow the init node
                                // directly, apart from any AOI steps.
                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*AOI*/
                            if(AOI_EN)
                            {
                                // One AOI step per AG entry, placed before the move-mode step and
                                // the whole dispensing path in this case. The count of Panle.AG
                                // entries read is AG_Count, so it must not exceed that
                                // collection's length.
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    // Num 0 and Delay 100 are the same for every AOI node. Only X
                                    // and Y change per entry, and Z is fixed at 0.0.
                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // MoveSelect 1 is set in every case just before the motion steps. This
                            // node is added even when no segment follows it.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // With no segments from DJ_ITO the case stops after the move-mode
                            // node: no start, group-line or end node is added. An empty result
                            // therefore still gives a program, just one without motion.
                            if (xyz.Count > 0)
                            {
                                //移动到起点,设置一个偏移点,先移动到偏移点,再以直线移动到第一个点
                                for (int i = 0; i < xyz.Count; i++)
                                {
                                    // Both ends of each segment get Z 0.0, since DJ_ITO supplies
                                    // only X and Y.
                                    bDJ_GroupLine.Start.X = xyz[i].Start.X;
                                    bDJ_GroupLine.Start.Y = xyz[i].Start.Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = xyz[i].End.X;
                                    bDJ_GroupLine.End.Y = xyz[i].End.Y;
                                    bDJ_GroupLine.End.Z = 0.0;

                                    // Value, both extend lengths and Shift are the same for every
                                    // segment here. ActuateNum 0 is used for every group line this
                                    // method creates.
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Shift = DefaultValue.Shift;

                                    // Only the first segment gets a start node. Later segments
                                    // follow directly as group lines, with no start or end node
                                    // between them, so the whole list is one continuous run.
                                    if (i == 0)
                                    {
                                        // StartEx is read only after Start, End, both extends and
                                        // Shift are assigned for the first segment, so anything it
                                        // derives from them reflects that segment. The start node
                                        // copies all three coordinates, including Z, from it.
                                        XYZPosition startPos = bDJ_GroupLine.StartEx;
                                        bDJ_Start.X = startPos.X;
                                        bDJ_Start.Y = startPos.Y;
                                        bDJ_Start.Z = startPos.Z;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    }

                                    // Each segment is added after the optional start node. From
                                    // the second segment on, a group line follows the previous
                                    // group line directly in the list.
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                }

                                // A single end node closes the whole path after the last segment.
                                // WaitPosZ is the camera Z from Dis negated; for example, a
                                // CamPos_Z of 12.5 gives -12.5.
                                bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                // Slow_L is 0 in the IC and FPC end nodes and 1 in the AG and TV
                                // ones. Slow 10 and Up_Delay 0 are shared by every end node in the
                                // method.
                                bDJ_End.Slow = 10;
                                bDJ_End.Slow_L = 0;
                                bDJ_End.Up_Delay = 0;
                                DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                            }
                        }
                        break;
                    // IC pin path: the same product, IC areas and DJ_ITO call as the dot path.
                    // Each segment becomes plain start, actuate and line steps, and its isStart
                    // and isEnd flags decide where start and end nodes go.
                    case Type.IC_Pin:
                        {
                            //产品尺寸
                            TrajectoryAlgorithms.ITOAlgorithms.Product product = new TrajectoryAlgorithms.ITOAlgorithms.Product
                            {
                                Width = Panle.Width,
                                Length = Panle.Length,

                                WidthOfTop = Panle.ITO_U,
                                WidthOfLeft = Panle.ITO_L,
                                WidthOfRight = Panle.ITO_R,
                                WidthOfBottom = Panle.ITO_D,

                                TopLeftPoint = new TrajectoryAlgorithms.Vector2(-jz.X, jz.Y),//左上为基准,x为负,y为正
                            };

                            //IC区域
                            List<TrajectoryAlgorithms.ITOAlgorithms.Rect> IC_Rect = new List<TrajectoryAlgorithms.ITOAlgorithms.Rect>();
                            // Builds the IC rectangle list exactly as the dot path does; if the IC
                            // geometry handling changes, both loops have to change together.
                            for (int i = 0; i < IC_Count; i++)
                            {
                                TrajectoryAlgorithms.ITOAlgorithms.Rect rect = new TrajectoryAlgorithms.ITOAlgorithms.Rect();

                                //左上角
                                rect.topLeftPoint.X = Panle.IC[i].X;
                                rect.topLeftPoint.Y = Panle.IC[i].Y;

                                // Sizes are copied unchecked, as in the dot path.
                                rect.width = Panle.IC[i].Width;
                                rect.length = Panle.IC[i].Length;

                                IC_Rect.Add(rect);
                            }

                            // The same DefaultValue margins and width limits feed DJ_ITO here. The
                            // segments it returns also carry isStart and isEnd, which choose the
                            // step layout below.
                            List<TrajectoryAlgorithms.ITOAlgorithms.Line> xyz = TrajectoryAlgorithms.ITOAlgorithms.DJ_ITO(
                                    product,//产品数据 产品长宽去除ITO的长宽
                                    IC_Rect,  //IC区域 IC区域起始点为左上角为实际值  负数
                                    new double[] { DefaultValue.Up_Spare, DefaultValue.Down_Spare },  //点胶余量，数值+产品尺寸为点胶的实际范围 正数
                                    DefaultValue.LeftRight_Spare,//左右余量
                                    DefaultValue.IC_UpDown_Spare,//IC上下余量
                                    DefaultValue.IC_LeftRight_Spare,//IC左右余量
                                    DefaultValue.DotMaxWidth,//最大的点胶宽度
                                    DefaultValue.DotMaxWidthFailover//容差 超过容差拆分两次  单位um
                                    );

                            // As in the dot path, the tree is cleared only once the segments
                            // exist, so a failing DJ_ITO leaves the old program in place.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // The init node settings are identical to the dot path; the two IC
                            // layouts differ only after the move-mode step.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                // Mark[0] and then Mark[1] are captured into slots 0 and 1, the
                                // pair the calculate step below reads.
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                // The second mark's step reuses the vision instance with T_Num and
                                // SavePos switched to 1.
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                // The calculate step reads slots 0 and 1 in TenCalculate mode,
                                // matching the two vision steps just added.
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*AOI*/
                            if (AOI_EN)
                            {
                                // The AOI steps again go in before the path, with one node per AG
                                // entry at its X and Y.
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // Move mode 1 comes before the first start node of the pin layout.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // lastEnd records where the previous line node finished. The two
                            // branches that continue a chain compare each new segment's start with
                            // it to decide whether a bridging line is needed. It starts as
                            // default(XYPosition), so it only carries a real point once a line
                            // node has been added.
                            XYPosition lastEnd = default;
                            if (xyz.Count > 0)
                            {
                                //移动到起点,设置一个偏移点,先移动到偏移点,再以直线移动到第一个点
                                for (int i = 0; i < xyz.Count; i++)
                                {
                                    // Four branches cover every combination of the flags. Both set
                                    // is a complete stroke, start only opens a chain, end only
                                    // closes one, and neither continues one. Start and actuate
                                    // nodes appear only on isStart segments, and end nodes only on
                                    // isEnd segments.
                                    if (xyz[i].isStart && xyz[i].isEnd)
                                    {
                                        //起点到终点
                                        bDJ_Start.X = xyz[i].Start.X;
                                        // A complete stroke: the start node sits on the segment's
                                        // own start point at Z 0 with a 100 delay. There is no
                                        // StartEx approach point here, unlike the dot path.
                                        bDJ_Start.Y = xyz[i].Start.Y;
                                        bDJ_Start.Z = 0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        // Actuate value 1 is added straight after the start node,
                                        // before the line, so the line node comes after dispensing
                                        // is switched on.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));

                                        // A single smooth line with no end delay covers the whole
                                        // segment at Z 0.
                                        bDJ_Line.X = xyz[i].End.X;
                                        bDJ_Line.Y = xyz[i].End.Y;
                                        bDJ_Line.Z = 0;
                                        bDJ_Line.Smooth = true;
                                        bDJ_Line.EndDelay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                        // lastEnd is updated even though this branch closes its
                                        // stroke, so a following segment without isStart is
                                        // compared with this end.
                                        lastEnd.X = bDJ_Line.X;
                                        lastEnd.Y = bDJ_Line.Y;

                                        // The end node comes right after the line because this
                                        // segment is flagged as both first and last.
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 0;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    }
                                    else if (xyz[i].isStart && !xyz[i].isEnd)
                                    {
                                        //起点到处

                                        bDJ_Start.X = xyz[i].Start.X;
                                        // Opening segment of a chain: the same start, actuate and
                                        // line steps as a complete stroke, but no end node. The
                                        // segments that follow therefore continue the run without
                                        // a new start or actuate step.
                                        bDJ_Start.Y = xyz[i].Start.Y;
                                        bDJ_Start.Z = 0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));

                                        bDJ_Line.X = xyz[i].End.X;
                                        bDJ_Line.Y = xyz[i].End.Y;
                                        bDJ_Line.Z = 0;
                                        bDJ_Line.Smooth = true;
                                        bDJ_Line.EndDelay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                        // lastEnd now holds this segment's end, the reference
                                        // point for the next segment's gap check.
                                        lastEnd.X = bDJ_Line.X;
                                        lastEnd.Y = bDJ_Line.Y;
                                    }
                                    else if (!xyz[i].isStart && xyz[i].isEnd)
                                    {
                                        //起点连接

                                        if (Math.Abs(xyz[i].Start.X - lastEnd.X) > 0.001 || Math.Abs(xyz[i].Start.Y - lastEnd.Y) > 0.001)
                                        {
                                            // Reached only when the new segment's start differs
                                            // from lastEnd by more than 0.001 in X or Y. For
                                            // example, lastEnd (12, 4) with start (12.0004, 4)
                                            // skips this, while start (12.5, 4) first adds a line
                                            // to (12.5, 4). No start or actuate node is added, so
                                            // the bridge is drawn inside the same continuous run.
                                            bDJ_Line.X = xyz[i].Start.X;
                                            bDJ_Line.Y = xyz[i].Start.Y;
                                            bDJ_Line.Z = 0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }

                                        //终点
                                        bDJ_Line.X = xyz[i].End.X;
                                        // A line to the segment end at Z 0, smooth and with no end
                                        // delay; after it this chain is closed.
                                        bDJ_Line.Y = xyz[i].End.Y;
                                        bDJ_Line.Z = 0;
                                        bDJ_Line.Smooth = true;
                                        bDJ_Line.EndDelay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                        // lastEnd is refreshed before closing, so a later segment
                                        // that arrives without isStart is measured against this
                                        // point.
                                        lastEnd.X = bDJ_Line.X;
                                        lastEnd.Y = bDJ_Line.Y;

                                        // Closing segment of a chain. Besides the complete-stroke
                                        // branch, this is the only place the pin layout adds an
                                        // end node.
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 0;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    }
                                    else if (!xyz[i].isStart && !xyz[i].isEnd)
                                    {
                                        //连接

                                        if (Math.Abs(xyz[i].Start.X - lastEnd.X) > 0.001 || Math.Abs(xyz[i].Start.Y - lastEnd.Y) > 0.001)
                                        {
                                            // The same 0.001 gap check as the closing branch. A
                                            // gap adds a line to the new start without lifting,
                                            // because no end node lies between.
                                            bDJ_Line.X = xyz[i].Start.X;
                                            bDJ_Line.Y = xyz[i].Start.Y;
                                            bDJ_Line.Z = 0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }

                                        //终点
                                        bDJ_Line.X = xyz[i].End.X;
                                        // Middle segment: a line to its end with no end node, so
                                        // the chain stays open for the next segment.
                                        bDJ_Line.Y = xyz[i].End.Y;
                                        bDJ_Line.Z = 0;
                                        bDJ_Line.Smooth = true;
                                        bDJ_Line.EndDelay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                        // Updated for the next segment's comparison. A chain whose
                                        // last segment lacks isEnd finishes the program without an
                                        // end node.
                                        lastEnd.X = bDJ_Line.X;
                                        lastEnd.Y = bDJ_Line.Y;
                                    }
                                }
                            }
                        }
                        break;
                    // FPC dot path: each FPC entry becomes one horizontal segment on Y 0. All
                    // segments are dispensed as one chain of group lines, with one start node
                    // before the first and one end node after the last.
                    case Type.FPC_PicoDot:
                        {
                            // Nothing is computed before clearing here, so the tree is emptied and
                            // Write_db is called before the FPC data is even read.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            // The array holds exactly Panle.FPC_Count entries, and count mirrors
                            // its length. Every loop below runs over count, so Panle.FPC must hold
                            // at least that many items.
                            var FPC_Rects = new FPCLine[Panle.FPC_Count];
                            int count = FPC_Rects.Length;

                            for (int i = 0; i < count; i++)
                            {
                                // Each segment starts at the entry's X on Y 0; the entry's own Y
                                // is never read. For example, an X of 3 and a Width of 20 give a
                                // segment from (3, 0) to (23, 0).
                                FPC_Rects[i].Start.X = Panle.FPC[i].X;
                                FPC_Rects[i].Start.Y = 0.0;

                                // The end X is X plus Width, so a zero width gives a segment whose
                                // two ends coincide.
                                FPC_Rects[i].End.X = Panle.FPC[i].X + Panle.FPC[i].Width;
                                FPC_Rects[i].End.Y = 0.0;
                            }

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // The init node settings match the IC cases, and the node is again the
                            // first child.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                // FPC dot keeps the two-mark vision and calculate block under
                                // Vision_EN but has no AOI block at all.
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                // Second mark: slot 1, read together with slot 0 by the calculate
                                // step.
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                // Calculate in TenCalculate mode over slots 0 and 1.
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // Move mode is set once, before the first FPC segment.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One group line per FPC entry, in array order, so the order of
                            // Panle.FPC decides the dispensing order.
                            for (int i = 0; i < count; i++)
                            {
                                // Z is 0 at both ends. The extend lengths and Shift come from
                                // DefaultValue exactly as in the IC dot path.
                                bDJ_GroupLine.Start.X = FPC_Rects[i].Start.X;
                                bDJ_GroupLine.Start.Y = FPC_Rects[i].Start.Y;
                                bDJ_GroupLine.Start.Z = 0.0;
                                bDJ_GroupLine.End.X = FPC_Rects[i].End.X;
                                bDJ_GroupLine.End.Y = FPC_Rects[i].End.Y;
                                bDJ_GroupLine.End.Z = 0.0;

                                bDJ_GroupLine.Value = 1.0;
                                bDJ_GroupLine.ActuateNum = 0;
                                bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                bDJ_GroupLine.Shift = DefaultValue.Shift;

                                // Only the first segment gets a start node, placed at that
                                // segment's StartEx after all of its fields are assigned.
                                if (i == 0)
                                {
                                    XYZPosition startPos = bDJ_GroupLine.StartEx;
                                    bDJ_Start.X = startPos.X;
                                    bDJ_Start.Y = startPos.Y;
                                    bDJ_Start.Z = startPos.Z;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                }

                                // Group lines follow one another with no end node between them,
                                // forming one continuous run across all FPC entries.
                                DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                            }

                            // The end node is added outside the loop without a count check, so
                            // with FPC_Count 0 the move-mode node is followed directly by this end
                            // node.
                            bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                            bDJ_End.Slow = 10;
                            bDJ_End.Slow_L = 0;
                            bDJ_End.Up_Delay = 0;
                            DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                        }
                        break;
                    // FPC pin path: the same segments as the FPC dot path, but each one is a
                    // separate stroke with its own start, actuate, delay, shortened group line and
                    // end.
                    case Type.FPC_Pin:
                        {
                            // Clear and Write_db run before the segment array is built, as in the
                            // FPC dot path.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            // Builds the same FPC segment array as the dot path; both copies must
                            // agree if the FPC geometry changes.
                            var FPC_Rects = new FPCLine[Panle.FPC_Count];
                            int count = FPC_Rects.Length;

                            for (int i = 0; i < count; i++)
                            {
                                // Start at (X, 0) and end at (X + Width, 0); the group line below
                                // trims 0.5 from this end.
                                FPC_Rects[i].Start.X = Panle.FPC[i].X;
                                FPC_Rects[i].Start.Y = 0.0;

                                FPC_Rects[i].End.X = Panle.FPC[i].X + Panle.FPC[i].Width;
                                FPC_Rects[i].End.Y = 0.0;
                            }

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One complete stroke per FPC entry, in array order. With FPC_Count 0
                            // no start or end node is added at all.
                            for (int i = 0; i < count; i++)
                            {
                                //开始
                                bDJ_Start.X = FPC_Rects[i].Start.X;
                                // The start node sits on the raw segment start rather than at
                                // StartEx.
                                bDJ_Start.Y = FPC_Rects[i].Start.Y;
                                bDJ_Start.Z = 0.0;
                                // A start delay of 150 is used only here; every other start node
                                // in the method waits 100.
                                bDJ_Start.Delay = 150;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                //出胶
                                bDJ_Actuate.Value = 1;
                                // Actuate and then a separate 100 delay step come before the group
                                // line, so the line node follows both.
                                DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                bDJ_Delay.Delay = 100;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));

                                //画线
                                bDJ_GroupLine.Start.X = FPC_Rects[i].Start.X;
                                bDJ_GroupLine.Start.Y = FPC_Rects[i].Start.Y;
                                bDJ_GroupLine.Start.Z = 0.0;
                                // The line stops 0.5 short of the segment end. For example, an X
                                // of 3 and a Width of 20 give a line from (3, 0) to (22.5, 0). A
                                // Width below 0.5 puts the end X before the start X.
                                bDJ_GroupLine.End.X = FPC_Rects[i].End.X - 0.5;
                                bDJ_GroupLine.End.Y = FPC_Rects[i].End.Y;
                                bDJ_GroupLine.End.Z = 0.0;
                                bDJ_GroupLine.Value = 1.0;
                                bDJ_GroupLine.ActuateNum = 0;
                                // Front extension is 0 and rear extension is DefaultValue.Extend,
                                // unlike the FPC dot path, which extends both ends.
                                bDJ_GroupLine.Extend_F = 0;
                                bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                bDJ_GroupLine.Shift = DefaultValue.Shift;

                                // The group line keeps Value 1.0 and Shift from DefaultValue, as
                                // on the dot path.
                                DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                // Every stroke closes with its own end node, so each FPC entry is
                                // dispensed and lifted before the next start node.
                                bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                bDJ_End.Slow = 10;
                                bDJ_End.Slow_L = 0;
                                bDJ_End.Up_Delay = 0;
                                DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                            }
                        }
                        break;
                    // AG dot path: no lines at all, just one dot step per AG entry. The init node
                    // here also carries on-time and lift settings.
                    case Type.Ag_Dot:
                        {
                            // Clearing and Write_db happen before any AG data is read.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Only this case sets ON_Delay, OnTime, WaitPosZ, Slow, Slow_L and
                            // Up_Delay on the init builder. In every other case those Init
                            // properties keep whatever Init(Dis) gave them.
                            bDJ_Init.ON_Delay = 100;
                            // The dot on-time comes from DefaultValue.Ag_Time.
                            bDJ_Init.OnTime = DefaultValue.Ag_Time;
                            // WaitPosZ is the negated camera Z, the same value the end nodes use
                            // elsewhere; for example, a CamPos_Z of 8 gives -8.
                            bDJ_Init.WaitPosZ = -Dis.CamPos_Z;
                            bDJ_Init.Slow = 10;
                            // Slow_L 1 matches the end nodes of the AG line cases.
                            bDJ_Init.Slow_L = 1;
                            bDJ_Init.Up_Delay = 0;
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                // The vision pair on Mark[0] and Mark[1] is added only when
                                // Vision_EN is true, as elsewhere.
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                // Slots 0 and 1 feed the TenCalculate step.
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // Move mode 1 precedes the dots.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One dot per AG entry in Panle.AG order. This case adds no start,
                            // actuate or end nodes; the lift settings sit on the init node
                            // instead.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                /*点*/
                                bDJ_Dot.X = Panle.AG[i].X;
                                bDJ_Dot.Y = Panle.AG[i].Y;
                                bDJ_Dot.Z = 0.0;
                                // Z 0.0 and Value 1.0 for every dot; only X and Y vary.
                                bDJ_Dot.Value = 1.0;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Dot.ToNode(Dis));
                            }

                            // In the AG cases the AOI steps come after the dispensing steps,
                            // unlike the IC cases, where they come before the path.
                            if (AOI_EN)
                            {
                                // One AOI node per AG entry, at the same X and Y as that entry's
                                // dot.
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // AG line path drawn inward: for each AG entry, its AG_ITO side puts the start
                    // Length away from the entry. With a non-zero Width, a cross line of that
                    // width is drawn through the entry and the stroke returns to the start. With
                    // zero Width a single line runs to the entry.
                    case Type.Ag_LineUP:
                        {
                            // Clear and Write_db come first, before the init node.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // The init node settings match the IC cases.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                // Optional vision pair on Mark[0] and Mark[1], writing slots 0 and
                                // 1.
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                // TenCalculate over the two saved slots.
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // Move mode 1 precedes the first AG stroke.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // Entries are handled in Panle.AG order, and each one is a complete
                            // stroke with its own start and end nodes.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An entry whose AG_ITO matches none of the four sides adds no
                                // nodes, and the loop moves on to the next entry.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    // Up side: the start is Length less in Y than the entry. For
                                    // example, an entry at X 10, Y 5 with Length 2 starts at (10,
                                    // 3).
                                    case ITO_PosType.Up:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        bDJ_Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                        bDJ_Start.Z = 0.0;
                                        // Start Z is 0.0 with a 100 delay, the same for all four
                                        // sides.
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        // Dispensing is switched on at the start point, and a
                                        // separate 50 delay step follows before any line moves.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        // Width picks the shape. A non-zero width draws the cross
                                        // line and returns to the start; zero draws a single line
                                        // to the entry itself.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // With Width 4 the path runs from (10, 3) to (8, 5),
                                            // then to (12, 5), and back to (10, 3). The two cross
                                            // points use Z -0.1 and the return uses Z 0.0.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            // Second half of the cross line, to X plus half the
                                            // width, still at Z -0.1 and smooth.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Return to the start point at Z 0.0, which closes the
                                            // triangle before the end node.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            // Smooth is off only on this closing move; the two
                                            // cross-line moves are smooth.
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: a single line from the start straight to
                                            // the entry at Z -0.1, for example from (10, 3) to
                                            // (10, 5), with Smooth off.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        // Every AG stroke ends with Slow 10 and Slow_L 1.
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        // Each entry's end node comes before the next entry's
                                        // start node, so every stroke is lifted separately.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side mirrors Up in Y: the start and return point are
                                    // Length greater in Y, for example (10, 7) for an entry at
                                    // (10, 5) with Length 2.
                                    case ITO_PosType.Down:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        bDJ_Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        // Actuate and the 50 delay are identical on every side.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // The cross line again spans half the width on each
                                            // side in X; with Width 4 it runs from (8, 5) to (12,
                                            // 5).
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Return to (X, Y + Length) at Z 0.0, which closes the
                                            // shape.
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: a single line to (X, Y) at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side works along X: the start is Length less in X, and
                                    // the cross line runs in Y. For example, an entry at (10, 5)
                                    // with Length 2 and Width 4 starts at (8, 5), crosses from
                                    // (10, 3) to (10, 7), and returns to (8, 5).
                                    case ITO_PosType.Left:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                        // Only X carries the Length offset on this side; Y stays
                                        // at the entry's Y.
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // The cross line now runs in Y from Y minus half the
                                            // width, at the entry's X.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // The other end of the cross line, at Y plus half the
                                            // width.
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Back to the start point (X - Length, Y) at Z 0.0,
                                            // with Smooth off.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: one line to the entry itself at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: the start is Length greater in X, for example
                                    // (12, 5) for the same entry, and the cross line runs in Y
                                    // through the entry.
                                    case ITO_PosType.Right:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                        // Y stays at the entry's Y for the start point.
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Cross line from (X, Y - Width/2), for example (10,
                                            // 3).
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X;
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Return to (X + Length, Y), for example (12, 5), at Z
                                            // 0.0.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: a single line to the entry at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // The AOI steps come after all strokes, with one per AG entry.
                            if (AOI_EN)
                            {
                                // Each AOI node reuses the entry's X and Y, with Z 0.0, Num 0 and
                                // Delay 100.
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // AG line path drawn outward. With a width, the stroke starts at one end of
                    // the cross line, runs across it, goes out to the Length point and comes back
                    // to where it began. Without a width it starts at the entry and runs out to
                    // the Length point.
                    case Type.Ag_LineDown:
                        {
                            // Clear and Write_db come first, as in the other AG cases.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // The init node settings are shared with the other line cases.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One stroke per AG entry in Panle.AG order, each with its own start
                            // and end nodes.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched AG_ITO value adds nothing for that entry.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    // Up side with X 10, Y 5, Length 2 and Width 4: start at (8,
                                    // 5) at Z -0.1, cross to (12, 5), go out to (10, 3) at Z 0.0,
                                    // then back to (8, 5).
                                    case ITO_PosType.Up:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        // The start node itself is at Z -0.1 here, whereas
                                        // Ag_LineUP starts at Z 0.0.
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        // Dispensing goes on at the cross-line end, followed by a
                                        // 50 delay.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        // A non-zero width gives the closed triangle; zero gives a
                                        // single outward line.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            // Across the entry to X plus half the width, at Z -0.1
                                            // and smooth.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Out to the Length point with Smooth on, whereas in
                                            // Ag_LineUP the move to this point has Smooth off.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // Back to the start point with Smooth off, so the
                                            // closed triangle ends exactly where it began.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: the start is (X, Y) because half of zero
                                            // is 0. The only line runs out to (X, Y - Length) at Z
                                            // 0.0, for example from (10, 5) to (10, 3).
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        // The lift-off end node closes each entry.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side mirrors Up in Y: the outward point is (X, Y +
                                    // Length), for example (10, 7).
                                    case ITO_PosType.Down:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        // The start is again at Z -0.1 on the cross line, at X
                                        // minus half the width.
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            // Across to (X + Width/2, Y) at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Out to (X, Y + Length) at Z 0.0, smooth.
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // Back to the starting end of the cross line, with
                                            // Smooth off.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: one line from (X, Y) out to (X, Y +
                                            // Length).
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side turns the shape: the cross line runs in Y at the
                                    // entry's X, and the outward point is (X - Length, Y). For
                                    // example: start (10, 3), cross to (10, 7), out to (8, 5),
                                    // back to (10, 3).
                                    case ITO_PosType.Left:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        // The start is at the low-Y end of the cross line, at Z
                                        // -0.1.
                                        bDJ_Start.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Across to (X, Y + Width/2).
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Out to (X - Length, Y) at Z 0.0, smooth.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Back to (X, Y - Width/2) with Smooth off.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Zero width: a single line from the entry out to (X -
                                            // Length, Y).
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: the same cross line in Y, with the outward point
                                    // at (X + Length, Y), for example (12, 5).
                                    case ITO_PosType.Right:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        // The start is at (X, Y - Width/2) at Z -0.1, the same as
                                        // on the left side.
                                        bDJ_Start.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Across to (X, Y + Width/2).
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Out to (X + Length, Y) at Z 0.0.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Back to the starting end of the cross line.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Zero width: one line from the entry to (X + Length,
                                            // Y).
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // The AOI steps follow all strokes, one per AG entry.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // L-shaped AG path: from the Length point in to the entry, then a turn the
                    // full Width long along the other axis, always toward increasing X or Y.
                    case Type.Ag_L_LineUP:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // The init node is the shared default.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One L stroke per AG entry, each lifted with its own end node.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched side adds no nodes.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    // Up side with X 10, Y 5, Length 2 and Width 4: start at (10,
                                    // 3), line to the entry (10, 5), then to (14, 5). The turn
                                    // uses the full width, not half of it.
                                    case ITO_PosType.Up:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        // The start is Length less in Y, at Z 0.0.
                                        bDJ_Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        // Actuate, then a 50 delay, before the first line.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        // A non-zero width gives both arms of the L; zero gives
                                        // only the arm to the entry.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // First arm, to the entry itself at Z -0.1, smooth.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            // Second arm, to (X + Width, Y) at Z -0.1, smooth.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: a single line to the entry with Smooth
                                            // off.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side: the start is (X, Y + Length), for example (10,
                                    // 7), with the same turn to (X + Width, Y).
                                    case ITO_PosType.Down:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        // Only Y carries the Length offset here.
                                        bDJ_Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // First arm into the entry at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            // The turn still goes toward increasing X, to (X +
                                            // Width, Y), for example (14, 5).
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: one line to the entry.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side: start at (X - Length, Y), line to the entry, then
                                    // to (X, Y + Width). For example: (8, 5), then (10, 5), then
                                    // (10, 9).
                                    case ITO_PosType.Left:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                        // The start is Length less in X, at Z 0.0.
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // First arm into the entry.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // The turn runs along Y by the full width.
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: one line to the entry.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: start at (X + Length, Y), for example (12, 5),
                                    // with the same turn to (X, Y + Width) as on the left side.
                                    case ITO_PosType.Right:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                        // The start is Length greater in X.
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        bDJ_Start.Z = 0.0;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // First arm into the entry at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //抬高
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // The turn goes toward increasing Y, for example to
                                            // (10, 9).
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: one line to the entry.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // AOI nodes follow all strokes.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // Reverse of the L path: the stroke starts at the far end of the width arm,
                    // runs to the entry, then goes out to the Length point.
                    case Type.Ag_L_LineDown:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One reversed L per AG entry, each with its own end node.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched AG_ITO value adds nothing.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    // Up side with X 10, Y 5, Length 2 and Width 4: start at (14,
                                    // 5) at Z -0.1, then to (10, 5), then to (10, 3) at Z 0.0.
                                    case ITO_PosType.Up:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X + Panle.AG[i].Width;
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        // The start node is at Z -0.1, the same Z as the first
                                        // arm.
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        // A non-zero width draws both arms; zero draws only the
                                        // outward arm.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Into the entry along X at Z -0.1.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Out to (X, Y - Length) at Z 0.0, with Smooth on.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: the start already sits at the entry
                                            // because X plus 0 is X, so one line runs to (X, Y -
                                            // Length), with Smooth off.
                                            bDJ_Line.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side: the same start at (X + Width, Y), with the
                                    // outward point at (X, Y + Length), for example (10, 7).
                                    case ITO_PosType.Down:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X + Panle.AG[i].Width;
                                        // The start is still offset in X by the full width.
                                        bDJ_Start.Y = Panle.AG[i].Y;
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Into the entry.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Out to (X, Y + Length) at Z 0.0.
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Zero width: one line from the entry to (X, Y +
                                            // Length).
                                            bDJ_Line.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side: start at (X, Y + Width), for example (10, 9),
                                    // then to the entry, then to (X - Length, Y), for example (8,
                                    // 5).
                                    case ITO_PosType.Left:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        // The start is offset in Y by the full width, at Z -0.1.
                                        bDJ_Start.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Into the entry along Y.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Out to (X - Length, Y) at Z 0.0.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Zero width: one line from the entry to (X - Length,
                                            // Y).
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: start at (X, Y + Width), then to the entry, then
                                    // out to (X + Length, Y), for example (12, 5).
                                    case ITO_PosType.Right:
                                        //开始
                                        bDJ_Start.X = Panle.AG[i].X;
                                        // The same Y offset as the left side.
                                        bDJ_Start.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                        bDJ_Start.Z = -0.1;
                                        bDJ_Start.Delay = 100;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                        //出胶
                                        bDJ_Actuate.Value = 1;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                        //延时
                                        bDJ_Delay.Delay = 50;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //画横线
                                            bDJ_Line.X = Panle.AG[i].X;
                                            // Into the entry.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = -0.1;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Out to (X + Length, Y) at Z 0.0.
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = true;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //竖线
                                            bDJ_Line.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Zero width: one line to (X + Length, Y).
                                            bDJ_Line.Y = Panle.AG[i].Y;
                                            bDJ_Line.Z = 0.0;
                                            bDJ_Line.Smooth = false;
                                            bDJ_Line.EndDelay = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                        }
                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // AOI nodes follow all strokes.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // U path joining two AG entries as one stroke: in from AG[0]'s Length point to
                    // AG[0], across to AG[1], then out to AG[1]'s Length point. Only AG[0]'s side
                    // is consulted, Width is not used, and this case adds no AOI nodes.
                    case Type.Ag_U_Line:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // Move mode precedes the single U stroke.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // Only AG[0] and AG[1] are read, so the panel needs at least two AG
                            // entries, and any further entries are ignored. If AG[0]'s side
                            // matches none of the four cases, nothing follows the move-mode node.
                            switch (Panle.AG[0].AG_ITO)
                            {
                                // With AG[0] at (10, 5) and AG[1] at (30, 5), both with Length 2:
                                // start at (10, 3), line to (10, 5), across to (30, 5), then out
                                // to (30, 3).
                                case ITO_PosType.Up:
                                    //开始
                                    bDJ_Start.X = Panle.AG[0].X;
                                    // The start uses AG[0]'s own Length.
                                    bDJ_Start.Y = Panle.AG[0].Y - Panle.AG[0].Length;
                                    bDJ_Start.Z = 0.0;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    //出胶
                                    bDJ_Actuate.Value = 1;
                                    // Actuate and a 50 delay come before the first arm.
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                    //延时
                                    bDJ_Delay.Delay = 50;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                    //到UV
                                    bDJ_Line.X = Panle.AG[0].X;
                                    // The run to AG[0] and across to AG[1] is at Z -0.1.
                                    bDJ_Line.Y = Panle.AG[0].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //画横线
                                    bDJ_Line.X = Panle.AG[1].X;
                                    // The crossing line goes straight from AG[0] to AG[1],
                                    // whatever their relative position.
                                    bDJ_Line.Y = Panle.AG[1].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //抬高
                                    bDJ_Line.X = Panle.AG[1].X;
                                    // The second arm uses AG[1]'s own Length in the direction
                                    // chosen by AG[0]'s side; AG[1]'s AG_ITO is never read.
                                    bDJ_Line.Y = Panle.AG[1].Y - Panle.AG[1].Length;
                                    // The arm ends at Z 0.0, matching the start height.
                                    bDJ_Line.Z = 0.0;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    // One end node lifts after the whole U.
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                                // Down side: both arms extend Length greater in Y, for example
                                // starting at (10, 7) and finishing at (30, 7).
                                case ITO_PosType.Down:
                                    //开始
                                    bDJ_Start.X = Panle.AG[0].X;
                                    // Start below AG[0] by its Length in increasing Y.
                                    bDJ_Start.Y = Panle.AG[0].Y + Panle.AG[0].Length;
                                    bDJ_Start.Z = 0.0;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    //出胶
                                    bDJ_Actuate.Value = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                    //延时
                                    bDJ_Delay.Delay = 50;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                    //到UV
                                    bDJ_Line.X = Panle.AG[0].X;
                                    // Into AG[0] at Z -0.1.
                                    bDJ_Line.Y = Panle.AG[0].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //画横线
                                    bDJ_Line.X = Panle.AG[1].X;
                                    // Across to AG[1].
                                    bDJ_Line.Y = Panle.AG[1].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //抬高
                                    bDJ_Line.X = Panle.AG[1].X;
                                    // Out to AG[1]'s Y plus its Length.
                                    bDJ_Line.Y = Panle.AG[1].Y + Panle.AG[1].Length;
                                    bDJ_Line.Z = 0.0;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                                // Left side: both arms run Length less in X. For example, AG[0] at
                                // (10, 5) and AG[1] at (10, 25) with Length 2 give (8, 5), (10,
                                // 5), (10, 25), then (8, 25).
                                case ITO_PosType.Left:
                                    //开始
                                    bDJ_Start.X = Panle.AG[0].X - Panle.AG[0].Length;
                                    // The start is offset in X only.
                                    bDJ_Start.Y = Panle.AG[0].Y;
                                    bDJ_Start.Z = 0.0;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    //出胶
                                    bDJ_Actuate.Value = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                    //延时
                                    bDJ_Delay.Delay = 50;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                    //到UV
                                    bDJ_Line.X = Panle.AG[0].X;
                                    // Into AG[0].
                                    bDJ_Line.Y = Panle.AG[0].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //画横线
                                    bDJ_Line.X = Panle.AG[1].X;
                                    // Across to AG[1].
                                    bDJ_Line.Y = Panle.AG[1].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //抬高
                                    bDJ_Line.X = Panle.AG[1].X - Panle.AG[1].Length;
                                    // Out to AG[1]'s X minus its Length.
                                    bDJ_Line.Y = Panle.AG[1].Y;
                                    bDJ_Line.Z = 0.0;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                                // Right side: both arms run Length greater in X, for example
                                // starting at (12, 5).
                                case ITO_PosType.Right:
                                    //开始
                                    bDJ_Start.X = Panle.AG[0].X + Panle.AG[0].Length;
                                    // The start is offset in X by AG[0]'s Length.
                                    bDJ_Start.Y = Panle.AG[0].Y;
                                    bDJ_Start.Z = 0.0;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    //出胶
                                    bDJ_Actuate.Value = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Actuate.ToNode(Dis));
                                    //延时
                                    bDJ_Delay.Delay = 50;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Delay.ToNode(Dis));
                                    //到UV
                                    bDJ_Line.X = Panle.AG[0].X;
                                    // Into AG[0] at Z -0.1.
                                    bDJ_Line.Y = Panle.AG[0].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //画横线
                                    bDJ_Line.X = Panle.AG[1].X;
                                    // Across to AG[1].
                                    bDJ_Line.Y = Panle.AG[1].Y;
                                    bDJ_Line.Z = -0.1;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));
                                    //抬高
                                    bDJ_Line.X = Panle.AG[1].X + Panle.AG[1].Length;
                                    // Out to AG[1]'s X plus its Length.
                                    bDJ_Line.Y = Panle.AG[1].Y;
                                    bDJ_Line.Z = 0.0;
                                    bDJ_Line.Smooth = true;
                                    bDJ_Line.EndDelay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Line.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                            }
                            // This break sits inside the case's braces and ends the outer switch,
                            // so this case reaches no AOI block.
                            break;
                        }
                    // Group-line form of Ag_LineUP: the same triangle, or single line, per AG
                    // entry, built from up to three chained group lines, with one start node at
                    // the first line's StartEx and one end node per entry.
                    case Type.Ag_PicoLineUP:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // Each entry gives one start node, one to three group lines and one
                            // end node.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched AG_ITO value adds nothing for that entry.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    case ITO_PosType.Up:
                                        // A non-zero width gives three chained group lines, each
                                        // starting where the last ended; zero width gives one line
                                        // from the Length point to the entry.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // First leg, from (X, Y - Length) to (X - Width/2, Y).
                                            // For example, X 10, Y 5, Length 2 and Width 4 give
                                            // (10, 3) to (8, 5).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            // Shift is 0 on every AG group line, while the IC, FPC
                                            // and TV paths use DefaultValue.Shift.
                                            bDJ_GroupLine.Shift = 0;

                                            // StartEx is read only after all first-leg fields are
                                            // assigned, and only this first leg gets a start node.
                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            // The start node delay is 100, as in the line-based AG
                                            // cases.
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            // The start node is added before the first leg, so
                                            // each entry reads as start, leg, leg, leg, end.
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // Second leg across the entry, from (8, 5) to (12, 5)
                                            // in the example, added without a start node of its
                                            // own.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            // Third leg back to the Length point, from (12, 5) to
                                            // (10, 3), which closes the triangle.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: a single leg from (X, Y - Length) to (X,
                                            // Y), for example from (10, 3) to (10, 5).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            // The start node comes from this single leg's StartEx.
                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        // One end node per entry, after its last leg.
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side mirrors Up in Y. For the example entry the legs
                                    // are (10, 7) to (8, 5), then (8, 5) to (12, 5), then (12, 5)
                                    // to (10, 7).
                                    case ITO_PosType.Down:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The first leg starts Length greater in Y.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // Cross leg at the entry's Y.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // The closing leg returns to (X, Y + Length).
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: one leg from (X, Y + Length) to the
                                            // entry.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side with the same example entry: legs from (8, 5) to
                                    // (10, 3), then (10, 3) to (10, 7), then (10, 7) to (8, 5).
                                    case ITO_PosType.Left:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // The first leg starts Length less in X.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // It ends at the low-Y end of the cross line.
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Cross leg along Y through the entry.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            // The closing leg returns to (X - Length, Y).
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Zero width: one leg from (X - Length, Y) to the
                                            // entry.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: legs from (12, 5) to (10, 3), then (10, 3) to
                                    // (10, 7), then (10, 7) to (12, 5).
                                    case ITO_PosType.Right:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // The first leg starts Length greater in X.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Cross leg along Y.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            // The closing leg returns to (X + Length, Y).
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Zero width: one leg from (X + Length, Y) to the
                                            // entry.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // AOI nodes follow all entries.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // Group-line form of Ag_LineDown: the triangle starts on the cross line at the
                    // entry rather than at the Length point, and the single zero-width leg runs
                    // outward from the entry.
                    case Type.Ag_PicoLineDown:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // One start node and one end node per AG entry.
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched side adds nothing.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    case ITO_PosType.Up:
                                        // A non-zero width gives three legs forming a closed
                                        // triangle; zero gives one outward leg.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // Up side with X 10, Y 5, Length 2 and Width 4: legs
                                            // from (8, 5) to (12, 5), then (12, 5) to (10, 3),
                                            // then (10, 3) back to (8, 5).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            // The start node comes from the cross leg's StartEx,
                                            // so the approach point is near the cross line, not
                                            // near the Length point.
                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            // Second leg, from the far end of the cross line out
                                            // to the Length point.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Third leg, from the Length point back to the cross
                                            // line's starting end.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: one leg from the entry out to (X, Y -
                                            // Length), the opposite direction to the zero-width
                                            // leg of Ag_PicoLineUP.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side: the same cross leg, with the outward point at (X,
                                    // Y + Length), for example (10, 7).
                                    case ITO_PosType.Down:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            // The cross leg runs from X minus half the width to X
                                            // plus half.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // Out to (X, Y + Length).
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Back from the Length point to the cross line's
                                            // start.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: from the entry out to (X, Y + Length).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side: legs from (10, 3) to (10, 7), then (10, 7) to (8,
                                    // 5), then (8, 5) back to (10, 3).
                                    case ITO_PosType.Left:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The cross leg runs along Y at the entry's X.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Out to (X - Length, Y).
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Back to (X, Y - Width/2).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: from the entry out to (X - Length, Y).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: legs from (10, 3) to (10, 7), then (10, 7) to
                                    // (12, 5), then (12, 5) back to (10, 3).
                                    case ITO_PosType.Right:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Same cross leg as on the left side.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Out to (X + Length, Y).
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //抬高
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Back from the Length point to the cross line's low-Y
                                            // end.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Width / 2;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: from the entry out to (X + Length, Y).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // AOI nodes follow all entries.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // Group-line form of Ag_L_LineUP: an arm from the Length point to the entry,
                    // then, when Width is non-zero, a second arm the full Width long toward
                    // increasing X or Y.
                    case Type.Ag_L_PicoLineUP:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            //遍历AG_Count所有的单元
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched AG_ITO value adds nothing for that entry.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    case ITO_PosType.Up:
                                        // A non-zero width adds the second arm; otherwise only the
                                        // first arm is drawn.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Up side with X 10, Y 5, Length 2 and Width 4: first
                                            // arm from (10, 3) to (10, 5), second arm from (10, 5)
                                            // to (14, 5).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            // The start node is taken from the first arm's
                                            // StartEx.
                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //横线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The second arm begins at the entry, where the first
                                            // arm ended.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            // The full width is added to X, not half of it.
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: the same first arm alone, so both
                                            // branches share the start position.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side: first arm from (X, Y + Length), for example (10,
                                    // 7), into the entry.
                                    case ITO_PosType.Down:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The start is Length greater in Y.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //横线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            // The second arm again goes toward increasing X, for
                                            // example to (14, 5).
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: only the first arm.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side: first arm from (X - Length, Y) to the entry, then
                                    // to (X, Y + Width). For example: (8, 5) to (10, 5), then to
                                    // (10, 9).
                                    case ITO_PosType.Left:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // The start is Length less in X.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //横线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // The second arm goes toward increasing Y by the full
                                            // width.
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            // Zero width: only the arm into the entry.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: first arm from (X + Length, Y), for example (12,
                                    // 5), then to (X, Y + Width).
                                    case ITO_PosType.Right:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // The start is Length greater in X.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //横线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // The second arm runs to (X, Y + Width), for example
                                            // (10, 9).
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            // Zero width: only the first arm.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // AOI nodes follow all entries.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // Group-line form of Ag_L_LineDown: starts at the far end of the width arm,
                    // runs to the entry, then out to the Length point.
                    case Type.Ag_L_PicoLineDown:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            //遍历AG_Count所有的单元
                            for (int i = 0; i < Panle.AG_Count; i++)
                            {
                                // An unmatched side adds nothing for that entry.
                                switch (Panle.AG[i].AG_ITO)
                                {
                                    case ITO_PosType.Up:
                                        // A non-zero width gives two arms; zero gives one leg from
                                        // the start straight to the Length point.
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            // Up side with X 10, Y 5, Length 2 and Width 4: first
                                            // arm from (14, 5) to (10, 5), then second arm from
                                            // (10, 5) to (10, 3).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            // The start node is taken from the first arm's
                                            // StartEx, near (X + Width, Y).
                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The second arm begins at the entry.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // It ends Length less in Y, at the outward point.
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            // Zero width: the start is at (X + 0, Y), which is the
                                            // entry, and the one leg runs to (X, Y - Length), for
                                            // example from (10, 5) to (10, 3).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Down side: first arm from (X + Width, Y) to the entry, then
                                    // out to (X, Y + Length).
                                    case ITO_PosType.Down:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            // The start is offset in X by the full width.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //竖线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            // Out to (X, Y + Length), for example (10, 7).
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X + Panle.AG[i].Width;
                                            // Zero width: one leg from the entry to (X, Y +
                                            // Length).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Left side: first arm from (X, Y + Width), for example (10,
                                    // 9), to the entry, then out to (X - Length, Y), for example
                                    // (8, 5).
                                    case ITO_PosType.Left:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The start is offset in Y by the full width.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //横线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            // The outward arm runs Length less in X.
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: one leg from the entry to (X - Length,
                                            // Y).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X - Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                    // Right side: first arm from (X, Y + Width) to the entry, then
                                    // out to (X + Length, Y), for example (12, 5).
                                    case ITO_PosType.Right:
                                        if (Panle.AG[i].Width != 0)
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // The same Y offset as the left side.
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y + Panle.AG[i].Width;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                            //横线
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            // The outward arm runs Length greater in X.
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }
                                        else
                                        {
                                            //开始
                                            bDJ_GroupLine.Start.X = Panle.AG[i].X;
                                            // Zero width: one leg from the entry to (X + Length,
                                            // Y).
                                            bDJ_GroupLine.Start.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.Start.Z = 0.0;
                                            bDJ_GroupLine.End.X = Panle.AG[i].X + Panle.AG[i].Length;
                                            bDJ_GroupLine.End.Y = Panle.AG[i].Y;
                                            bDJ_GroupLine.End.Z = 0.0;
                                            bDJ_GroupLine.Value = 1.0;
                                            bDJ_GroupLine.ActuateNum = 0;
                                            bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                            bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                            bDJ_GroupLine.Shift = 0;

                                            XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                            bDJ_Start.X = start_Pos.X;
                                            bDJ_Start.Y = start_Pos.Y;
                                            bDJ_Start.Z = start_Pos.Z;
                                            bDJ_Start.Delay = 100;
                                            DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                            DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                        }

                                        //抬高
                                        bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                        bDJ_End.Slow = 10;
                                        bDJ_End.Slow_L = 1;
                                        bDJ_End.Up_Delay = 0;
                                        DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                        break;
                                }
                            }

                            // AOI nodes follow all entries.
                            if (AOI_EN)
                            {
                                for (int i = 0; i < AG_Count; i++)
                                {
                                    bDJ_AOI.X = Panle.AG[i].X;
                                    bDJ_AOI.Y = Panle.AG[i].Y;
                                    bDJ_AOI.Z = 0.0;

                                    bDJ_AOI.Num = 0;
                                    bDJ_AOI.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_AOI.ToNode(Dis));
                                }
                            }
                        }
                        break;
                    // Group-line form of Ag_U_Line: three chained group lines link AG[0]'s Length
                    // point, AG[0], AG[1] and AG[1]'s Length point. Only AG[0]'s side is
                    // consulted, and this case adds no AOI nodes.
                    case Type.Ag_U_PicoLine:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Shared init settings.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            if (Vision_EN)
                            {
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                bDJ_Vision.X = Panle.Mark[0].X;
                                bDJ_Vision.Y = Panle.Mark[0].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 1;
                                bDJ_Vision.X = Panle.Mark[1].X;
                                bDJ_Vision.Y = Panle.Mark[1].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                            }

                            /*移动方式*/
                            bDJ_SetMoveSelect.MoveSelect = 1;
                            // Move mode precedes the U.
                            DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                            // Only AG[0] and AG[1] are read, so at least two AG entries are
                            // needed. If AG[0]'s side matches no case, nothing follows the
                            // move-mode node.
                            switch (Panle.AG[0].AG_ITO)
                            {
                                // Up side with AG[0] at (10, 5) and AG[1] at (30, 5), both with
                                // Length 2: legs from (10, 3) to (10, 5), then (10, 5) to (30, 5),
                                // then (30, 5) to (30, 3).
                                case ITO_PosType.Up:
                                    //开始
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X;
                                    // The first leg starts Length less in Y than AG[0].
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y - Panle.AG[0].Length;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[0].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;

                                    // start_Pos is declared in this switch section; C# scopes it
                                    // to the whole switch block, so the later sections assign it
                                    // rather than declaring it again.
                                    XYZPosition start_Pos = bDJ_GroupLine.StartEx;
                                    bDJ_Start.X = start_Pos.X;
                                    bDJ_Start.Y = start_Pos.Y;
                                    bDJ_Start.Z = start_Pos.Z;
                                    bDJ_Start.Delay = 100;
                                    // A single start node for the whole U, followed by the first
                                    // leg.
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //到UV
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X;
                                    // The crossing leg runs from AG[0] straight to AG[1].
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[1].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //抬高
                                    bDJ_GroupLine.Start.X = Panle.AG[1].X;
                                    // The last leg starts at AG[1], where the crossing leg ended.
                                    bDJ_GroupLine.Start.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[1].X;
                                    // It goes out by AG[1]'s own Length in the direction set by
                                    // AG[0]'s side.
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y - Panle.AG[1].Length;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    // One end node after the third leg.
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                                // Down side: both outer points are Length greater in Y, for
                                // example (10, 7) and (30, 7).
                                case ITO_PosType.Down:
                                    //开始
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X;
                                    // The first leg starts at AG[0]'s Y plus its Length.
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y + Panle.AG[0].Length;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[0].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;

                                    // The same variable declared in the Up section is reused here.
                                    start_Pos = bDJ_GroupLine.StartEx;
                                    bDJ_Start.X = start_Pos.X;
                                    bDJ_Start.Y = start_Pos.Y;
                                    bDJ_Start.Z = start_Pos.Z;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //到UV
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X;
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    // The crossing leg to AG[1].
                                    bDJ_GroupLine.End.X = Panle.AG[1].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //抬高
                                    bDJ_GroupLine.Start.X = Panle.AG[1].X;
                                    bDJ_GroupLine.Start.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[1].X;
                                    // Out to AG[1]'s Y plus its Length.
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y + Panle.AG[1].Length;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                                // Left side: both outer points are Length less in X. For example,
                                // AG[0] at (10, 5) and AG[1] at (10, 25) give (8, 5) and (8, 25).
                                case ITO_PosType.Left:
                                    //开始
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X - Panle.AG[0].Length;
                                    // The first leg starts at AG[0]'s X minus its Length.
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[0].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;

                                    // start_Pos is assigned again from this section's first leg.
                                    start_Pos = bDJ_GroupLine.StartEx;
                                    bDJ_Start.X = start_Pos.X;
                                    bDJ_Start.Y = start_Pos.Y;
                                    bDJ_Start.Z = start_Pos.Z;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //横线
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X;
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    // Crossing leg from AG[0] to AG[1].
                                    bDJ_GroupLine.End.X = Panle.AG[1].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //抬高
                                    bDJ_GroupLine.Start.X = Panle.AG[1].X;
                                    bDJ_GroupLine.Start.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    // Out to AG[1]'s X minus its Length.
                                    bDJ_GroupLine.End.X = Panle.AG[1].X - Panle.AG[1].Length;
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                                // Right side: both outer points are Length greater in X.
                                case ITO_PosType.Right:
                                    //开始
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X + Panle.AG[0].Length;
                                    // The first leg starts at AG[0]'s X plus its Length.
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    bDJ_GroupLine.End.X = Panle.AG[0].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;

                                    start_Pos = bDJ_GroupLine.StartEx;
                                    bDJ_Start.X = start_Pos.X;
                                    bDJ_Start.Y = start_Pos.Y;
                                    bDJ_Start.Z = start_Pos.Z;
                                    bDJ_Start.Delay = 100;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //横线
                                    bDJ_GroupLine.Start.X = Panle.AG[0].X;
                                    bDJ_GroupLine.Start.Y = Panle.AG[0].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    // Crossing leg from AG[0] to AG[1].
                                    bDJ_GroupLine.End.X = Panle.AG[1].X;
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));
                                    //抬高
                                    bDJ_GroupLine.Start.X = Panle.AG[1].X;
                                    bDJ_GroupLine.Start.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.Start.Z = 0.0;
                                    // Out to AG[1]'s X plus its Length.
                                    bDJ_GroupLine.End.X = Panle.AG[1].X + Panle.AG[1].Length;
                                    bDJ_GroupLine.End.Y = Panle.AG[1].Y;
                                    bDJ_GroupLine.End.Z = 0.0;
                                    bDJ_GroupLine.Value = 1.0;
                                    bDJ_GroupLine.ActuateNum = 0;
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                    bDJ_GroupLine.Extend_R = DefaultValue.Extend;
                                    bDJ_GroupLine.Shift = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                    //抬高
                                    bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                    bDJ_End.Slow = 10;
                                    bDJ_End.Slow_L = 1;
                                    bDJ_End.Up_Delay = 0;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                                    break;
                            }
                        }
                        // This break ends the outer switch after the single U.
                        break;
                    // Vision-only program: the init node, then the two-mark vision pair and the
                    // calculate step, added without checking Vision_EN and with no motion steps
                    // after them.
                    case Type.Vision:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Init first, as in every case.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            /*视觉*/
                            //第一颗
                            bDJ_Vision.T_Num = 0;
                            // Mark[0] is captured into slot 0, whatever Vision_EN says.
                            bDJ_Vision.X = Panle.Mark[0].X;
                            bDJ_Vision.Y = Panle.Mark[0].Y;
                            bDJ_Vision.Z = Panle.Mark[0].Z;
                            bDJ_Vision.Delay = 100;

                            bDJ_Vision.NG_Goto = 0;
                            bDJ_Vision.SavePos = 0;
                            bDJ_Vision.FindCount = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                            //第二颗
                            bDJ_Vision.T_Num = 1;
                            // Mark[1] is captured into slot 1, with Z again read from Mark[0].
                            bDJ_Vision.X = Panle.Mark[1].X;
                            bDJ_Vision.Y = Panle.Mark[1].Y;
                            bDJ_Vision.Z = Panle.Mark[0].Z;
                            bDJ_Vision.Delay = 100;

                            bDJ_Vision.NG_Goto = 0;
                            bDJ_Vision.SavePos = 1;
                            bDJ_Vision.FindCount = 1;
                            DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                            //计算
                            bDJ_Calculate.SavePos0 = 0;
                            // TenCalculate over slots 0 and 1 finishes the program; no move-mode,
                            // start or end node is added.
                            bDJ_Calculate.SavePos1 = 1;
                            bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                            bDJ_Calculate.NG_Goto = 0;

                            DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                        }
                        break;
                    // TV path: up to four straight edges, in the order top, bottom, left and
                    // right, each added only when its ITO margin is above 0. Each edge brings its
                    // own calculate, move-mode, start, group-line and end steps, plus a vision
                    // pair (gated by TV_ParaMode on the top, left and right edges). Coordinates
                    // come from jz, the panel size, the ITO margins and DefaultValue spacing, and
                    // UDNegative_EN chooses the sign used for jz.Y.
                    case Type.TV:
                        {
                            // Clear and Write_db first.
                            DTLV.Nodes[0].Nodes.Clear();
                            Write_db();

                            /*点胶初始化*/
                            bDJ_Init.MaxSpeed = DefaultValue.DispensingVel;
                            bDJ_Init.CornerDistance = 0.2;
                            bDJ_Init.DataInti = DefaultValue.DataInti;
                            // Only the init node is shared by all edges; if all four ITO margins
                            // are 0, the program ends after it.
                            DTLV.Nodes[0].Nodes.Add(bDJ_Init.ToNode(Dis));

                            // Top edge, present only when ITO_U is above 0.
                            if(ITO_U > 0)
                            {
                                // Top-edge vision is added only in automatic parameter mode;
                                // otherwise the edge goes straight to move mode with no calculate
                                // step.
                                if(TV_ParaMode == Para_ModeType.Automatic)
                                {
                                    /*视觉(上)*/
                                    bDJ_Vision.T_Num = 0;
                                    // The top edge uses Mark[0] and Mark[1], and both vision steps
                                    // keep T_Num 0 in the TV case.
                                    bDJ_Vision.X = Panle.Mark[0].X;
                                    bDJ_Vision.Y = Panle.Mark[0].Y;
                                    bDJ_Vision.Z = Panle.Mark[0].Z;
                                    bDJ_Vision.Delay = 100;

                                    bDJ_Vision.NG_Goto = 0;
                                    bDJ_Vision.SavePos = 0;
                                    bDJ_Vision.FindCount = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                    //第二颗
                                    bDJ_Vision.T_Num = 0;
                                    // The second top mark writes slot 1.
                                    bDJ_Vision.X = Panle.Mark[1].X;
                                    bDJ_Vision.Y = Panle.Mark[1].Y;
                                    bDJ_Vision.Z = Panle.Mark[0].Z;
                                    bDJ_Vision.Delay = 100;

                                    bDJ_Vision.NG_Goto = 0;
                                    bDJ_Vision.SavePos = 1;
                                    bDJ_Vision.FindCount = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                    //计算
                                    bDJ_Calculate.SavePos0 = 0;
                                    // The same slots 0 and 1 as elsewhere; every edge's vision
                                    // pair writes them again before its own calculate step.
                                    bDJ_Calculate.SavePos1 = 1;
                                    bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                    bDJ_Calculate.NG_Goto = 0;

                                    DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                                }

                                /*移动方式*/
                                bDJ_SetMoveSelect.MoveSelect = 1;
                                // Each edge adds its own move-mode node, so a TV program can hold
                                // up to four of them.
                                DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                                //起点
                                bDJ_Start.X = jz.X + Panle.Width - ITO_R - DefaultValue.TV_Space + DefaultValue.Extend * (1 - ((int)TV_Mode));
                                // The start X just set is the line's start X plus
                                // DefaultValue.Extend times (1 - (int)TV_Mode). A mode that casts
                                // to 0 moves it out by one Extend, and one that casts to 1 leaves
                                // it on the line start. For example, jz.X 0, Width 100, ITO_R 3,
                                // TV_Space 1 and Extend 2 give 98 or 96.
                                if (UDNegative_EN)
                                {
                                    // With UDNegative_EN the top-edge Y uses -jz.Y, otherwise
                                    // jz.Y; both add ITO_U and subtract TV_Spare. For example,
                                    // jz.Y 10, ITO_U 2 and TV_Spare 0.5 give -8.5 here or 11.5
                                    // below.
                                    bDJ_Start.Y = -jz.Y + ITO_U - DefaultValue.TV_Spare;
                                }
                                else
                                {
                                    bDJ_Start.Y = jz.Y + ITO_U - DefaultValue.TV_Spare;
                                }
                                bDJ_Start.Z = 0.0;
                                // Start Z is 0.0 with a 100 delay, the same on all four edges.
                                bDJ_Start.Delay = 100;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                //线
                                bDJ_GroupLine.Start.X = jz.X + Panle.Width - ITO_R - DefaultValue.TV_Space;
                                // The top line runs from the right end, at jz.X + Width - ITO_R -
                                // TV_Space, to the left end, at jz.X + ITO_L + TV_Space. For
                                // example, jz.X 0, Width 100, ITO_R 3, ITO_L 3 and TV_Space 1 give
                                // a line from 96 to 4.
                                bDJ_GroupLine.End.X = jz.X + ITO_L + DefaultValue.TV_Space;
                                // Start and End get the same Y, so the top edge is horizontal.
                                if (UDNegative_EN)
                                {
                                    bDJ_GroupLine.Start.Y = -jz.Y + ITO_U - DefaultValue.TV_Spare;
                                    bDJ_GroupLine.End.Y = -jz.Y + ITO_U - DefaultValue.TV_Spare;
                                }
                                else
                                {
                                    bDJ_GroupLine.Start.Y = jz.Y + ITO_U - DefaultValue.TV_Spare;
                                    bDJ_GroupLine.End.Y = jz.Y + ITO_U - DefaultValue.TV_Spare;
                                }
                                bDJ_GroupLine.Start.Z = 0.0;
                                bDJ_GroupLine.End.Z = 0.0;
                                // ActuateNum 0 and Value 1.0, as for every group line in the
                                // method.
                                bDJ_GroupLine.ActuateNum = 0;
                                bDJ_GroupLine.Value = 1.0;

                                // The front extension depends on TV_Mode: DefaultValue.Extend for
                                // Valve and 0 for Laser. Any other mode leaves Extend_F at its
                                // earlier value on the shared instance.
                                if (TV_Mode == Valve_ModeType.Valve)
                                {
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                }
                                else if (TV_Mode == Valve_ModeType.Laser)
                                {
                                    bDJ_GroupLine.Extend_F = 0;
                                }

                                // The rear extension uses UV_Extend rather than Extend, and Shift
                                // is DefaultValue.Shift, on all four TV edges.
                                bDJ_GroupLine.Extend_R = DefaultValue.UV_Extend;
                                bDJ_GroupLine.Shift = DefaultValue.Shift;
                                DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                //抬高
                                bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                bDJ_End.Slow = 10;
                                bDJ_End.Slow_L = 1;
                                bDJ_End.Up_Delay = 0;
                                // Each edge ends with its own end node, so the head lifts between
                                // edges.
                                DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                            }
                            // Bottom edge, present only when ITO_D is above 0.
                            if (ITO_D > 0)
                            {
                                /*视觉*/
                                //第一颗
                                bDJ_Vision.T_Num = 0;
                                // Bottom-edge vision uses Mark[2] and Mark[3] and, unlike the
                                // other three edges, is added without checking TV_ParaMode.
                                bDJ_Vision.X = Panle.Mark[2].X;
                                bDJ_Vision.Y = Panle.Mark[2].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 0;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //第二颗
                                bDJ_Vision.T_Num = 0;
                                // The second bottom mark writes slot 1.
                                bDJ_Vision.X = Panle.Mark[3].X;
                                bDJ_Vision.Y = Panle.Mark[3].Y;
                                bDJ_Vision.Z = Panle.Mark[0].Z;
                                bDJ_Vision.Delay = 100;

                                bDJ_Vision.NG_Goto = 0;
                                bDJ_Vision.SavePos = 1;
                                bDJ_Vision.FindCount = 1;
                                DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                //计算
                                bDJ_Calculate.SavePos0 = 0;
                                // The calculate step for the bottom edge reads the fresh slots 0
                                // and 1.
                                bDJ_Calculate.SavePos1 = 1;
                                bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                bDJ_Calculate.NG_Goto = 0;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));

                                /*移动方式*/
                                bDJ_SetMoveSelect.MoveSelect = 1;
                                // The move-mode node again precedes the edge's start node.
                                DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                                //起点
                                bDJ_Start.X = jz.X + Panle.Width - ITO_R - DefaultValue.TV_Space + DefaultValue.Extend * (1 - ((int)TV_Mode));
                                // The start X is computed exactly as for the top edge, so both
                                // horizontal edges begin at the same X.
                                if (UDNegative_EN)
                                {
                                    // The bottom Y is jz.Y minus the panel Length (plus it when
                                    // UDNegative_EN is false), minus ITO_D, plus TV_Spare. For
                                    // example, jz.Y 0, Length 50, ITO_D 2 and TV_Spare 0.5 give
                                    // -51.5 here and 48.5 without UDNegative_EN.
                                    bDJ_Start.Y = jz.Y - PLC.Data.Panle.Length - ITO_D + DefaultValue.TV_Spare;
                                }
                                else
                                {
                                    // Without UDNegative_EN the panel Length is added to jz.Y
                                    // instead.
                                    bDJ_Start.Y = jz.Y + PLC.Data.Panle.Length - ITO_D + DefaultValue.TV_Spare;
                                }
                                bDJ_Start.Z = 0.0;
                                bDJ_Start.Delay = 100;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                //线
                                bDJ_GroupLine.Start.X = jz.X + Panle.Width - ITO_R - DefaultValue.TV_Space;
                                // The bottom line spans the same X range as the top line, right to
                                // left.
                                bDJ_GroupLine.End.X = jz.X + ITO_L + DefaultValue.TV_Space;
                                // Both ends share one Y, so the bottom edge is horizontal too.
                                if (UDNegative_EN)
                                {
                                    bDJ_GroupLine.Start.Y = jz.Y - PLC.Data.Panle.Length - ITO_D + DefaultValue.TV_Spare;
                                    bDJ_GroupLine.End.Y = jz.Y - PLC.Data.Panle.Length - ITO_D + DefaultValue.TV_Spare;
                                }
                                else
                                {
                                    bDJ_GroupLine.Start.Y = jz.Y + PLC.Data.Panle.Length - ITO_D + DefaultValue.TV_Spare;
                                    bDJ_GroupLine.End.Y = jz.Y + PLC.Data.Panle.Length - ITO_D + DefaultValue.TV_Spare;
                                }
                                bDJ_GroupLine.Start.Z = 0.0;
                                bDJ_GroupLine.End.Z = 0.0;
                                bDJ_GroupLine.ActuateNum = 0;
                                bDJ_GroupLine.Value = 1.0;

                                // The same TV_Mode rule for the front extension as on the top
                                // edge.
                                if (TV_Mode == Valve_ModeType.Valve)
                                {
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                }
                                else if (TV_Mode == Valve_ModeType.Laser)
                                {
                                    bDJ_GroupLine.Extend_F = 0;
                                }

                                // Rear extension UV_Extend and Shift from DefaultValue, as on the
                                // top edge.
                                bDJ_GroupLine.Extend_R = DefaultValue.UV_Extend;
                                bDJ_GroupLine.Shift = DefaultValue.Shift;
                                DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                //抬高
                                bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                bDJ_End.Slow = 10;
                                bDJ_End.Slow_L = 1;
                                bDJ_End.Up_Delay = 0;
                                DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                            }
                            // Left edge, present only when ITO_L is above 0.
                            if (ITO_L > 0)
                            {
                                // Its vision pair is added only in automatic parameter mode.
                                if (TV_ParaMode == Para_ModeType.Automatic)
                                {
                                    /*视觉*/
                                    //第一颗
                                    bDJ_Vision.T_Num = 0;
                                    // The left edge uses Mark[4] and Mark[5].
                                    bDJ_Vision.X = Panle.Mark[4].X;
                                    bDJ_Vision.Y = Panle.Mark[4].Y;
                                    bDJ_Vision.Z = Panle.Mark[0].Z;
                                    bDJ_Vision.Delay = 100;

                                    bDJ_Vision.NG_Goto = 0;
                                    bDJ_Vision.SavePos = 0;
                                    bDJ_Vision.FindCount = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                    //第二颗
                                    bDJ_Vision.T_Num = 0;
                                    // The second left mark writes slot 1.
                                    bDJ_Vision.X = Panle.Mark[5].X;
                                    bDJ_Vision.Y = Panle.Mark[5].Y;
                                    bDJ_Vision.Z = Panle.Mark[0].Z;
                                    bDJ_Vision.Delay = 100;

                                    bDJ_Vision.NG_Goto = 0;
                                    bDJ_Vision.SavePos = 1;
                                    bDJ_Vision.FindCount = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                    //计算
                                    bDJ_Calculate.SavePos0 = 0;
                                    bDJ_Calculate.SavePos1 = 1;
                                    bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                    bDJ_Calculate.NG_Goto = 0;

                                    DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                                }

                                /*移动方式*/
                                bDJ_SetMoveSelect.MoveSelect = 1;
                                // Move mode precedes the left edge's start node.
                                DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                                //起点
                                bDJ_Start.X = jz.X + ITO_L - DefaultValue.TV_Spare;
                                // The left edge X is jz.X + ITO_L - TV_Spare, for example 0 + 3 -
                                // 0.5 = 2.5, and both ends of the line keep that X.
                                if (UDNegative_EN)
                                {
                                    // The start Y is the bottom base minus TV_Space plus the
                                    // TV_Mode-dependent Extend. For example, jz.Y 0, Length 50,
                                    // ITO_D 2, TV_Space 1 and a mode casting to 0 with Extend 2
                                    // give -51 here and 49 without UDNegative_EN.
                                    bDJ_Start.Y = jz.Y - PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space + DefaultValue.Extend * (1 - ((int)TV_Mode));
                                }
                                else
                                {
                                    bDJ_Start.Y = jz.Y + PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space + DefaultValue.Extend * (1 - ((int)TV_Mode));
                                }
                                bDJ_Start.Z = 0.0;
                                bDJ_Start.Delay = 100;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                //线
                                bDJ_GroupLine.Start.X = jz.X + ITO_L - DefaultValue.TV_Spare;
                                // A vertical line: both ends share the X set above.
                                bDJ_GroupLine.End.X = jz.X + ITO_L - DefaultValue.TV_Spare;
                                if (UDNegative_EN)
                                {
                                    // With UDNegative_EN the line runs from jz.Y - Length - ITO_D
                                    // - TV_Space to -jz.Y + ITO_U + TV_Space. With jz.Y 0, Length
                                    // 50, ITO_D 2, ITO_U 2 and TV_Space 1, that is -53 to 3.
                                    bDJ_GroupLine.Start.Y = jz.Y - PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space;
                                    bDJ_GroupLine.End.Y = -jz.Y + ITO_U + DefaultValue.TV_Space;
                                }
                                else
                                {
                                    // Without UDNegative_EN the line runs from jz.Y + Length -
                                    // ITO_D - TV_Space to jz.Y + ITO_U + TV_Space; for the same
                                    // numbers, 47 to 3.
                                    bDJ_GroupLine.Start.Y = jz.Y + PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space;
                                    bDJ_GroupLine.End.Y = jz.Y + ITO_U + DefaultValue.TV_Space;
                                }
                                bDJ_GroupLine.Start.Z = 0.0;
                                bDJ_GroupLine.End.Z = 0.0;
                                bDJ_GroupLine.ActuateNum = 0;
                                bDJ_GroupLine.Value = 1.0;

                                // The same TV_Mode rule for the front extension.
                                if (TV_Mode == Valve_ModeType.Valve)
                                {
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                }
                                else if (TV_Mode == Valve_ModeType.Laser)
                                {
                                    bDJ_GroupLine.Extend_F = 0;
                                }

                                // The rear extension is again UV_Extend.
                                bDJ_GroupLine.Extend_R = DefaultValue.UV_Extend;
                                bDJ_GroupLine.Shift = DefaultValue.Shift;
                                DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                //抬高
                                bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                bDJ_End.Slow = 10;
                                bDJ_End.Slow_L = 1;
                                bDJ_End.Up_Delay = 0;
                                DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                            }
                            // Right edge, present only when ITO_R is above 0.
                            if (ITO_R > 0)
                            {
                                // Its vision pair is added only in automatic parameter mode.
                                if (TV_ParaMode == Para_ModeType.Automatic)
                                {
                                    /*视觉*/
                                    //第一颗
                                    bDJ_Vision.T_Num = 0;
                                    // The right edge uses Mark[6] and Mark[7].
                                    bDJ_Vision.X = Panle.Mark[6].X;
                                    bDJ_Vision.Y = Panle.Mark[6].Y;
                                    bDJ_Vision.Z = Panle.Mark[0].Z;
                                    bDJ_Vision.Delay = 100;

                                    bDJ_Vision.NG_Goto = 0;
                                    bDJ_Vision.SavePos = 0;
                                    bDJ_Vision.FindCount = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                    //第二颗
                                    bDJ_Vision.T_Num = 0;
                                    // The second right mark writes slot 1.
                                    bDJ_Vision.X = Panle.Mark[7].X;
                                    bDJ_Vision.Y = Panle.Mark[7].Y;
                                    bDJ_Vision.Z = Panle.Mark[0].Z;
                                    bDJ_Vision.Delay = 100;

                                    bDJ_Vision.NG_Goto = 0;
                                    bDJ_Vision.SavePos = 1;
                                    bDJ_Vision.FindCount = 1;
                                    DTLV.Nodes[0].Nodes.Add(bDJ_Vision.ToNode(Dis));

                                    //计算
                                    bDJ_Calculate.SavePos0 = 0;
                                    bDJ_Calculate.SavePos1 = 1;
                                    bDJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TenCalculate;
                                    bDJ_Calculate.NG_Goto = 0;

                                    DTLV.Nodes[0].Nodes.Add(bDJ_Calculate.ToNode(Dis));
                                }

                                /*移动方式*/
                                bDJ_SetMoveSelect.MoveSelect = 1;
                                // Move mode precedes the right edge's start node.
                                DTLV.Nodes[0].Nodes.Add(bDJ_SetMoveSelect.ToNode(Dis));

                                //起点
                                bDJ_Start.X = jz.X + Panle.Width - ITO_R + DefaultValue.TV_Spare;
                                // The right edge X is jz.X + Width - ITO_R + TV_Spare, for example
                                // 0 + 100 - 3 + 0.5 = 97.5.
                                if (UDNegative_EN)
                                {
                                    // The start Y follows the left edge's formula exactly,
                                    // including the TV_Mode-dependent Extend.
                                    bDJ_Start.Y = jz.Y - PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space + DefaultValue.Extend * (1 - ((int)TV_Mode));
                                }
                                else
                                {
                                    bDJ_Start.Y = jz.Y + PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space + DefaultValue.Extend * (1 - ((int)TV_Mode));
                                }
                                bDJ_Start.Z = 0.0;
                                bDJ_Start.Delay = 100;

                                DTLV.Nodes[0].Nodes.Add(bDJ_Start.ToNode(Dis));

                                //线
                                bDJ_GroupLine.Start.X = jz.X + Panle.Width - ITO_R + DefaultValue.TV_Spare;
                                // Both ends of the line share the right edge X, so this edge is
                                // vertical.
                                bDJ_GroupLine.End.X = jz.X + Panle.Width - ITO_R + DefaultValue.TV_Spare;
                                if (UDNegative_EN)
                                {
                                    bDJ_GroupLine.Start.Y = jz.Y - PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space;
                                    // The Y range matches the left edge: from the bottom base
                                    // minus TV_Space to the top margin plus TV_Space.
                                    bDJ_GroupLine.End.Y = -jz.Y + ITO_U + DefaultValue.TV_Space;
                                }
                                else
                                {
                                    bDJ_GroupLine.Start.Y = jz.Y + PLC.Data.Panle.Length - ITO_D - DefaultValue.TV_Space;
                                    bDJ_GroupLine.End.Y = jz.Y + ITO_U + DefaultValue.TV_Space;
                                }
                                bDJ_GroupLine.Start.Z = 0.0;
                                bDJ_GroupLine.End.Z = 0.0;
                                bDJ_GroupLine.ActuateNum = 0;
                                bDJ_GroupLine.Value = 1.0;

                                // The same TV_Mode rule for the front extension.
                                if (TV_Mode == Valve_ModeType.Valve)
                                {
                                    bDJ_GroupLine.Extend_F = DefaultValue.Extend;
                                }
                                else if (TV_Mode == Valve_ModeType.Laser)
                                {
                                    bDJ_GroupLine.Extend_F = 0;
                                }

                                // The rear extension is again UV_Extend, with Shift from
                                // DefaultValue.
                                bDJ_GroupLine.Extend_R = DefaultValue.UV_Extend;
                                bDJ_GroupLine.Shift = DefaultValue.Shift;
                                DTLV.Nodes[0].Nodes.Add(bDJ_GroupLine.ToNode(Dis));

                                //抬高
                                bDJ_End.WaitPosZ = -Dis.CamPos_Z;
                                bDJ_End.Slow = 10;
                                bDJ_End.Slow_L = 1;
                                bDJ_End.Up_Delay = 0;
                                // The right edge's end node is the last node of a full four-edge
                                // TV program.
                                DTLV.Nodes[0].Nodes.Add(bDJ_End.ToNode(Dis));
                            }
                        }
                        break;
                }
            }
            catch (Exception error)
            {
                // The message box is parented to the form that hosts this control and shows the
                // full exception text, including the stack trace; the NoInlining attribute keeps
                // this method as its own frame in that trace.
                System.Windows.Forms.MessageBox.Show(this.FindForm(), error.ToString());
            }
        }
    }
}
