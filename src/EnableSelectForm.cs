/*
 * Shows a point-picking window beside a caller-chosen control and passes each toolbar click to the
 * embedded EnableSelect control, which holds the enable and selection state of a grid of points.
 * Callers set InputControl and InputControlOffset before the form loads, because the Load handler
 * reads them once to place the window. Ctrl-key state (the designer turns on KeyPreview so the
 * form sees keys first) and the Ctrl toolbar button share one IsControl flag on the grid control.
 * The context menu writes a value from the shared NumPad dialog into the X or Y offset of every
 * selected cell. Resizing the panel resizes the grid control so the panel's scrollbars track its
 * drawn size.
 */
using PLC.Control.Forms;
using PLC.Control.Main;
using static PLC.Control.Main.Base;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    /// <summary>
    /// 物料点选窗体
    /// </summary>
    public partial class EnableSelectForm : PLCForm
    {
        /// <summary>
        /// Anchor control for placement; when it is null the form is centred on screen instead.
        /// </summary>
        public System.Windows.Forms.Control InputControl;
        /// <summary>
        /// Added to the anchor's absolute position before the left/right and up/down choices are
        /// made.
        /// </summary>
        public Point InputControlOffset;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EnableSelectForm()
        {
            WrenchmanMachine.YUAutoSizeFormOnParentFormDPI(this);
            InitializeComponent();
            // Replaces the toolbar's default drawing with this renderer, after InitializeComponent
            // has created toolStrip1.
            toolStrip1.Renderer = new CustomProfessionalRenderer();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableSelectForm_Load(object sender, EventArgs e)
        {
            if (InputControl != null)
            {
                // Placement starts from the anchor's top-left corner plus the caller's offset,
                // then picks a side in each direction.
                Point absoluteLocation = GetAbsoluteLocation(InputControl);
                absoluteLocation.Offset(InputControlOffset.X, InputControlOffset.Y);
                // Goes left when the form would not fit to the right of the anchor with a 30 px
                // margin. Example: screen width 1920, form width 584, anchor width 100 gives a
                // limit of 1206. At x = 1300 the form moves left to 716; at x = 400 it goes right
                // to 400 + 100 + 10 = 510.
                if (absoluteLocation.X > PLCForm.CurrentScreen.Bounds.Width - Width - InputControl.Width - 30)
                {
                    absoluteLocation.X -= Width;
                    if (absoluteLocation.X < 0)
                    {
                        absoluteLocation.X = 0;
                    }
                }
                else
                {
                    absoluteLocation.X += InputControl.Width + 10;
                }
                // Vertically the form keeps the anchor's Y unless its bottom would come within 30
                // px of the screen edge. In that case it moves up by its own height, clamped at 0.
                if (absoluteLocation.Y > PLCForm.CurrentScreen.Bounds.Height - Height - 30)
                {
                    absoluteLocation.Y -= Height;
                    if (absoluteLocation.Y < 0)
                    {
                        absoluteLocation.Y = 0;
                    }
                }
                StartPosition = FormStartPosition.Manual;
                Location = absoluteLocation;
            }
            else
            {
                // The designer sets Manual, so without an anchor the start position is switched
                // here.
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// 获取控件绝对坐标
        /// </summary>
        /// <param name="inControl"></param>
        /// <returns></returns>
        private static Point GetAbsoluteLocation(System.Windows.Forms.Control inControl)
        {
            // Adds the Location of every ancestor up to the top-level form, which turns a nested
            // control's position into coordinates measured from the screen origin.
            Point location = inControl.Location;
            while (inControl.Parent != null)
            {
                location.Offset(inControl.Parent.Location);
                inControl = inControl.Parent;
            }
            return location;
        }
        /// <summary>
        /// 允许所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolsAllEnable_Click(object sender, EventArgs e)
        {
            enableSelect1.AllEnable();
        }

        /// <summary>
        /// 取消所有控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolsAllCancelEnable_Click(object sender, EventArgs e)
        {
            enableSelect1.AllCancelEnable();
        }

        /// <summary>
        /// 反选所有控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolsAllInvert_Click(object sender, EventArgs e)
        {
            enableSelect1.AllInvertEnable();
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripAllSelect_Click(object sender, EventArgs e)
        {
            enableSelect1.AllSelect();
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolsCancelSelect_Click(object sender, EventArgs e)
        {
            enableSelect1.CancelSelect();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripInvertSelection_Click(object sender, EventArgs e)
        {
            enableSelect1.InvertSelect();
        }
        /// <summary>
        /// 窗体按下按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableSelectForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing any key sets IsControl from the Ctrl modifier, so a non-Ctrl key clears it,
            // and the toolbar check mark mirrors the flag.
            enableSelect1.IsControl = e.Control;
            EnableCtl.Checked = enableSelect1.IsControl;
        }
        /// <summary>
        /// 窗体松开按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableSelectForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the flag, even when Ctrl is still held down.
            enableSelect1.IsControl = false;
            EnableCtl.Checked = enableSelect1.IsControl;
        }
        private void EnableCtl_Click(Object sender, EventArgs e)
        {
            // The button toggles the same flag the keyboard drives, so the next key press or
            // release overrides the toggle.
            enableSelect1.IsControl = !enableSelect1.IsControl;
            EnableCtl.Checked = enableSelect1.IsControl;
        }
        /// <summary>
        /// 自动学习
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoLearn_Click(object sender, EventArgs e)
        {
            // The confirmation text follows the system language, and LearnABC runs only when the
            // user answers Yes.
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
            {
                if (MessageBox.Show(this, "参数自动学习将会是否需要已经设置好了的参数覆盖，是否继续？", "参数学习", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            else
            {
                if (MessageBox.Show(this, " Parameter automatic learning will require already set parameters to override, should it continue ?", "Parameter learning", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            enableSelect1.LearnABC();
        }
        /// <summary>
        /// 菜单列表打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            // Scans the selection grid and stops at the first selected cell. With no selected
            // cell, or an empty grid, both offset items are disabled.
            bool haveSelect = false;
            int hlen = enableSelect1.select.GetLength(0);
            int vlen = enableSelect1.select.GetLength(1);
            for (int i = 0; i < hlen; i++)
            {
                for (int j = 0; j < vlen; j++)
                {
                    if (enableSelect1.select[i, j])
                    {
                        haveSelect = true;
                        break;
                    }
                }
                if (haveSelect)
                {
                    break;
                }
            }
            SetSelectXOffset.Enabled = haveSelect;
            SetSelectYOffset.Enabled = haveSelect;
        }
        /// <summary>
        /// X偏移设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetSelectXOffset_Click(object sender, EventArgs e)
        {
            // NumPad settings are static and shared with other callers, so every field is set
            // again before each show: range -1 to 1, two decimals, starting value 0.
            NumPad.MAX = 1;
            NumPad.MIN = -1;
            NumPad.AddrMaxMin = -1;
            NumPad.InputControl = this;
            NumPad.CauseEN = false;
            NumPad.Float_Num = 2;
            NumPad.MaxDifferent = 0;
            NumPad.SourceValue = 0;
            if (NumPad.ShowDialog(FindForm()) == DialogResult.OK)
            {
                // The same entered value goes into the X offset of every selected cell. Offset is
                // indexed with the selection grid's dimensions, so both arrays must have the same
                // shape.
                int hlen = enableSelect1.select.GetLength(0);
                int vlen = enableSelect1.select.GetLength(1);
                for (int i = 0; i < hlen; i++)
                {
                    for (int j = 0; j < vlen; j++)
                    {
                        if (enableSelect1.select[i, j])
                        {
                            enableSelect1.DJArray.Offset[i, j].X = (float)NumPad.NumOutput;
                        }
                    }
                }
                // Redraws the grid so the new offsets show at once.
                enableSelect1.Invalidate();
            }
        }
        /// <summary>
        /// Y偏移设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetSelectYOffset_Click(object sender, EventArgs e)
        {
            // Same setup and flow as the X handler, but it writes the Y component.
            NumPad.MAX = 1;
            NumPad.MIN = -1;
            NumPad.AddrMaxMin = -1;
            NumPad.InputControl = this;
            NumPad.CauseEN = false;
            NumPad.Float_Num = 2;
            NumPad.MaxDifferent = 0;
            NumPad.SourceValue = 0;
            if (NumPad.ShowDialog(FindForm()) == DialogResult.OK)
            {
                int hlen = enableSelect1.select.GetLength(0);
                int vlen = enableSelect1.select.GetLength(1);
                for (int i = 0; i < hlen; i++)
                {
                    for (int j = 0; j < vlen; j++)
                    {
                        if (enableSelect1.select[i, j])
                        {
                            enableSelect1.DJArray.Offset[i, j].Y = (float)NumPad.NumOutput;
                        }
                    }
                }
                enableSelect1.Invalidate();
            }
        }

        /// <summary>
        /// 大窗体大小变化时，跟新内部控件大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the grid 25 px smaller than the panel when the panel is big enough, and
            // otherwise at its drawn size so the panel scrolls. Example: with panel width 584, a
            // draw width of 500 gives 559 and a draw width of 600 gives 600.
            if (panel1.Width > enableSelect1.GetDrawWidth() + 25)
            {
                enableSelect1.Width = panel1.Width - 25;
            }
            else
            {
                enableSelect1.Width = enableSelect1.GetDrawWidth();
            }
            // Height follows the same rule as width, using GetDrawHeight and the same 25 px
            // margin.
            if (panel1.Height > enableSelect1.GetDrawHeight() + 25)
            {
                enableSelect1.Height = panel1.Height - 25;
            }
            else
            {
                enableSelect1.Height = enableSelect1.GetDrawHeight();
            }
        }
    }
}
