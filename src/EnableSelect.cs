using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    /// <summary>
    /// 阵列点位选择控件: draws the points of an array step as a grid (column = first index). A
    /// click selects a point, a click in range mode (IsControl) selects the rectangle from the last
    /// clicked point, a double click switches the point's enable.
    /// </summary>
    public class EnableSelect : System.Windows.Forms.Control
    {
        private const int CellSize = 30;
        private const int GridMargin = 10;

        private Dispensing.DJ_Array dJArray;
        private Point anchor = new Point(-1, -1);

        /// <summary>Selected points, same size as DJArray.Enables.</summary>
        public bool[,] select = new bool[0, 0];

        /// <summary>Range mode: a click selects from the last clicked point to the clicked one.</summary>
        public bool IsControl;

        public EnableSelect()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(40, 40, 40);
        }

        /// <summary>
        /// The array edited; setting it clears the selection.
        /// </summary>
        public Dispensing.DJ_Array DJArray
        {
            get { return dJArray; }
            set
            {
                dJArray = value;
                select = new bool[Columns, Rows];
                anchor = new Point(-1, -1);
                Invalidate();
            }
        }

        private int Columns => dJArray.Enables == null ? 0 : dJArray.Enables.GetLength(0);

        private int Rows => dJArray.Enables == null ? 0 : dJArray.Enables.GetLength(1);

        public int GetDrawWidth()
        {
            return 2 * GridMargin + Columns * CellSize;
        }

        public int GetDrawHeight()
        {
            return 2 * GridMargin + Rows * CellSize;
        }

        public void AllEnable()
        {
            SetAll(dJArray.Enables, v => true);
        }

        public void AllCancelEnable()
        {
            SetAll(dJArray.Enables, v => false);
        }

        public void AllInvertEnable()
        {
            SetAll(dJArray.Enables, v => !v);
        }

        public void AllSelect()
        {
            SetAll(select, v => true);
        }

        public void CancelSelect()
        {
            SetAll(select, v => false);
        }

        public void InvertSelect()
        {
            SetAll(select, v => !v);
        }

        private void SetAll(bool[,] cells, Func<bool, bool> change)
        {
            if (cells == null)
            {
                return;
            }
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                for (int j = 0; j < cells.GetLength(1); j++)
                {
                    cells[i, j] = change(cells[i, j]);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Takes the point offsets into the array's A, B and C: A moves by the first point's
        /// offset, and the pitches by the change of offset along the first row and column; every
        /// offset then keeps only what the new A, B and C do not cover, so no point moves.
        /// </summary>
        public void LearnABC()
        {
            int columns = Columns, rows = Rows;
            if (dJArray.Offset == null || columns == 0 || rows == 0)
            {
                return;
            }
            var offset = dJArray.Offset;
            var a = offset[0, 0];
            double dxX = columns > 1 ? (offset[columns - 1, 0].X - a.X) / (columns - 1) : 0;
            double dxY = columns > 1 ? (offset[columns - 1, 0].Y - a.Y) / (columns - 1) : 0;
            double dyX = rows > 1 ? (offset[0, rows - 1].X - a.X) / (rows - 1) : 0;
            double dyY = rows > 1 ? (offset[0, rows - 1].Y - a.Y) / (rows - 1) : 0;
            var xPitch = dJArray.X_Offset;
            var yPitch = dJArray.Y_Offset;
            bool xySort = dJArray.Mode == Dispensing.ArrayMode.XY_Sort;
            dJArray.A.X += a.X;
            dJArray.A.Y += a.Y;
            // X_Offset is (B - A) / X_Count in XY order and (C - A) / X_Count otherwise; Y_Offset
            // uses the other point with Y_Count.
            double bX = dJArray.A.X + (xPitch.X + dxX) * dJArray.X_Count, bY = dJArray.A.Y + (xPitch.Y + dxY) * dJArray.X_Count;
            double cX = dJArray.A.X + (yPitch.X + dyX) * dJArray.Y_Count, cY = dJArray.A.Y + (yPitch.Y + dyY) * dJArray.Y_Count;
            if (xySort)
            {
                dJArray.B.X = bX; dJArray.B.Y = bY;
                dJArray.C.X = cX; dJArray.C.Y = cY;
            }
            else
            {
                dJArray.C.X = bX; dJArray.C.Y = bY;
                dJArray.B.X = cX; dJArray.B.Y = cY;
            }
            for (int i = 0; i < offset.GetLength(0); i++)
            {
                for (int j = 0; j < offset.GetLength(1); j++)
                {
                    offset[i, j].X -= a.X + i * dxX + j * dyX;
                    offset[i, j].Y -= a.Y + i * dxY + j * dyY;
                }
            }
            Invalidate();
        }

        private Point HitCell(Point location)
        {
            int i = (location.X - GridMargin) / CellSize;
            int j = (location.Y - GridMargin) / CellSize;
            if (location.X < GridMargin || location.Y < GridMargin || i >= Columns || j >= Rows)
            {
                return new Point(-1, -1);
            }
            return new Point(i, j);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Point cell = HitCell(e.Location);
            if (cell.X < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                if (!select[cell.X, cell.Y])
                {
                    Array.Clear(select, 0, select.Length);
                    select[cell.X, cell.Y] = true;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                Array.Clear(select, 0, select.Length);
                if (IsControl && anchor.X >= 0)
                {
                    for (int i = Math.Min(anchor.X, cell.X); i <= Math.Max(anchor.X, cell.X); i++)
                    {
                        for (int j = Math.Min(anchor.Y, cell.Y); j <= Math.Max(anchor.Y, cell.Y); j++)
                        {
                            select[i, j] = true;
                        }
                    }
                }
                else
                {
                    select[cell.X, cell.Y] = true;
                    anchor = cell;
                }
            }
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Point cell = HitCell(e.Location);
            if (e.Button == MouseButtons.Left && cell.X >= 0)
            {
                dJArray.Enables[cell.X, cell.Y] = !dJArray.Enables[cell.X, cell.Y];
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush enabled = new SolidBrush(Color.LimeGreen))
            using (SolidBrush disabled = new SolidBrush(Color.DimGray))
            using (Pen selected = new Pen(Color.DodgerBlue, 3))
            {
                for (int i = 0; i < Columns; i++)
                {
                    for (int j = 0; j < Rows; j++)
                    {
                        Rectangle cell = new Rectangle(GridMargin + i * CellSize, GridMargin + j * CellSize, CellSize, CellSize);
                        e.Graphics.FillEllipse(dJArray.Enables[i, j] ? enabled : disabled, Rectangle.Inflate(cell, -5, -5));
                        if (select[i, j])
                        {
                            e.Graphics.DrawRectangle(selected, Rectangle.Inflate(cell, -2, -2));
                        }
                    }
                }
            }
        }
    }
}
