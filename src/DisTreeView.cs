/*
 * Turns a WinForms TreeView into an editor for "label=value" nodes. Each editable node's Tag is a
 * NodeInput that picks the input method: numeric, enum or bool. A double-click opens the shared
 * numeric pad or option pad from Base, preset from the node's current value. On OK it calls
 * DisEdit.StoreCacheData, rewrites the node text, logs a line with the ancestor path and old and
 * new values, then raises NodeValueChanged. A single click selects the node and raises
 * NodeSelectionChanged, and level-1 nodes get their index drawn beside them. DisEdit is
 * dereferenced on every confirmed edit, so it has to be set before the user edits anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PLC.Control.Main;
using System.ComponentModel;

namespace PLC.Dispensing
{
    /// <summary>
    /// 用Group分類的可視化管理TreeView
    /// TreeView for Edit
    /// </summary>
    public class DisTreeView : TreeView
    {
        /// <summary>
        /// Log記錄時的名稱
        /// </summary>
        private string log = "";
        /// <summary>
        /// 編輯資料快取的擁有者
        /// </summary>
        public DisEdit DisEdit;
        /// <summary>
        /// 建構式
        /// </summary>
        /// 
        public DisTreeView()
        {
            // Keeps the selected node highlighted while focus is away from the tree, such as while
            // a pad dialog is open.
            HideSelection = false;
            // OwnerDrawText makes DrawNode fire for every node; the handler still lets the system
            // draw the node and only adds an index.
            DrawMode = TreeViewDrawMode.OwnerDrawText;

            DrawNode += DisTreeView_DrawNode;
            NodeMouseClick += DisTreeView_NodeMouseClick;
            NodeMouseDoubleClick += DisTreeView_NodeMouseDoubleClick;
        }
        #region 屬性
        /// <summary>
        /// 紀錄Log時的名稱
        /// </summary>
        [Category("PLC"), Description("记录Log时的名称"), Browsable(true), Localizable(true)]
        public string LogName
        {
            // Returns the cached name if one is set; otherwise it copies the control's Name once,
            // so later Name changes are not picked up.
            get
            {
                if (string.IsNullOrEmpty(log))
                {
                    // String.Clone returns the same string, so this stores the control's current
                    // Name text.
                    log = this.Name.Clone().ToString();
                }
                return log;
            }
            set
            {
                // A null value is ignored. An empty string is stored, and the next read replaces
                // it with the control's Name.
                if (value != null)
                {
                    if (log != value)
                    {
                        log = value;
                    }
                }
            }
        }
        #endregion
        #region 事件區
        /// <summary>
        /// 當TreeView 值改變時引發
        /// </summary>
        public event NodeValueChangedEventHandler NodeValueChanged;
        /// <summary>
        /// 當TreeView 值改變時引發的TreeView委派
        /// </summary>
        /// <param name="sender"></param>
        public delegate void NodeValueChangedEventHandler(object sender);
        /// <summary>
        /// 當TreeView 值改變時呼叫
        /// </summary>
        public void OnNodeValueChanged() => this.NodeValueChanged?.Invoke(this);

        /// <summary>
        /// 當Node選定時引發
        /// </summary>
        public event NodeSelectionChangedEventHandler NodeSelectionChanged;
        /// <summary>
        /// 當Node選定時引發的Node委派
        /// </summary>
        /// <param name="sender"></param>
        public delegate void NodeSelectionChangedEventHandler(object sender, TreeNode Node);
     
        /// <summary>
        /// Node選定時引發的副程式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DisTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // NodeMouseClick fires for every mouse button, so this also makes a right-click select
            // the node.
            SelectedNode = e.Node;
            // Passes the sender from the original event, which is this tree, together with the
            // clicked node.
            this.NodeSelectionChanged?.Invoke(sender, e.Node);
        }
        /// <summary>
        /// Node雙點選時引發的副程式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DisTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nodes without a NodeInput tag, such as grouping nodes, do nothing when
            // double-clicked.
            NodeInput nodeInput = e.Node.Tag as NodeInput;
            if (nodeInput != null)
            {
                switch (nodeInput.Input)
                {
                    case NodeInput.NodeInputType.Numeral://數字鍵盤
                        {
                            // The numeric pad is a shared object, so every field it uses is set
                            // here to clear values left from a previous caller.
                            Base.NumPad.InputControl = this;
                            Base.NumPad.CauseEN = Base.CauseEN;
                            Base.NumPad.MAX = nodeInput.Max;
                            Base.NumPad.MIN = nodeInput.Min;
                            Base.NumPad.AddrMaxMin = -2;
                            Base.NumPad.Float_Num = nodeInput.DecimalPlaces;
                            Base.NumPad.MaxDifferent = 0;
                            // The text must contain '=' or splits[1] throws. "Starting Time="
                            // splits into "Starting Time" and an empty value.
                            string[] splits = e.Node.Text.Split('=');
                            // An empty value starts the pad at Min. Otherwise the text is parsed
                            // with the current culture and rounded to even at the midpoint: with 0
                            // decimals, "1234.5" gives 1234.
                            Base.NumPad.SourceValue = Math.Round(string.IsNullOrEmpty(splits[1]) ? nodeInput.Min : double.Parse(splits[1]), nodeInput.DecimalPlaces);
                            if (Base.NumPad.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                // Called before the node text is rewritten, so the cache still
                                // sees the tree as it was before this edit.
                                DisEdit.StoreCacheData(this);
                                double value = Base.NumPad.NumOutput;
                                // Formats to a fixed number of decimals: 1.5 with DecimalPlaces 3
                                // becomes "1.500".
                                e.Node.Text = splits[0] + "=" + value.ToString("F" + nodeInput.DecimalPlaces.ToString());

                                string stepName = splits[0];
                                // The old value logged is the rounded value that was given to the
                                // pad, not the raw text.
                                double oldValue = Base.NumPad.SourceValue;
                                // Builds the log path from the level-1 ancestor's index and the
                                // Names of each ancestor. A level-3 node under P, under G (index
                                // 2), under R gives "[2]R.G.P.label". Nodes at levels 0 and 1 keep
                                // the bare label.
                                switch (e.Node.Level)
                                {
                                    case 2: stepName = "[" + e.Node.Parent.Index.ToString()
                                            + "]" + e.Node.Parent.Parent.Name + "." + e.Node.Parent.Name
                                            + "." + stepName; break;
                                    case 3: stepName = "[" + e.Node.Parent.Parent.Index.ToString()
                                            + "]" + e.Node.Parent.Parent.Parent.Name + "." + e.Node.Parent.Parent.Name
                                            + "." + e.Node.Parent.Name + "." + stepName; break;
                                    case 4: stepName = "[" + e.Node.Parent.Parent.Parent.Index.ToString()
                                            + "]" + e.Node.Parent.Parent.Parent.Parent.Name + "." + e.Node.Parent.Parent.Parent.Name
                                            + "." + e.Node.Parent.Parent.Name + "." + e.Node.Parent.Name + "." + stepName; break;
                                }
                                // Log line format: login, LogName, path, cause, old -> new.
                                Base.AddLog(Base.LoginName + ", " + LogName + ", " + stepName + ", " + Base.NumPad.CauseString
                                    + ", " + oldValue.ToString("F" + nodeInput.DecimalPlaces.ToString()) + " -> " + value.ToString("F" + nodeInput.DecimalPlaces.ToString()));

                                // Raised only after the text and the log have both been updated.
                                NodeValueChanged?.Invoke(sender);
                            }
                            break;
                        }
                    // Bool nodes use the same option pad; their items are always "False" and
                    // "True".
                    case NodeInput.NodeInputType.Enum:
                    case NodeInput.NodeInputType.Bool:
                        {
                            string[] splits = e.Node.Text.Split('=');
                            Base.TypePad.InputControl = this;
                            Base.TypePad.CauseEN = Base.CauseEN;
                            // The current value text is passed in with the item list.
                            Base.TypePad.SetItems(nodeInput.Items, splits[1]);
                            if (Base.TypePad.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                DisEdit.StoreCacheData(this);
                                string value = Base.TypePad.ReturnString;
                                e.Node.Text = splits[0] + "=" + value;

                                string stepName = splits[0];
                                // Unlike the numeric case, the old value is the raw text after
                                // '='.
                                string oldValue = splits[1];
                                switch (e.Node.Level)
                                {
                                    case 2: stepName = "[" + e.Node.Parent.Index.ToString()
                                            + "]" + e.Node.Parent.Parent.Name + "." + e.Node.Parent.Name
                                            + "." + stepName; break;
                                    case 3: stepName = "[" + e.Node.Parent.Parent.Index.ToString()
                                            + "]" + e.Node.Parent.Parent.Parent.Name + "." + e.Node.Parent.Parent.Name
                                            + "." + e.Node.Parent.Name + "." + stepName; break;
                                    case 4: stepName = "[" + e.Node.Parent.Parent.Parent.Index.ToString()
                                            + "]" + e.Node.Parent.Parent.Parent.Parent.Name + "." + e.Node.Parent.Parent.Parent.Name
                                            + "." + e.Node.Parent.Parent.Name + "." + e.Node.Parent.Name + "." + stepName; break;
                                }
                                Base.AddLog(Base.LoginName + ", " + LogName + ", " + stepName + ", " + Base.TypePad.CauseString
                                    + ", " + oldValue + " -> " + value);

                                // Some choices also change the node's children. The radius options
                                // in any language remove all children. The line options rebuild
                                // three numeric children.
                                string enumValue = Base.TypePad.ReturnString;
                                switch (enumValue)
                                {
                                    case "Radius":
                                    case "半徑套膠":
                                    case "半径套胶":
                                        { e.Node.Nodes.Clear();
                                            break;
                                        }
                                    case "線":
                                    case "线":
                                        {
                                            // Children are cleared before they are added again, so
                                            // choosing the same mode twice does not duplicate
                                            // them. Their new values start empty after '=' until
                                            // they are edited, so double-clicking one before that
                                            // opens the numeric pad at the node's minimum.
                                            e.Node.Nodes.Clear();
                                            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                                            {
                                                // Child Names stay the same in both languages and
                                                // only Text is translated, so the logged path does
                                                // not depend on the UI language.
                                                e.Node.Nodes.Add(new TreeNode() { Tag = new NodeInput( 0, 10000, 0), Name = "處理速度", Text = "处理速度=" });
                                                e.Node.Nodes.Add(new TreeNode() { Tag = new NodeInput(0, 100, 3), Name = "啟動時間", Text = "启动时间=" });
                                                e.Node.Nodes.Add(new TreeNode() { Tag = new NodeInput(0, 100, 3), Name = "停止時間", Text = "停止时间=" });
                                            }
                                            else
                                            {
                                                e.Node.Nodes.Add(new TreeNode() { Tag = new NodeInput( 0, 10000, 0), Name = "處理速度", Text = "Process Speed=" });
                                                e.Node.Nodes.Add(new TreeNode() { Tag = new NodeInput(0, 100, 3), Name = "啟動時間", Text = "Starting Time=" });
                                                e.Node.Nodes.Add(new TreeNode() { Tag = new NodeInput(0, 100, 3), Name = "停止時間", Text = "Ending Time=" });
                                            }
                                            break;
                                        }
                                    // Any other choice leaves the existing children as they are.
                                    default:
                                        {
                                            break;
                                        }
                                }
                                // Raised after any child rebuild, so handlers see the final tree.
                                NodeValueChanged?.Invoke(sender);
                            }
                            break;
                        }
                }

            }
        }
        /// <summary>
        /// Draw下一層樹狀結構節點副程式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DisTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The system still draws the node, and the level-1 index is painted on top of it.
            e.DrawDefault = true;
            if (e.Node.Level == 1)
            {
                using (SolidBrush drawBrush = new SolidBrush(ForeColor))
                {
                    // Draws the 0-based sibling index 33 px to the left of the text bounds and 3
                    // px lower. This is the same index that appears in brackets in the log path.
                    e.Graphics.DrawString(e.Node.Index.ToString(), Font, drawBrush, new PointF(e.Node.Bounds.X - 33, e.Node.Bounds.Y + 3));
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// 節點輸入方式
    /// </summary>
    public class NodeInput
    {
        /// <summary>
        /// Numeral is 0, so a NodeInputType field that is never assigned reads as Numeral.
        /// </summary>
        public enum NodeInputType
        {
            Numeral = 0,
            Enum,
            Bool
        }
        /// <summary>
        /// 輸入方式
        /// </summary>
        public NodeInputType Input;
        /// <summary>
        /// 最小值
        /// </summary>
        public double Min;
        /// <summary>
        /// 最大值
        /// </summary>
        public double Max;
        /// <summary>
        /// 小數點位數
        /// </summary>
        public int DecimalPlaces;
        /// <summary>
        /// 選項字串陣列
        /// </summary>
        public string[] Items;
        /// <summary>
        /// Numeric input that the pad limits to Min..Max, shown with DecimalPlaces decimals; Items
        /// stays null.
        /// </summary>
        public NodeInput(double Min, double Max, int DecimalPlaces)
        {
            this.Input = NodeInputType.Numeral;
            this.Min = Min;
            this.Max = Max;
            this.DecimalPlaces = DecimalPlaces;
        }
        /// <summary>
        /// Option input from the given strings; Min, Max and DecimalPlaces stay 0.
        /// </summary>
        public NodeInput(string[] Items)
        {
            this.Input = NodeInputType.Enum;
            this.Items = Items;
        }
        /// <summary>
        /// Bool input is an option list with exactly two entries, and the chosen string becomes the
        /// node's value text.
        /// </summary>
        public NodeInput()
        {
            this.Input = NodeInputType.Bool;
            this.Items = new string[] { "False", "True" };
        }
    }
}
