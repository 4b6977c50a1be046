/*
 * Edits the per-cell X, Y and Z offsets of a DJ_Array grid: two integer spinners pick a column and
 * a row, and three spinners show and edit that cell's offset. Load places the dialog beside
 * InputControl when one is given, bounds the column and row spinners to the array, fills the axis
 * spinners and only then sets _loaded. The ValueChanged handlers do nothing until then; afterwards
 * a column or row change reloads the axis spinners, and each axis change writes straight into
 * DJArray.Offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PLC.Control.Main;
using PLC.Control.Forms;

namespace PLC.Dispensing
{
    public partial class OffsetEditForm : PLCForm
    {
        #region Fields 

        /// <summary>
        /// Control the dialog is placed beside; when null the form is centred on screen instead.
        /// </summary>
        public System.Windows.Forms.Control InputControl;
        /// <summary>
        /// Extra shift added to the control's position before choosing which side of it the form
        /// goes.
        /// </summary>
        public Point InputControlOffset;
        /// <summary>
        /// Must be assigned before the form loads, since Load reads its counts and Offset.
        /// </summary>
        public Dispensing.DJ_Array DJArray;

        /// <summary>
        /// Stays false during Load, so the spinner values set there do not run the handlers that
        /// write back into Offset.
        /// </summary>
        private bool _loaded = false;
        private int col_select; //选中的列
        private int row_select; //选中的行

        #endregion

        #region Constructor

        public OffsetEditForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        private void OffsetEditForm_Load(object sender, EventArgs e)
        {
            if (InputControl != null)
            {
                // Approximate screen position, since parent Locations do not include borders or
                // title bars.
                Point location = InputControlLoaction(InputControl);
                location.Offset(InputControlOffset.X, InputControlOffset.Y);

                // Example: with a 1920 px screen, a 360 px form and a 70 px control the limit is
                // 1460; a control at X 1500 puts the form at 1140, one at 800 puts it at 880.
                if (location.X > CurrentScreen.Bounds.Width - Width - InputControl.Width - 30)
                {
                    location.X -= Width;

                    if (location.X < 0)
                    {
                        location.X = 0;
                    }
                }
                else
                {
                    location.X += InputControl.Width + 10;
                }

                // Same idea vertically: near the bottom the form is raised by its own height and
                // clamped at 0; otherwise Y is kept.
                if (location.Y > CurrentScreen.Bounds.Height - Height - 30)
                {
                    location.Y -= Height;

                    if (location.Y < 0)
                    {
                        location.Y = 0;
                    }
                }

                StartPosition = FormStartPosition.Manual;
                Location = location;
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            var it = this;
            // Upper bounds become the last zero-based index, so a 5-column array allows 0 to 4.
            nudCOL.Maximum = DJArray.X_Count - 1;
            it.nudRow.Maximum = DJArray.Y_Count - 1;

            col_select = (int)nudCOL.Value;
            row_select = (int)it.nudRow.Value;

            // _loaded is still false here, so these assignments do not write back into Offset.
            it.nud_X.Value = (decimal)DJArray.Offset[col_select, row_select].X;
            it.nudY.Value = (decimal)DJArray.Offset[col_select, row_select].Y;
            nud_Z.Value = (decimal)DJArray.Offset[col_select, row_select].Z;


            _loaded = true;
        }

        /// <summary>
        /// Adds the Locations of the control and every ancestor; the top-level form's Location is
        /// in screen coordinates.
        /// </summary>
        private static Point InputControlLoaction(System.Windows.Forms.Control control)
        {
            Point location = control.Location;

            while (control.Parent != null)
            {
                location.Offset(control.Parent.Location);
                control = control.Parent;
            }

            return location;
        }

        #region 清空当前通道数据
        /// <summary>
        /// 清空当前数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (Language.SysLanguage == Language.LanguageEnum.English)
            {
                if (MessageBox.Show(this, @"The offset of the current item will be cleared. Do you want to continue? If this operation fails, please check the motion control status first.",
                                    @"Clear Data", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(this, @"将清空水印板所有原点的坐标数据，是否继续？如果操作失败，请检查运动控制状态。", @"清空数据",
                                    MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            // Replaces the whole grid, not just the selected cell, then refreshes the three
            // spinners from the new array.
            DJArray.Offset = new Garretor.Motion.TrajectoryPlanning.XYZ[DJArray.X_Count, DJArray.Y_Count];
            nud_X.Value = (decimal)DJArray.Offset[col_select, row_select].X;
            nudY.Value = (decimal)DJArray.Offset[col_select, row_select].Y;
            nud_Z.Value = (decimal)DJArray.Offset[col_select, row_select].Z;
            
        }
        #endregion

        #region  选择X轴的counts
        /// <summary>
        /// 设置X轴
        /// </summary>
        private void nudCOL_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                // The index is updated before the axis spinners change, because their handlers
                // write to Offset[col_select, row_select]; in the other order the new cell's
                // values would be written into the previous cell.
                col_select = (int)nudCOL.Value;
                nud_X.Value = (decimal)DJArray.Offset[col_select, row_select].X;
                nudY.Value = (decimal)DJArray.Offset[col_select, row_select].Y;
                nud_Z.Value = (decimal)DJArray.Offset[col_select, row_select].Z;
            }
        }
        #endregion

        #region 选择Y轴的counts
        /// <summary>
        /// 设置Y轴
        /// </summary>
        private void nudRow_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                // Same ordering as in the column handler, with row_select.
                row_select = (int)nudRow.Value;
                nud_X.Value = (decimal)DJArray.Offset[col_select, row_select].X;
                nudY.Value = (decimal)DJArray.Offset[col_select, row_select].Y;
                nud_Z.Value = (decimal)DJArray.Offset[col_select, row_select].Z;
            }
        }
        #endregion   


        #region 设置CX
        /// <summary>
        /// 设置CX
        /// </summary>
        private void nud_X_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                // The designer limits this spinner to -1 to 1 in 0.01 steps, so offsets entered
                // here stay in that range.
                DJArray.Offset[col_select, row_select].X = (double)nud_X.Value;
            }
        }
        #endregion

        #region 设置CY
        /// <summary>
        /// 设置CY
        /// </summary>
        private void nudY_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                // Same write-through as X, for the Y offset.
                DJArray.Offset[col_select, row_select].Y = (double)nudY.Value;
            }
        }
        #endregion

        #region 设置C_Z
        /// <summary>
        /// 设置C_Z
        /// </summary>
        private void nud_Z_ValueChanged(object sender, EventArgs e)
        {
            if (_loaded)
            {
                // Same write-through as X, for the Z offset.
                DJArray.Offset[col_select, row_select].Z = (double)nud_Z.Value;
            }
        }
        #endregion

        #endregion

        #region Method

        #region Base

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

    }
}
