/*
 * DJ_Curve stores a multi-axis point list with a speed, a smoothing flag, an end delay and an
 * interpolation type, and moves this data between an editable tree and motion commands. ToNode
 * builds the tree with the point group as the first child, holding one child per point whose axis
 * children sit in a fixed order, followed by speed, smoothing, delay and type nodes. ToObj walks
 * that tree by node name to rebuild the fields, and NodePositionUpdate indexes the same layout by
 * position, so it only works on a tree shaped by ToNode. Run moves each point by the array,
 * subroutine and Z offsets, maps it through OperationPos into the shared Dis.CurrentPos, and
 * collects the results. It also records them in Dis.LastEndObj after Dis.StartDot, then issues a
 * curve or spatial arc command followed by an optional delay. Speed is a percentage of
 * Dis.DJINIT.MaxSpeed: Speed 50 with MaxSpeed 200 gives Vel 100, and Speed 0 or below uses
 * DJINIT.LineSpeed as the percentage instead.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        //自定义曲线点胶
        public partial struct DJ_Curve
        {
            //解析树节点数据，更新曲线点胶参数
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                //Position为空
                if (Position == null)
                {
                    //新建目标坐标位置
                    Position = new List<Data.Main.BaseStructure.XYZABCPosition>();
                }

                //如果是曲线点胶且有子节点
                if (Node.Name == XmlSet.BR_Curve && Node.Nodes.Count > 0)
                {
                    //目标位置清空
                    Position.Clear();

                    //初始化目标位置，速度，等待时间，插补类型
                    Init();

                    //按曲线点胶子节点搜索
                    foreach (TreeListNode NTemp in Node.Nodes)
                    {
                        //搜索点位
                        if (NTemp.Name == XmlSet.BR_DJPosition)
                        {
                            //按位置子节点搜索
                            foreach (TreeListNode NTemp1 in NTemp.Nodes)
                            {
                                //目标位置
                                Data.Main.BaseStructure.XYZABCPosition TempPos = new Data.Main.BaseStructure.XYZABCPosition();

                                //按位置坐标子节点搜索
                                foreach (TreeListNode NTemp2 in NTemp1.Nodes)
                                {
                                    //搜索XYZ数组
                                    if (NTemp2.Name == XmlSet.BR_DJPosition_X) TempPos.X = (double)NTemp2.Value;
                                    else if (NTemp2.Name == XmlSet.BR_DJPosition_Y) TempPos.Y = (double)NTemp2.Value;
                                    else if (NTemp2.Name == XmlSet.BR_DJPosition_Z) TempPos.Z = (double)NTemp2.Value;

                                    //双驱龙门轴时搜索双轴差，只有当验证坐标轴是双驱龙门时才读到数值
                                    else if (NTemp2.Name == XmlSet.BR_DJPosition_A && Dis.Mode == TableMode.XYZABC) TempPos.A = (double)NTemp2.Value;

                                    //含有Y+偏摆时搜索Y偏摆，只有当验证坐标轴的目标坐标轴包含Ym1时才会有数值
                                    else if (NTemp2.Name == XmlSet.BR_DJPosition_B && Dis.Mode >= TableMode.XYZBC) TempPos.B = (double)NTemp2.Value;
                                    else if (NTemp2.Name == XmlSet.BR_DJPosition_C && Dis.Mode >= TableMode.XYZBC) TempPos.C = (double)NTemp2.Value;
                                }

                                //将搜索的位置数据存储进位置数组
                                Position.Add(TempPos);
                            }
                        }
                        //搜索速度
                        else if (NTemp.Name == XmlSet.BR_DJSpeed) Speed = (double)NTemp.Value;
                        //搜索平滑
                        else if (NTemp.Name == XmlSet.BR_SmoothEnd) Smooth = (bool)NTemp.Value;
                        //搜索等待
                        else if (NTemp.Name == XmlSet.BR_EndDelay) EndDelay = (int)NTemp.Value;
                        //搜索插补类型
                        else if (NTemp.Name == XmlSet.BR_DJType) Type = (int)NTemp.Value;
                    }

                    //更新点胶曲线节点显示内容
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                    {
                        // The last point's X, Y and Z, each rounded to three decimals, fill the
                        // parent node's text, so the node shows where the curve ends. This step
                        // needs Position to hold at least one point after parsing, which means the
                        // point group node must have had at least one child.
                        Node.Text = string.Format("ooW`Ḹr鄖朸楀呆呂椆", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3));
                    }
                    else
                    {
                        // This branch differs from the English one only in its format string and
                        // passes the same three rounded end-point coordinates.
                        Node.Text = string.Format("ooW`Ḹr鄖揈楲呆呂椆", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3));
                    }

                    //逐位置刷新坐标显示
                    for (int j = 0; j < Position.Count; j++)
                    {
                        // The display refresh writes to Node.Nodes[0] by index j, so it assumes
                        // the point group is the first child and that its children follow the
                        // order of Position. That is how ToNode builds the tree, even though
                        // parsing found the group by name.
                        Node.Nodes[0].Nodes[j].Text = string.Format("揊෴牄啀੶Ḹr鄖揈楲呆呂", j, Math.Round(Position[j].X, 3), Math.Round(Position[j].Y, 3), Math.Round(Position[j].Z, 3));
                    }

                    // True means the node was a curve with children and the struct now mirrors it.
                    // Any of speed, smoothing, delay or type absent from the node keeps the Init
                    // default of 0, false, 0 and 0.
                    return true;
                }
                else
                {
                    // On false the stored data is not changed. The only exception is that a null
                    // Position has already been replaced by an empty list.
                    return false;
                }
            }

            //提供树节点所需数据，设定节点树显示
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                //Position为空
                if (Position == null)
                {
                    //新建目标坐标位置
                    Position = new List<Data.Main.BaseStructure.XYZABCPosition>();
                }

                //Position数量为0   
                if (Position.Count == 0)
                {
                    //空间曲线坐标添加初始位置坐标
                    Position.Add(new Data.Main.BaseStructure.XYZABCPosition());
                }

                //曲线点胶节点
                TreeListNode Nodex;

                //目标位置节点
                TreeListNode Node1;

                // Loop index for the point children, shared by the loops of both language
                // branches.
                int i;
                // Holds one point's node while its axis children are added, and is replaced on
                // each loop pass.
                TreeListNode Node3;

                // Both branches build the same structure with the same node names, which ToObj
                // matches on. They differ only in the parent's format string and in the _CN
                // captions for the point group, speed, smoothing and delay nodes, so a tree from
                // either branch parses the same way.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                {
                    //创建曲线点胶父节点
                    Nodex = new TreeListNode(XmlSet.BR_Curve, string.Format("ooW`Ḹr鄖朸楀呆呂椆", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3)), OperationType.Command);

                    //创建目标位置父节点
                    Node1 = new TreeListNode(XmlSet.BR_DJPosition, XmlSet.BR_DJPosition, OperationType.Position);

                    //目标位置父节点添加子节点(逐位置添加目标坐标XYZABC)
                    for (i = 0; i < Position.Count; i++)
                    {
                        //创建目标位置坐标节点
                        Node3 = new TreeListNode(string.Format("贒㘓ⶄि扎揊", i), string.Format("揊෴牄啀੶Ḹr鄖揈楲呆呂", i, Math.Round(Position[i].X, 3), Math.Round(Position[i].Y, 3), Math.Round(Position[i].Z, 3)), OperationType.Position);

                        //创建X子节点，设定X的最大与最小值
                        Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_X, XmlSet.BR_DJPosition_X, Position[i].X, 3, Dis.X_Max, Dis.X_Min, XmlSet.Unit_Pulse));
                        //创建Y子节点，设定Y的最大与最小值
                        Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_Y, XmlSet.BR_DJPosition_Y, Position[i].Y, 3, Dis.Y_Max, Dis.Y_Min, XmlSet.Unit_Pulse));
                        //创建Z子节点，设定Z的最大与最小值
                        Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_Z, XmlSet.BR_DJPosition_Z, Position[i].Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, XmlSet.Unit_Pulse));

                        //依据不同的验证坐标轴，创建不同的目标坐标
                        if (Dis.Mode == TableMode.XYZBC)
                        {
                            //Y+偏摆，创建B,C
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_B, XmlSet.BR_DJPosition_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, XmlSet.Unit_Angle));
                            // C gets a fixed range of 0 to 360, while B uses Dis.B_Min and
                            // Dis.B_Max. In XYZBC mode the children sit at indexes 0 to 4 as X, Y,
                            // Z, B, C, and NodePositionUpdate reads B at index 3 and C at index 4.
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_C, XmlSet.BR_DJPosition_C, Position[i].C, 3, 360, 0, XmlSet.Unit_Angle));
                        }
                        else if (Dis.Mode == TableMode.XYZABC)
                        {
                            //双驱龙门Y+偏摆，创建A,B,C
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_A, XmlSet.BR_DJPosition_A, Position[i].A, 3, Dis.A_Max, Dis.A_Min, XmlSet.Unit_Angle));
                            // In XYZABC mode A sits at index 3, B at 4 and C at 5.
                            // NodePositionUpdate clamps A and B at exactly these indexes, so
                            // inserting or reordering a child shifts every check after it.
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_B, XmlSet.BR_DJPosition_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, XmlSet.Unit_Angle));
                            // C again uses the fixed 0 to 360 range rather than a value taken from
                            // Dis. NodePositionUpdate writes C back to the node without comparing
                            // it to these limits.
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_C, XmlSet.BR_DJPosition_C, Position[i].C, 3, 360, 0, XmlSet.Unit_Angle));
                        }

                        //Node1子节点为Node3
                        Node1.Nodes.Add(Node3);
                    }

                    //节点Nodex添加子目标节点Node1
                    Nodex.Nodes.Add(Node1);

                    //节点Nodex添加子速率节点
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_DJSpeed, XmlSet.BR_DJSpeed, Speed, 2, 100, 0, XmlSet.Unit_GearRatio));
                    //节点Nodex添加子过渡方式节点
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_SmoothEnd, XmlSet.BR_SmoothEnd, Smooth));
                    //节点Nodex添加子延时节点
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_EndDelay, XmlSet.BR_EndDelay, EndDelay, 0, 100000, 0, XmlSet.Unit_Ms));
                    //节点Nodex添加子插补类型节点（0为空间曲线插补，1为空间圆插补）
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_DJType, XmlSet.BR_DJType, Type, 0, 1));

                    //返回曲线父节点树显示状况
                    return Nodex;

                }
                else
                {
                    //创建曲线点胶父节点
                    Nodex = new TreeListNode(XmlSet.BR_Curve, string.Format("ooW`Ḹr鄖揈楲呆呂椆", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3)), OperationType.Command);

                    //创建目标位置父节点
                    Node1 = new TreeListNode(XmlSet.BR_DJPosition, XmlSet.BR_DJPosition_CN, OperationType.Position);

                    //目标位置父节点添加子节点(逐位置添加目标坐标XYZABC)
                    for (i = 0; i < Position.Count; i++)
                    {
                        //创建目标位置坐标节点
                        Node3 = new TreeListNode(string.Format("贒㘓ⶄि扎揊", i), string.Format("揊෴牄啀੶Ḹr鄖揈楲呆呂", i, Math.Round(Position[i].X, 3), Math.Round(Position[i].Y, 3), Math.Round(Position[i].Z, 3)), OperationType.Position);

                        //创建X子节点，设定X的最大与最小值
                        Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_X, XmlSet.BR_DJPosition_X, Position[i].X, 3, Dis.X_Max, Dis.X_Min, XmlSet.Unit_Pulse));
                        //创建Y子节点，设定Y的最大与最小值
                        Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_Y, XmlSet.BR_DJPosition_Y, Position[i].Y, 3, Dis.Y_Max, Dis.Y_Min, XmlSet.Unit_Pulse));
                        //创建Z子节点，设定Z的最大与最小值
                        Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_Z, XmlSet.BR_DJPosition_Z, Position[i].Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, XmlSet.Unit_Pulse));

                        //依据不同的验证坐标轴，创建不同的目标坐标
                        if (Dis.Mode == TableMode.XYZBC)
                        {
                            //Y+偏摆，创建B,C
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_B, XmlSet.BR_DJPosition_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, XmlSet.Unit_Angle));
                            // In XYZBC mode the children are X, Y, Z, B, C. Any change to this
                            // order must also be made in the English branch and in the index use
                            // of NodePositionUpdate.
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_C, XmlSet.BR_DJPosition_C, Position[i].C, 3, 360, 0, XmlSet.Unit_Angle));
                        }
                        else if (Dis.Mode == TableMode.XYZABC)
                        {
                            //双驱龙门Y+偏摆，创建A,B,C
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_A, XmlSet.BR_DJPosition_A, Position[i].A, 3, Dis.A_Max, Dis.A_Min, XmlSet.Unit_Angle));
                            // B follows A here, so it lands at index 4 rather than the index 3 it
                            // takes in XYZBC mode.
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_B, XmlSet.BR_DJPosition_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, XmlSet.Unit_Angle));
                            // C closes the six children at index 5 with the same fixed 0 to 360
                            // range as in the English branch.
                            Node3.Nodes.Add(new TreeListNode(XmlSet.BR_DJPosition_C, XmlSet.BR_DJPosition_C, Position[i].C, 3, 360, 0, XmlSet.Unit_Angle));
                        }

                        //Node1子节点为Node3
                        Node1.Nodes.Add(Node3);
                    }

                    //节点Nodex添加子目标节点Node1
                    Nodex.Nodes.Add(Node1);

                    //节点Nodex添加子速率节点
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_DJSpeed, XmlSet.BR_DJSpeed_CN, Speed, 2, 100, 0, XmlSet.Unit_GearRatio));
                    //节点Nodex添加子过渡方式节点
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_SmoothEnd, XmlSet.BR_SmoothEnd_CN, Smooth));
                    //节点Nodex添加子延时节点
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_EndDelay, XmlSet.BR_EndDelay_CN, EndDelay, 0, 100000, 0, XmlSet.Unit_Ms));
                    //节点Nodex添加子插补类型节点（0为空间曲线插补，1为空间圆插补）
                    Nodex.Nodes.Add(new TreeListNode(XmlSet.BR_DJType, XmlSet.BR_DJType, Type, 0, 1));

                    //返回曲线父节点树显示状况
                    return Nodex;
                }
            }

            //提供树节点所需数据，设定实时节点树显示（值改变时）
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                //逐位置检验目标位置是否超限
                for (int i = 0; i < Position.Count; i++)
                {
                    //目标位置超限扭转
                    Data.Main.BaseStructure.XYZABCPosition TempPos = Position[i];

                    //检验X超限
                    if (TempPos.X > Node.Nodes[0].Nodes[i].Nodes[0].Maximum)
                    {
                        //将X扭转到最大值
                        TempPos.X = Node.Nodes[0].Nodes[i].Nodes[0].Maximum;
                    }
                    else if (TempPos.X < Node.Nodes[0].Nodes[i].Nodes[0].Minimum)
                    {
                        //将X扭转到最小值
                        TempPos.X = Node.Nodes[0].Nodes[i].Nodes[0].Minimum;
                    }

                    //将X改变量更新树显示
                    Node.Nodes[0].Nodes[i].Nodes[0].Value = TempPos.X;

                    //检验Y超限
                    if (TempPos.Y > Node.Nodes[0].Nodes[i].Nodes[1].Maximum)
                    {
                        //将Y扭转到最大值
                        TempPos.Y = Node.Nodes[0].Nodes[i].Nodes[1].Maximum;
                    }
                    else if (TempPos.Y < Node.Nodes[0].Nodes[i].Nodes[1].Minimum)
                    {
                        //将Y扭转到最小值
                        TempPos.Y = Node.Nodes[0].Nodes[i].Nodes[1].Minimum;
                    }

                    //将Y改变量更新树显示
                    Node.Nodes[0].Nodes[i].Nodes[1].Value = TempPos.Y;


                    //检验Z超限
                    if (TempPos.Z > Node.Nodes[0].Nodes[i].Nodes[2].Maximum)
                    {
                        //将Z扭转到最大值
                        TempPos.Z = Node.Nodes[0].Nodes[i].Nodes[2].Maximum;
                    }
                    else if (TempPos.Z < Node.Nodes[0].Nodes[i].Nodes[2].Minimum)
                    {
                        //将Z扭转到最小值
                        TempPos.Z = Node.Nodes[0].Nodes[i].Nodes[2].Minimum;
                    }

                    //将Z改变量更新树显示
                    Node.Nodes[0].Nodes[i].Nodes[2].Value = TempPos.Z;

                    //逐验证坐标轴更新树目标位置
                    if (Dis.Mode == TableMode.XYZBC)
                    {
                        //检验B超限
                        if (TempPos.B > Node.Nodes[0].Nodes[i].Nodes[3].Maximum)
                        {
                            //将B扭转到最大值
                            TempPos.B = Node.Nodes[0].Nodes[i].Nodes[3].Maximum;
                        }
                        else if (TempPos.B < Node.Nodes[0].Nodes[i].Nodes[3].Minimum)
                        {
                            //将B扭转到最小值
                            TempPos.B = Node.Nodes[0].Nodes[i].Nodes[3].Minimum;
                        }

                        //将B改变量更新树显示
                        Node.Nodes[0].Nodes[i].Nodes[3].Value = TempPos.B;

                        //将C改变量更新树显示
                        Node.Nodes[0].Nodes[i].Nodes[4].Value = TempPos.C;
                    }
                    else if (Dis.Mode == TableMode.XYZABC)
                    {
                        //检验A超限
                        if (TempPos.A > Node.Nodes[0].Nodes[i].Nodes[3].Maximum)
                        {
                            //将A扭转到最大值
                            TempPos.A = Node.Nodes[0].Nodes[i].Nodes[3].Maximum;
                        }
                        else if (TempPos.A < Node.Nodes[0].Nodes[i].Nodes[3].Minimum)
                        {
                            //将A扭转到最小值
                            TempPos.A = Node.Nodes[0].Nodes[i].Nodes[3].Minimum;
                        }

                        //将A改变量更新树显示
                        Node.Nodes[0].Nodes[i].Nodes[3].Value = TempPos.A;

                        //检验B超限
                        if (TempPos.B > Node.Nodes[0].Nodes[i].Nodes[4].Maximum)
                        {
                            //将B扭转到最大值
                            TempPos.B = Node.Nodes[0].Nodes[i].Nodes[4].Maximum;
                        }
                        else if (TempPos.B < Node.Nodes[0].Nodes[i].Nodes[4].Minimum)
                        {
                            //将B扭转到最小值
                            TempPos.B = Node.Nodes[0].Nodes[i].Nodes[4].Minimum;
                        }

                        //将B改变量更新树显示
                        Node.Nodes[0].Nodes[i].Nodes[4].Value = TempPos.B;

                        //将C改变量更新树显示
                        Node.Nodes[0].Nodes[i].Nodes[5].Value = TempPos.C;
                    }

                    //更新目标位置(已扭转)
                    Position[i] = TempPos;

                    //更新列表中的信息（刷新显示）
                    if (Node.TreeView != null) ((ObjectListView)Node.TreeView).RefreshObject(Node.Nodes[0].Nodes[i]);

                }
            }

            //定参曲位置坐标初始化，速度设定为0，Smooth为否，延时设定为0，插补类型为空间曲线插补(0表示空间曲线插补)
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                //空间曲线坐标数组为空
                if (Position == null)
                {
                    //初始化空间曲线坐标数组
                    Position = new List<Data.Main.BaseStructure.XYZABCPosition>();
                }

                //清空目标坐标
                Position.Clear();

                //速度为0
                Speed = 0;

                //平滑为否
                Smooth = false;

                //延时设定为0
                EndDelay = 0;

                //插补类型为空间曲线插补（0为空间曲线插补，1为空间圆插补）
                Type = 0;
            }

            //执行函数
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal unsafe void Run(int i, Dispensing Dis)
            {
                //XY轴位置临时变量
                List<DJ_Position> TempXY = new List<DJ_Position>();

                //临时变量
                Data.Main.BaseStructure.XYZPosition TempPos = new Data.Main.BaseStructure.XYZPosition();
                // Receives the OperationPos result through ref. Both temporaries are reused for
                // every point, and each pass overwrites X, Y and Z before they are read.
                // Dis.LastEndObj ends up with Position.Count + 1 points, because Dis.StartDot is
                // added before the loop.
                Data.Main.BaseStructure.XYZPosition TempDJPos = new Data.Main.BaseStructure.XYZPosition();


                //校验位置组是否为空
                if (Position == null) Position = new List<Data.Main.BaseStructure.XYZABCPosition>();

                //空间曲线坐标数组数量大于0
                if (Position.Count > 0)
                {
                    //创建结束工位缓存步骤
                    Dis.LastEndObj = new PathObject(EndObj_Type.Curve);
                    //添加起始穴位坐标
                    Dis.LastEndObj.Points.Add(Dis.StartDot);

                    //更新曲线位置到运行结构体
                    for (int k = 0; k < Position.Count; k++)
                    {
                        //设定补偿后的机械坐标位置
                        TempPos.X = Position[k].X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                        // Y gets the same offsets as X: the array cell offset plus the
                        // subroutine offset.
                        TempPos.Y = Position[k].Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                        // Z takes the same array and subroutine offsets as X and Y, plus
                        // Dis.CamPos_Z, Dis.ZOffset and a lift offset chosen by
                        // Dis.MoveOffset.Num. That same number is later stored as MoveSelect. For
                        // example, Z 5 with offsets 0 and 1, CamPos_Z 2, ZOffset 0.5 and a lift of
                        // 0 gives 8.5 before the transform.
                        TempPos.Z = Position[k].Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);

                        //转换点胶坐标系
                        Data.Main.Calculate.OperationPos(TempPos, *Dis.CCD_Pos, ref TempDJPos, new Data.Main.BaseStructure.XYPosition());

                        //设定曲线插补类型
                        Dis.CurrentPos.Type = DJ_Type.Curve;

                        // CurrentPos is a shared field written again for every point; it is added to
                        // both lists below by value or by reference depending on how DJ_Position
                        // is declared, so the order of writing and adding must stay as it is.
                        Dis.CurrentPos.Position.X = TempDJPos.X;
                        // Y, like X, comes from the transformed TempDJPos and not from the offset
                        // TempPos.
                        Dis.CurrentPos.Position.Y = TempDJPos.Y;
                        // Z is taken after the transform as well, so the camera and lift offsets
                        // added earlier are part of what OperationPos maps.
                        Dis.CurrentPos.Position.Z = TempDJPos.Z;

                        //设定双轴差
                        Dis.CurrentPos.A = Position[k].A;
                        // A, B and C are copied straight from the stored point, without the
                        // offsets or the OperationPos mapping applied to X, Y and Z.
                        Dis.CurrentPos.B = Position[k].B;
                        // C passes on as stored, even in modes where ToObj never reads it and it
                        // keeps its default value.
                        Dis.CurrentPos.C = Position[k].C;

                        //曲线速度
                        if (Speed > 0)
                        {
                            //设定值速度
                            Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100;
                        }
                        else
                        {
                            //继承外部速度
                            Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100;
                        }

                        //设定运动方式
                        Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;

                        //将点胶驱动源数据存储进结束工位缓存步骤
                        Dis.LastEndObj.Points.Add(Dis.CurrentPos);

                        //将当前XY轴添加进临时XY轴数组
                        TempXY.Add(Dis.CurrentPos);
                    }

                    //按插补类型执行
                    if (Type == 0)
                    {
                        //走空间曲线点胶
                        Dis.Conti_Curve(TempXY, Smooth, (UInt32)i);
                    }
                    else
                    {
                        //走空间圆点胶
                        Dis.Conti_SpaceArc(TempXY, Smooth, (UInt32)i);
                    }


                    //清空点胶位置坐标数据
                    TempXY.Clear();

                    //延时不为0
                    if (EndDelay > 0)
                    {
                        //点胶结束后延时
                        Dis.BufDelay(EndDelay, (UInt32)i);
                    }

                }
            }
        }

    }
}
