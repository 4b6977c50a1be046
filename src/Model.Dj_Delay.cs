/*
 * Represents a pause step in a dispensing program. ToObj reads the Delay child of a node named
 * Delay and refreshes its caption. ToNode builds that node with one child. Run queues the pause
 * for buffer i through Dis.BufDelay.
 */
using PLC.Control.Main;
using PLC.DispensingEx;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        public struct DJ_Delay
        {
            public int Delay;

            /// <summary>
            /// Unlike the valve-action step, ToObj calls no Init and accepts a node with no
            /// children; in that case it returns true and keeps the current Delay. When the Delay
            /// child repeats, the last one wins.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == "Delay")
                {
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        if ((node.Name == "Delay"))
                        {
                            Delay = (int)(node.Value);
                        }
                    }

                    // Chinese selects the Chinese caption, and every other language selects the
                    // English one.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = string.Format("延迟({0}ms)", Delay);
                    }
                    else
                    {
                        Node.Text = string.Format("Dely ({0}ms)", Delay);
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    // The outer node and its child share the name Delay. ToObj tells them apart
                    // only by level: it checks the outer name first and then the children.
                    return new TreeListNode("Delay", string.Format("延迟({0}ms)", this.Delay), OperationType.Command)
                    {
                        Nodes = {
                            new TreeListNode("Delay", "Delay",this.Delay,0,1000000,0,SameAs.ms(1000))
                        }
                    };
                }
                else
                {
                    return new TreeListNode("Delay", string.Format("Dely ({0}ms)", this.Delay), OperationType.Command)
                    {
                        Nodes = {
                            new TreeListNode("Delay", "Dely",this.Delay,0,1000000,0,SameAs.ms(1000))
                        }
                    };
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                this.Delay = 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(int i, Dispensing Dis)
            {
                // The pause is written into buffer i rather than waited out here. The caption
                // shows its value in ms.
                Dis.BufDelay(this.Delay, (uint)i);
            }

        }
    }
}
