/*
 * Static helpers give the panels' tab controls, tab pages, group boxes and PLC buttons their
 * shared colors, names, positions, sizes and tab order. The designer code calls them after
 * creating each control. Only SetupButton adds its control to a parent. Callers must add pages,
 * boxes and tab controls to their parents themselves.
 */
namespace PLC.Dispensing;

using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Control;

/// <summary>Layout shared by the designer code of the machine panels DisControl and DisArcControl.</summary>
static class ControlPanelLayout
{
    /// <summary>
    /// The caption doubles as the control name, so two pages with the same caption get the same
    /// Name.
    /// </summary>
    internal static void SetupPage(TabPage page, string text, int tabIndex, int height)
    {
        page.BackColor = Color.FromArgb(40, 40, 40);
        page.Location = new Point(4, 34);
        page.Name = text;
        page.Padding = new System.Windows.Forms.Padding(3);
        page.Size = new Size(452, height);
        page.TabIndex = tabIndex;
        page.Text = text;
    }

    internal static void SetupTabControl(MyTabControl tab, string name, int x, int y, int height, int tabIndex)
    {
        tab.CustomBackColor = Color.FromArgb(60, 60, 60);
        tab.CustomForeColor = Color.White;
        tab.DrawMode = TabDrawMode.OwnerDrawFixed;
        tab.ItemSize = new Size(100, 30);
        tab.Location = new Point(x, y);
        tab.Name = name;
        tab.SelectedIndex = 0;
        // The width is 460, 8 pixels wider than the 452 set by SetupPage.
        tab.Size = new Size(460, height);
        tab.TabIndex = tabIndex;
    }

    internal static void SetupGroupBox(MyGroupBox box, string name, int x, int y, int width, int height, int tabIndex)
    {
        box.BorderColor = Color.White;
        box.FlatStyle = FlatStyle.Flat;
        box.Location = new Point(x, y);
        box.Name = name;
        box.Size = new Size(width, height);
        box.TabIndex = tabIndex;
        box.TabStop = false;
        box.UserClass = PLC.Data.PLC.UserClass.Operator;
    }

    /// <summary>
    /// Places a machine button in the five-column grid of page; its captions are the button's name
    /// without the "p" prefix.
    /// </summary>
    internal static void SetupButton(TabPage page, PLCButton button, string name, int index)
    {
        // Only a lowercase leading "p" is removed: "p胶阀" shows "胶阀", while "JogXL" is kept as it
        // is.
        string text = name.StartsWith("p") ? name.Substring(1) : name;
        button.BackColor = Color.FromArgb(60, 60, 60);
        button.ForeColor = Color.White;
        // Buttons fill a grid of five columns with an 89-by-30 cell pitch. For example, index 7
        // goes to column 2, row 1, which is (182, 34). The fifth column ends at x 446, inside the
        // 452-wide page.
        button.Location = new Point(4 + index % 5 * 89, 4 + index / 5 * 30);
        button.LogName = name;
        button.Name = name;
        button.OffShowText = text;
        button.OnShowText = text;
        button.Size = new Size(86, 28);
        // The tab order follows the grid index, so reordering the calls changes both position and
        // tab order.
        button.TabIndex = index;
        button.TabStop = false;
        button.Text = text;
        button.UserClass = PLC.Data.PLC.UserClass.Operator;
        page.Controls.Add(button);
    }
}
