/*
 * Declares the nested enums, delegates and a defaults struct used by Dispensing, plus three
 * parameter structs that move settings between a TreeListNode editing tree and the controller's
 * DJINIT values. ToNode builds a node whose display text follows Language.SysLanguage, while child
 * Name keys stay the same in both languages. DJ_LineSpeed and DJ_Label read values back in ToObj
 * only when the node Name matches, resetting to Init defaults first. Run copies the held values
 * into Dis.DJINIT, so it should follow any ToObj update for the new values to take effect.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using PLC.Control.Control;
using PLC.Data.Main;
using Timer = System.Windows.Forms.Timer;
using System.Runtime.CompilerServices;
using PLC.YKM;
using PLC.DispensingEx;
using PLC.Control.Main;
namespace PLC.Dispensing
{
	public partial class Dispensing:PLC.DispensingEx.DispensingEx
    {
        #region Base方法相关

        public enum ArcType
        {
            Arc,
            Evolvent,
            EvolventClose,
        }

        public enum ArrayMode
        {
            XY_Sort,
            YX_Sort,
        }

        public enum DataInit_Type
        {
            Init,
            No_Init,
        }

        public delegate void DisStartEventHandler(Dispensing Dis);

        public enum EndObj_Type
        {
            None,
            Dot,
            Line,
            Arc,
            ArcCen,
            Curve
        }

        /// <summary>
        /// Backed by ushort with fixed values 0 and 1, so numeric casts in either direction stay
        /// stable even if members are reordered.
        /// </summary>
        public enum ExtAxisMode : ushort
        {
            /// <summary>
            /// 相对坐标系
            /// </summary>
            INC = 0,
            /// <summary>
            /// 绝对坐标系
            /// </summary>
            ABS = 1,
        }

        public delegate AltimetryStatic GetAltimetryEventHandler(Dispensing Dis);

        public delegate void MarkChangeEventHandler(Dispensing Dis, int CurMark);

        public delegate void MoveOffsetChangeEventHandler(Dispensing Dis);

        public enum OutMode
        {
            Time,
            Distance,
        }

        public delegate void RunCompleteEventHandler(Dispensing Dis, DJ_ALM ALM_Code);

        public delegate void RunStartEventHandler(Dispensing Dis);

        public delegate void RunStopEventHandler(Dispensing Dis);

        public enum State
        {
            无效,
            执行,
            执行中,
            成功,
            失败,
            手动确认
        };

        /// <summary>
        /// A plain value struct, so assignment copies every field; a default instance has all
        /// numbers at zero, and DataInti equals DataInit_Type.Init because Init is that enum's
        /// first member (value 0).
        /// </summary>
        public struct My_Default
        {
            public double Altimetry_limit;
            public double DotMaxWidth;
            public double DotMaxWidthFailover;
            public double LeftRight_Spare;
            public double TV_Spare;
            public double TV_Space;
            public double UV_Extend;
            public double Up_Spare;
            public double Down_Spare;
            public double IC_LeftRight_Spare;
            public double IC_UpDown_Spare;
            public double Extend;
            public double Shift;
            public int Ag_Time;
            public double DispensingVel;
            public double PulseWidth;
            public double R_X_Offset;
            public double R_Y_Offset;
            public double R_R_Offset;
            public PLC.Data.Main.BaseStructure.XYPosition Cen;
            public DataInit_Type DataInti;
        }
        #endregion

        public partial struct DJ_LineParameter
        {
            /// <summary>
            /// Builds a "LineParameter" group node with four children keyed BacktrackLength,
            /// BacktrackGap, BacktrackSpeed and BacktrackType. The keys are identical in both
            /// language branches, so lookups by Name work whatever the UI language. BacktrackType
            /// is passed as its int value, together with the option strings and the enum's names.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {//树形式参数
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("LineParameter", "回退设置列表", OperationType.None)
                    {
                        Nodes =
                        {
                            new TreeListNode("BacktrackLength","回退长度", BacktrackLength,3,100,0, "mm"),
                            new TreeListNode("BacktrackGap","回退间隔", BacktrackGap, 3, 10, 0, "mm"),
                            new TreeListNode("BacktrackSpeed","回退速度", BacktrackSpeed, 2, 500, 0.1, "mm/s"),
                            new TreeListNode("BacktrackType", "回退方式", (int)BacktrackType, Dispensing.BacktrackTypeStr, Dispensing.GetEnumNames<PlaneAlogrithm.Trajectory.BacktrackType>())
                        }
                    };
                }
                else
                {
                    return new TreeListNode("LineParameter", "Backtrack Settings List", OperationType.None)
                    {
                        Nodes =
                        {
                            new TreeListNode("BacktrackLength","Backtrack Length", BacktrackLength,3,100,0, "mm"),
                            new TreeListNode("BacktrackGap","Backtrack Gap", BacktrackGap, 3, 10, 0, "mm"),
                            new TreeListNode("BacktrackSpeed","Backtrack Speed", BacktrackSpeed, 2, 500, 0.1, "mm/s"),
                            new TreeListNode("BacktrackType", "Backtrack Method", (int)BacktrackType, Dispensing.BacktrackTypeStr, Dispensing.GetEnumNames<PlaneAlogrithm.Trajectory.BacktrackType>())
                        }
                    };
                }
            }
            /// <summary>
            /// Defaults: no backtrack length or gap, speed 5 and type None, so a freshly
            /// initialised line does no backtracking.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                this.BacktrackLength = 0;
                this.BacktrackGap = 0;
                this.BacktrackSpeed = 5;
                this.BacktrackType = PlaneAlogrithm.Trajectory.BacktrackType.None;
            }

            /// <summary>
            /// Writes all four backtrack fields into the DJINIT of the given Dispensing instance;
            /// Dis is a class reference, so the values land on that shared controller object rather
            /// than on a copy.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(int i, Dispensing Dis)
            {
                Dis.DJINIT.BacktrackLength = this.BacktrackLength;
                Dis.DJINIT.BacktrackGap = this.BacktrackGap;
                Dis.DJINIT.BacktrackSpeed = this.BacktrackSpeed;
                Dis.DJINIT.BacktrackType = this.BacktrackType;
            }
        }

        #region 线体控制
        public struct DJ_LineSpeed
        {
            public double LineSpeed;

            /// <summary>
            /// Returns false and leaves the struct untouched when the node is not a "LineSpeed"
            /// node. Otherwise Init resets LineSpeed to 10 first, so a node with no "Speed" child
            /// yields 10, and if several "Speed" children exist the last one wins. The (double)
            /// cast unboxes i.Value, so that value must be a boxed double or an
            /// InvalidCastException is thrown. Finally the node's display text is refreshed, e.g.
            /// 12.5 gives "Flow(12.5)mm/s".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                #region 取子项参数
                if (Node.Name == "LineSpeed")
                {
                    Init();

                    foreach (var i in Node.Nodes)
                    {
                        if (i.Name == "Speed")
                        {
                            LineSpeed = (double)i.Value;

                        }

                    }
                    // Rewriting Node.Text keeps the tree label in step with the value just read,
                    // since the label embeds the speed.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = string.Format("流速({0})mm/s", LineSpeed);
                    }
                    else
                    {
                        Node.Text = string.Format("Flow({0})mm/s", LineSpeed);
                    }


                    return true;
                }
                #endregion;

                return false;

            }

            /// <summary>
            /// The header text embeds the current speed, and the single editable child is keyed
            /// "Speed", the key ToObj looks for, so a node built here round-trips through ToObj.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {     //树形式参数

                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("LineSpeed", string.Format("流速({0})mm/s", LineSpeed), OperationType.None)
                    {
                        Nodes =
                        {
                            new TreeListNode("Speed", "Speed", LineSpeed, 2, 100, 0.01, "mm/s"),

                        }
                    };
                }
                else
                {
                    return new TreeListNode("LineSpeed", string.Format("Flow({0})mm/s", LineSpeed), OperationType.None)
                    {
                        Nodes =
                        {
                            new TreeListNode("Speed", "Speed", LineSpeed, 2, 100, 0.01, "mm/s"),

                        }
                    };
                }


            }

            /// <summary>
            /// 10 mm/s is the fallback ToObj relies on when the node carries no "Speed" child.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {

                LineSpeed = 10;


            }

            /// <summary>
            /// Only LineSpeed is copied into Dis.DJINIT; nothing else on the controller changes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(int i, Dispensing Dis)
            {
                Dis.DJINIT.LineSpeed = LineSpeed;



            }



        }


        #endregion

        public struct DJ_Label
        {
            public string Text;

            /// <summary>
            /// Works like DJ_LineSpeed.ToObj: a Name other than "DJ_Label" returns false with no
            /// change; otherwise Text is reset to "DJ_Label" and then taken from the "Text" child.
            /// The (string) cast accepts null, so a null child value leaves Text null. String
            /// concatenation then treats it as empty, giving a label of just "Label:". A non-string
            /// value throws InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                #region 取子项参数
                if (Node.Name == "DJ_Label")
                {
                    Init();

                    foreach (var i in Node.Nodes)
                    {
                        if (i.Name == "Text")
                        {
                            this.Text = (string)i.Value;
                        }
                    }
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = "标签:" + this.Text;
                    }
                    else
                    {
                        Node.Text = "Label:" + this.Text;
                    }



                    return true;
                }
                #endregion;

                return false;

            }
            /// <summary>
            /// Both language branches assign the same "DJ_Label" text, so the default does not
            /// depend on the language setting.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    Text = "DJ_Label";
                }
                else
                {
                    Text = "DJ_Label";
                }

            }
            /// <summary>
            /// A null Text is first replaced with "DJ_Label", and this changes the instance ToNode
            /// is called on as well as the returned node. The node Name "DJ_Label" and child key
            /// "Text" match what ToObj expects, so the built node can be read back.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {     //树形式参数
                if (this.Text == null)
                {
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Text = "DJ_Label";
                    }
                    else
                    {
                        Text = "DJ_Label";
                    }

                }
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("DJ_Label", "标签:" + this.Text, OperationType.None)
                    {
                        Nodes =
                        {
                            new TreeListNode("Text", "Text",Text),

                        }
                    };
                }
                else
                {
                    return new TreeListNode("DJ_Label", "Label:" + this.Text, OperationType.None)
                    {
                        Nodes =
                        {
                            new TreeListNode("Text", "Text",Text),

                        }
                    };
                }
            }
        }

    }
}
