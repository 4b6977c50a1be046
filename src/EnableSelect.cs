/*
 * Draws the points of the array step set in DJArray as a grid of 30 px cells with a 10 px margin:
 * a green circle for an enabled point, a grey one for a disabled point, and a blue frame for a
 * selected point. The select array has the same size as Enables and holds only the selection shown
 * here. A mouse event is first mapped to a cell by HitCell, and then changes either select (mouse
 * down) or Enables (double click). The bulk methods apply one function to every cell of Enables or
 * of select. LearnABC rewrites the array's Offset grid. DJArray has to be set before the control
 * paints or takes clicks, because Columns and Rows read its Enables.
 */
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
        /// <summary>
        /// The cell in column i starts at x = 10 + 30·i, so column 2 covers x 70 to 99.
        /// </summary>
        private const int CellSize = 30;
        private const int GridMargin = 10;

        private Dispensing.DJ_Array dJArray;
        /// <summary>
        /// This is the last cell picked with a plain left click. (-1,-1) means none, so in range
        /// mode the first click still selects a single cell.
        /// </summary>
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
                // The selection is sized from Enables, Columns × Rows, so every index used on
                // Enables is also valid here. A null Enables gives a 0×0 selection.
                select = new bool[Columns, Rows];
                anchor = new Point(-1, -1);
                Invalidate();
            }
        }

        /// <summary>
        /// The first dimension of Enables is the column (x) and the second is the row (y).
        /// Painting, hit testing and the draw sizes all rely on this order.
        /// </summary>
        private int Columns => dJArray.Enables == null ? 0 : dJArray.Enables.GetLength(0);

        private int Rows => dJArray.Enables == null ? 0 : dJArray.Enables.GetLength(1);

        public int GetDrawWidth()
        {
            // For example, 5 columns need 2·10 + 5·30 = 170 px.
            return 2 * GridMargin + Columns * CellSize;
        }

        public int GetDrawHeight()
        {
            return 2 * GridMargin + Rows * CellSize;
        }

        public void AllEnable()
        {
            // The change is made in place on the array's own Enables, so it reaches the DJ_Array
            // itself and not a copy.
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

        /// <summary>
        /// Each cell is replaced by change(old value), so one loop covers setting, clearing and
        /// inverting. A null array returns without a repaint.
        /// </summary>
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
        /// Learns the X/Y offsets of all points from the three corner points A (first point), B
        /// (last point of the first row) and C (last point of the first column): their offsets are
        /// spread linearly over the grid and replace the offsets set before.
        /// </summary>
        public void LearnABC()
        {
            var offset = dJArray.Offset;
            // A null or empty Offset grid is left as it is.
            if (offset == null || offset.Length == 0)
            {
                return;
            }
            int columns = offset.GetLength(0), rows = offset.GetLength(1);
            // A, B and C are read before the loop. The loop writes back their own values (u,v of
            // 0/0, 1/0 and 0/1), so the three corners stay unchanged, and the far corner becomes B
            // + C − A.
            var a = offset[0, 0];
            var b = offset[columns - 1, 0];
            var c = offset[0, rows - 1];
            for (int i = 0; i < columns; i++)
            {
                for (int j = 0; j < rows; j++)
                {
                    // With a single column or row the factor stays 0, which avoids a division by
                    // zero. Example: 3 columns, A.X = 0, B.X = 10, C.X = 2, 3 rows; the point
                    // (1,1) has u = v = 0.5, so X = 0 + 5 + 1 = 6.
                    double u = columns > 1 ? (double)i / (columns - 1) : 0;
                    double v = rows > 1 ? (double)j / (rows - 1) : 0;
                    offset[i, j].X = a.X + (b.X - a.X) * u + (c.X - a.X) * v;
                    offset[i, j].Y = a.Y + (b.Y - a.Y) * u + (c.Y - a.Y) * v;
                }
            }
            Invalidate();
        }

        private Point HitCell(Point location)
        {
            // Integer division truncates toward zero, so x = 5 gives (5−10)/30 = 0. That is why
            // the margin test below is needed: without it, clicks in the left or top margin would
            // hit cell 0.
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
            // A right click keeps a multi-cell selection when it lands inside it. Otherwise it
            // narrows the selection to the clicked cell.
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
                // A range click fills the inclusive rectangle between the anchor and the clicked
                // cell, without moving the anchor, so further range clicks pivot on the same
                // point. Example: anchor (1,3) and click (4,0) select columns 1–4 and rows 0–3, 16
                // cells.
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
            // The clicks of a double click have already gone through OnMouseDown, so the cell is
            // also selected when its enable flips.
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
                        // The circle is inset by 5 px, giving a 20 px circle. The selection frame
                        // is inset by 2 px, so the 3 px pen stays inside the cell.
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
