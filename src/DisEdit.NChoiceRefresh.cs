/*
 * Recolours the 3D contours stored in the Tag of each step under the tree's first root node, so
 * the viewer shows which steps dispense and which step is selected. NChoiceRefresh walks the steps
 * in order, picks a branch by each node's Name, casts its Tag to the matching contour list and
 * sets FillColor: green for the step at SelectionPosition, otherwise red or white. Line, polyline
 * and arc steps take red or white from the state left by the latest actuate or dot step.
 * Straight-line group and dot steps decide it from their own Value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Vision;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        //刷新选择图形
        private void NChoiceRefresh(View3D view)
        {
            // Carries the dispensing on/off state from the latest actuate step to later line,
            // path-group and arc steps, so the order of the child nodes decides their colour.
            bool Green = false;
            try
            {
                // Only the children of the first root node are treated as steps, and an empty tree
                // leaves everything as it was.
                if (treeView1.Nodes.Count > 0)
                {
                    // The loop index i is the step's position among those children, and
                    // SelectionPosition is compared against it; a SelectionPosition outside
                    // 0..Count-1 leaves every contour red or white.
                    for (int i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
                    {
                        switch (treeView1.Nodes[0].Nodes[i].Name)
                        {
                            case "Actuate":
                                Dispensing.DJ_Actuate actuate = new Dispensing.DJ_Actuate();
                                actuate.ToObj(treeView1.Nodes[0].Nodes[i], Dis);
                                // Green keeps this value until the next Actuate or DJ_Dot node.
                                // For a numeric Value, Convert.ToBoolean gives true for any
                                // non-zero number and false for zero.
                                Green = Convert.ToBoolean(actuate.Value);
                                break;
                            case "指令_点位":
                                // The cast throws if the Tag holds another type, which jumps to
                                // the catch and leaves every later step with its old colour.
                                List<LineContour3D> lines = (List<LineContour3D>)treeView1.Nodes[0].Nodes[i].Tag;
                                if (lines != null && lines.Count > 0)
                                {
                                    foreach (LineContour3D item in lines)
                                    {
                                        // The selected step overrides the dispensing state: it is
                                        // green whether dispensing is on or off.
                                        if (i == this.SelectionPosition)
                                            item.FillColor = System.Windows.Media.Brushes.Green;
                                        else
                                        {
                                            item.FillColor = Green ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.White;
                                        }
                                    }
                                    treeView1.Nodes[0].Nodes[i].Tag = lines;
                                }
                                break;

                            case "Dispensing.cs[321]:直线":
                                List<LineContour3D> lines_k = (List<LineContour3D>)treeView1.Nodes[0].Nodes[i].Tag;
                                if (lines_k != null && lines_k.Count > 0)
                                {
                                    // This step does not read Green. A Value above zero makes it
                                    // red, and Green stays unchanged for later steps.
                                    Dispensing.DJ_GroupLine group_line = new Dispensing.DJ_GroupLine();
                                    group_line.ToObj(treeView1.Nodes[0].Nodes[i], Dis);
                                    foreach (LineContour3D item in lines_k)
                                    {
                                        if (i == this.SelectionPosition)
                                            item.FillColor = System.Windows.Media.Brushes.Green;
                                        else
                                        {
                                            item.FillColor = group_line.Value > 0 ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.White;
                                        }
                                    }
                                    treeView1.Nodes[0].Nodes[i].Tag = lines_k;
                                }
                                break;
                            // Polyline steps show their points only while selected, so moving the
                            // selection hides them again on the next refresh.
                            case PLC.Control.Main.Language.Str_RunSet:
                                List<PolylineContour3D> lines_kk = (List<PolylineContour3D>)treeView1.Nodes[0].Nodes[i].Tag;
                                if (lines_kk != null && lines_kk.Count > 0)
                                {
                                    foreach (PolylineContour3D item in lines_kk)
                                    {
                                        item.ShowPoint = i == this.SelectionPosition;
                                        if (i == this.SelectionPosition)
                                            item.FillColor = System.Windows.Media.Brushes.Green;
                                        else
                                        {
                                            item.FillColor = Green ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.White;
                                        }
                                    }
                                    treeView1.Nodes[0].Nodes[i].Tag = lines_kk;
                                }
                                break;
                            case "DJ_Dot":
                                List<PointContour3D> point = (List<PointContour3D>)treeView1.Nodes[0].Nodes[i].Tag;
                                // Green is cleared before the Tag is checked, so a dot step ends a
                                // dispensing run even when it has no contours. Example with
                                // SelectionPosition 3: Actuate with Value 1, then a 指令_点位 step, a
                                // DJ_Dot and an arc step. The 指令_点位 step turns red, Green becomes
                                // false at the dot, and the arc turns green with its points shown.
                                Green = false;
                                if (point != null && point.Count > 0)
                                {
                                    Dispensing.DJ_Dot dJ_ = new Dispensing.DJ_Dot();
                                    dJ_.ToObj(treeView1.Nodes[0].Nodes[i], Dis);

                                    foreach (PointContour3D item in point)
                                    {
                                        if (i == this.SelectionPosition)
                                            item.FillColor = System.Windows.Media.Brushes.Green;
                                        else
                                        {
                                            item.FillColor = dJ_.Value > 0 ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.White;
                                        }
                                    }
                                    treeView1.Nodes[0].Nodes[i].Tag = point;
                                }
                                break;
                            // Three step names share this branch. As case labels,
                            // TextName.DJ_Arc_Pass and XmlSet.BR_Curve must be constants.
                            case Dispensing.TextName.DJ_Arc_Pass:
                            case "圆心弧线":
                            case Dispensing.XmlSet.BR_Curve:
                                List<CurveContour3D> curves = (List<CurveContour3D>)treeView1.Nodes[0].Nodes[i].Tag;
                                if (curves != null && curves.Count > 0)
                                {
                                    foreach (CurveContour3D item in curves)
                                    {
                                        item.ShowPoint = i == this.SelectionPosition;
                                        if (i == this.SelectionPosition)
                                            item.FillColor = System.Windows.Media.Brushes.Green;
                                        else
                                        {
                                            item.FillColor = Green ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.White;
                                        }
                                    }
                                    treeView1.Nodes[0].Nodes[i].Tag = curves;
                                }
                                break;
                            // Any other node name recolours nothing and leaves Green unchanged.
                            default:
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the loop, including a failed cast or ToObj call, shows
                // its full text in a message box over the containing form and stops the refresh.
                MessageBox.Show(this.FindForm(), ex.ToString());
            }
            return;
        }
    }
}
