/*
 * Reads a height-check step from an editor tree node named "高度检测" into a struct. ToObj resets the
 * fields with Init, copies each recognised child into a field, and takes rotary axes only where
 * Dis.Mode allows them. It then rebuilds the node's caption from X, Y and Z.
 */
using PLC.Control.Main;
using System;

namespace PLC.Dispensing
{
    public partial class Dispensing
    {
        public partial struct DJ_Altimetry
        {
            public double X;
            public double Y;
            public double Z;
            public double A;
            public double B;
            public double C;
            public int Delay;
            /// <summary>
            /// SavePos is filled from the child named "数据分组".
            /// </summary>
            public int SavePos;
            public int NG_Goto;
            public int FollowArray;
            /// <summary>
            /// Tolerance is filled from the child named "线性度"; it is the only non-coordinate field
            /// stored as a double.
            /// </summary>
            public double Tolerance;


            /// <summary>
            /// Returns false and changes nothing when the name differs or the node has no children.
            /// Children with unrecognised names are ignored, and any field without a child keeps
            /// its value from Init.
            /// </summary>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == "高度检测" && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode item in Node.Nodes)
                    {
                        switch (item.Name)
                        {
                            case "X":
                                X = (double)item.Value;
                                break;
                            case "Y":
                                Y = (double)item.Value;
                                break;
                            case "Z":
                                Z = (double)item.Value;
                                break;
                            // Axis A is read from the child named "A1", not "A".
                            case "A1":
                                // A only in XYZABC mode, and B and C only in the five-axis modes;
                                // otherwise a leftover node is ignored.
                                switch (Dis.Mode)
                                {
                                    case TableMode.XYZABC:
                                        A = (double)item.Value;
                                        break;
                                }
                                break;
                            // B is read only from the child named "A2", so a child named "B" would
                            // leave B at its reset value.
                            case "A2":
                                switch (Dis.Mode)
                                {
                                    case TableMode.XYZBC:
                                    case TableMode.XYZABC:
                                        B = (double)item.Value;
                                        break;
                                }
                                break;
                            case "C":
                                switch (Dis.Mode)
                                {
                                    case TableMode.XYZBC:
                                    case TableMode.XYZABC:
                                        C = (double)item.Value;
                                        break;
                                }
                                break;
                            case "检测后延迟":
                                Delay = (int)item.Value;
                                break;
                            case "数据分组":
                                SavePos = (int)item.Value;
                                break;
                            case "检测NG跳转行":
                                NG_Goto = (int)item.Value;
                                break;
                            case "协同基材":
                                // FollowArray is filled from the child named "协同基材".
                                FollowArray = (int)item.Value;
                                break;
                            case "线性度":
                                Tolerance = (double)item.Value;
                                break;
                        }
                    }
                    // The caption shows X, Y and Z rounded to three decimals, with a prefix chosen
                    // by the system language.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                        Node.Text = $"测高位 X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}";
                    else
                        Node.Text = $"HP_P X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}";
                    return true;
                }
                return false;
            }
        }
    }



}
