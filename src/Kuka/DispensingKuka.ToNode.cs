/*
 * Builds a tree of editable nodes from the settings held in a DJ_Init value, for display in a
 * MyTreeListView. ToNode reads the struct's own fields and takes item lists and X/Y limits from
 * the DispensingKuka passed in. It groups the values into three levels: a root with eight direct
 * leaves, then three groups for dispensing, back dispensing and GTC. The GTC group ends with four
 * fine-point groups, each holding an X and a Y value. The method only reads state, so it can be
 * called any number of times on the same struct.
 */
namespace PLC.Dispensing.Kuka
{
    public partial class DispensingKuka
    {
        public partial struct DJ_Init
        {
            /// <summary>
            /// The method is readonly, so it cannot change the struct; each node receives a copy of
            /// the field value at build time. Dis must not be null, because the method reads
            /// Dis.MoveOffsetMessages and the X/Y limits through it.
            /// </summary>
            public readonly TreeListNode ToNode(DispensingKuka Dis)
            {
                // The root caption is joined from three strings, with the first entry of the
                // shared CmdMessages list in the middle. The root is the only node here marked as
                // a command and as movable.
                TreeListNode treeListNode = new TreeListNode("基础设置", vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(62992) + DispensingKuka.CmdMessages.String[0] + vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(12578), MyTreeListView.OperationType.None)
                {
                    ImageIndex = 0,
                    IsCommand = true,
                    IsMove = true
                };
                // In each node, the first string is a fixed key and the second is the shown
                // caption. The caption comes from Message.String, which picks one of the five
                // captions passed in. The int and the two doubles follow the same order as the
                // fine-point X node, which passes Dis.X_Max before Dis.X_Min. So here 1000.0 comes
                // first and 0.1 second.
                treeListNode.Nodes.Add(new TreeListNode("快速移动速度", new PLC.Control.Main.Language.Message("Rapid Transversal Speed", "快速移动速度", "移動速度", "快速移動速度", "Blitzgeschwindigkeit im Raum").String, this.MoveSpeed, 2, 1000.0, 0.1, "0~100%"));
                treeListNode.Nodes.Add(new TreeListNode("点胶速度", new PLC.Control.Main.Language.Message("Dispensing Speed", "点胶速度", "塗布速度", "膠塞塞緊速度", "Dosierungsgeschwindigkeit").String, this.LineSpeed, 2, 1000.0, 0.1, "0~100%"));
                treeListNode.Nodes.Add(new TreeListNode("Z轴速度", new PLC.Control.Main.Language.Message("Z - axis Speed", "Z轴速度", "Z軸速度", "Z軸速度", "Z - Achsgeschwindigkeit").String, this.AxixZSpeed, 2, 1000.0, 0.1, "0~100%"));
                // Unlike the speeds, this node passes 1.0 and 0.11 as its bounds, so it has a much
                // narrower band than its neighbours.
                treeListNode.Nodes.Add(new TreeListNode("最小路径距离", new PLC.Control.Main.Language.Message("Min. path dist.", "最小路径距离", "路径之最小化", "最小化路程", "Max. Weg Dist.").String, this.MinCross, 2, 1.0, 0.11, ""));
                // The enum field is passed as it stands together with its runtime type. Its item
                // captions come from the Dis instance, not from this struct.
                treeListNode.Nodes.Add(new TreeListNode("移动偏移", new PLC.Control.Main.Language.Message("Movement offset", "移动偏移", "Movement offset", "移动偏移", "Bewegungsversatz").String, this.MoveSelect, this.MoveSelect.GetType(), Dis.MoveOffsetMessages.String));
                // A bool field selects a separate constructor overload, which takes no bounds or
                // unit.
                treeListNode.Nodes.Add(new TreeListNode("混合点胶", new PLC.Control.Main.Language.Message("Mixed dispensing", "混合点胶", "Mixed dispensing", "混合点胶", "Mixed dispensing").String, this.IsMixDelay));
                // This node and the next pass 0 where the speeds pass 2, with the same unit
                // string.
                treeListNode.Nodes.Add(new TreeListNode("混合延时", new PLC.Control.Main.Language.Message("Mixed delay", "混合延时", "Mixed delay", "混合延时", "Mixed delay").String, this.MixDelay, 0, 1000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(30972)));
                // Lead is the only root leaf whose bounds are 0.0 first and -1000.0 second, so its
                // value lies at or below zero.
                treeListNode.Nodes.Add(new TreeListNode("Lead", new PLC.Control.Main.Language.Message("Lead", "Lead", "Lead", "Lead", "Lead").String, this.Lead, 0, 0.0, -1000.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(30972)));
                // Group nodes take OperationType.None and no value. They only hold the child nodes
                // added below.
                TreeListNode treeListNode2 = new TreeListNode("点胶设置", new PLC.Control.Main.Language.Message("Dispensing Settings", "点胶设置", "塗布設定", "膠塞塞緊設定", "Dosierungseinstellungen").String, MyTreeListView.OperationType.None);
                // The four time values here share the bounds 100000.0 and 0.0 and pass 0 for the
                // int argument.
                treeListNode2.Nodes.Add(new TreeListNode("单趟出胶时间", new PLC.Control.Main.Language.Message("Time per rout", "单趟出胶时间", "１往路出胶時間", "１往路給膠時間", "Zeit pro Bahn").String, this.OnTime, 0, 100000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(30972)));
                treeListNode2.Nodes.Add(new TreeListNode("单趟关闭时间", new PLC.Control.Main.Language.Message("Closing time per rout", "单趟关闭时间", "１往路閉鎖時間", "１往路關閉時間", "Zeitschließung pro Bahn").String, this.OffTime, 0, 100000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(30972)));
                // The dot count passes 1.0 as its second bound rather than 0.0, and it has an
                // empty unit string.
                treeListNode2.Nodes.Add(new TreeListNode("出胶圈数", new PLC.Control.Main.Language.Message("Circle num.", "出胶圈数", "出線数", "出膠圈數", "Circle num.").String, this.DotCount, 0, 1000.0, 1.0, ""));
                treeListNode2.Nodes.Add(new TreeListNode("开胶延时", new PLC.Control.Main.Language.Message("Open delay", "开胶延时", "出線開始遅延", "出膠開始遅延", "Öffnungsverzögerung").String, this.ON_Delay, 0, 100000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(30972)));
                treeListNode2.Nodes.Add(new TreeListNode("关胶延时", new PLC.Control.Main.Language.Message("Close delay", "关胶延时", "出線閉鎖遅延", "出膠關閉遅延", "Schliessungsverzögerung").String, this.Up_Delay, 0, 100000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(30972)));
                // This speed and the two forward/backward speeds below use a different unit string
                // from the length and distance values around them.
                treeListNode2.Nodes.Add(new TreeListNode("延时速度", new PLC.Control.Main.Language.Message("Speed", "延时速度", "速度", "速度", "Geschw.").String, this.Slow, 2, 100.0, 0.01, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(63096)));
                treeListNode2.Nodes.Add(new TreeListNode("延时长度", new PLC.Control.Main.Language.Message("length", "延时长度", "出線速度変化距離", "出膠速度變化距離", "Distanz der Geschwindigkeitsänderung").String, this.Slow_L, 2, 100.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                treeListNode2.Nodes.Add(new TreeListNode("开胶点距离", new PLC.Control.Main.Language.Message("Open Distance", "开胶点距离", "出線開始点距離", "出膠開始點距離", "Öffnungsabstand").String, this.StartDistance, 2, 1000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                treeListNode2.Nodes.Add(new TreeListNode("关胶点距离", new PLC.Control.Main.Language.Message("Close Distance", "关胶点距离", "出線閉鎖点距離", "出膠關閉點距離", "Abstand der Schliessungsstelle").String, this.LiftDistance, 2, 1000.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                // The dispensing group is attached to the root only after all its children are
                // added. The root's own eight leaves were added before it.
                treeListNode.Nodes.Add(treeListNode2);
                // Three of the five captions are the English text, so some languages show English
                // for this group.
                TreeListNode treeListNode3 = new TreeListNode("退胶设置", new PLC.Control.Main.Language.Message("Back dispensing Settings", "退胶设置", "Back dispensing Settings", "Back dispensing Settings", "Back dispensing Settings").String, MyTreeListView.OperationType.None);
                // Lengths use 100.0 and 0.0 as bounds. The heights below use 10.0 and -10.0, so
                // negative heights pass.
                treeListNode3.Nodes.Add(new TreeListNode("前趟长度", new PLC.Control.Main.Language.Message("Length of forward", "前趟长度", "Length of forward", "Length of forward", "Länge der Vorwärtsbewegung").String, this.FwdLength, 2, 100.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                treeListNode3.Nodes.Add(new TreeListNode("前趟高度", new PLC.Control.Main.Language.Message("Height of forward", "前趟高度", "Height of forward", "Height of forward", "Höhe der Vorwärtsbewegung").String, this.FwdHeight, 2, 10.0, -10.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                treeListNode3.Nodes.Add(new TreeListNode("前趟速度", new PLC.Control.Main.Language.Message("Speed of Forw.", "前趟速度", "前趟栖訸", "前趟速度", "Geschwindigkeit vorwärts").String, this.FwdSpeed, 2, 500.0, 0.1, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(63096)));
                treeListNode3.Nodes.Add(new TreeListNode("后趟长度", new PLC.Control.Main.Language.Message("Length of backward", "后趟长度", "Length of backward", "Length of backward", "Länge der Rückwärtsbewegung").String, this.BackLength, 2, 100.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                treeListNode3.Nodes.Add(new TreeListNode("后趟高度", new PLC.Control.Main.Language.Message("Height of backward", "后趟高度", "Height of backward", "Height of backward", "Höhe der Rückwärtsbewegung").String, this.BackHeight, 2, 10.0, -10.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438)));
                treeListNode3.Nodes.Add(new TreeListNode("后趟速度", new PLC.Control.Main.Language.Message("Speed of backw.", "后趟速度", "后趟速度", "后趟速度", "Geschwindigkeit rückwärts").String, this.BackSpeed, 2, 500.0, 0.1, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(63096)));
                // The enum value is passed as an int together with its type. The captions come
                // from the shared BacktrackTypeStr list, not from this instance.
                treeListNode3.Nodes.Add(new TreeListNode("Backtrack Type", new PLC.Control.Main.Language.Message("Backtrack", "Backtrack", "逆走査", "退膠軌跡", "Rollen Zeichen").String, (int)this.BacktrackType, this.BacktrackType.GetType(), PLC.Dispensing.Dispensing.BacktrackTypeStr));
                // The back dispensing group is attached after its seven children, including the
                // backtrack type node.
                treeListNode.Nodes.Add(treeListNode3);
                // The GTC group node is built with the bool overload, so it carries GTC_Enable
                // itself rather than acting as a plain container.
                TreeListNode treeListNode4 = new TreeListNode("GTC", vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(65530), this.GTC_Enable);
                // Each GTC child is marked as able to be enabled. Its Enabled flag is copied from
                // GTC_Enable when the tree is built, so later changes to the field do not reach an
                // existing tree.
                treeListNode4.Nodes.Add(new TreeListNode("CT间距", new PLC.Control.Main.Language.Message("Dot dis.", "CT间距", "CT内径", "CT间距", "Dot Abst.").String, this.DotDistance, 3, 100.0, 1.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                treeListNode4.Nodes.Add(new TreeListNode("搜寻范围", new PLC.Control.Main.Language.Message("Search Window", "搜寻范围", "探索範囲", "搜索範圍", "Suche Bereich").String, this.Range, 3, 5.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                treeListNode4.Nodes.Add(new TreeListNode("最大偏差", new PLC.Control.Main.Language.Message("Max Diff", "最大偏差", "最大偏差", "最大偏差", "Max Diff").String, this.MaxDiff, 3, 1.0, 0.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                treeListNode4.Nodes.Add(new TreeListNode("偏置位置Z", new PLC.Control.Main.Language.Message("Offset Z", "偏置位置Z", "オフセット位置Z", "偏置位置Z", "Versetztpos. Z").String, this.OffsetZ, 3, 10.0, -10.0, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                treeListNode4.Nodes.Add(new TreeListNode("XY精度", new PLC.Control.Main.Language.Message("XY Resolution", "XY精度", "XY分解能", "XY精度", "XY-Auflösung").String, this.xyResolution, 3, 5.0, 0.01, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                treeListNode4.Nodes.Add(new TreeListNode("线宽", new PLC.Control.Main.Language.Message("Width", "线宽", "線幅", "線寬", "Düse Breite").String, this.Width, 3, 10.0, 0.01, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                treeListNode4.Nodes.Add(new TreeListNode("平整度", new PLC.Control.Main.Language.Message("Flatness", "平整度", "平坦度", "平整度", "Ebenheit").String, this.Flatness, 3, 1.0, 0.01, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                {
                    CanEnanle = true,
                    Enabled = this.GTC_Enable
                });
                // The loop reads Point[0] to Point[3], so Point must hold at least four entries,
                // or indexing fails.
                for (int i = 0; i < 4; i++)
                {
                    // The key and caption come from the loop index and are not localised. For
                    // example, i = 2 gives "精位置2" and "Fine Point 2".
                    TreeListNode treeListNode5 = new TreeListNode($"精位置{i}", $"Fine Point {i}", MyTreeListView.OperationType.None)
                    {
                        CanEnanle = true,
                        Enabled = this.GTC_Enable
                    };
                    // The X bounds come from the Dis instance, not from constants. The fine points
                    // therefore follow that machine's current X_Max and X_Min at the moment of the
                    // call.
                    treeListNode5.Nodes.Add(new TreeListNode("X", "X", this.Point[i].X, 3, Dis.X_Max, Dis.X_Min, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                    {
                        CanEnanle = true,
                        Enabled = this.GTC_Enable
                    });
                    treeListNode5.Nodes.Add(new TreeListNode("Y", "Y", this.Point[i].Y, 3, Dis.Y_Max, Dis.Y_Min, vIe5lQ958OT8Qe9cEHJ.AC3W9b9M5qnGiF2oyg4.RUgEQpCjgj(3438))
                    {
                        CanEnanle = true,
                        Enabled = this.GTC_Enable
                    });
                    // Each fine-point group is added to the GTC group, after the seven GTC value
                    // nodes.
                    treeListNode4.Nodes.Add(treeListNode5);
                }
                // The GTC group is attached last, so it follows the back dispensing group.
                treeListNode.Nodes.Add(treeListNode4);
                // The caller receives the whole tree through its root. The root holds eight leaves
                // and three groups, and the GTC group nests four more groups.
                return treeListNode;
            }
        }
    }
}
