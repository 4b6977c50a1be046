using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Dialog
{
    /// <summary>
    /// Common part of the input pads: a small dialog opened beside the control that asked for it,
    /// with an optional cause of the change and OK / Cancel buttons.
    /// </summary>
    public class PadForm : Form
    {
        /// <summary>The control the pad opens beside; null opens it in the middle of the screen.</summary>
        public System.Windows.Forms.Control InputControl;
        /// <summary>Where in InputControl the pad opens (client coordinates).</summary>
        public Point InputControlOffset;
        /// <summary>When set, OK needs a cause of the change, kept in CauseString.</summary>
        public bool CauseEN;
        public string CauseString = "";

        protected readonly TableLayoutPanel PadLayout = new TableLayoutPanel();
        private readonly TextBox causeBox = new TextBox();
        private readonly Label causeLabel = new Label();

        public PadForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PadLayout.AutoSize = true;
            PadLayout.ColumnCount = 1;
            PadLayout.Dock = DockStyle.Fill;
            Controls.Add(PadLayout);
        }

        /// <summary>
        /// Adds the cause box and the OK / Cancel row below the pad's own controls.
        /// </summary>
        protected void AddButtons()
        {
            causeLabel.AutoSize = true;
            causeLabel.Text = "Cause";
            causeBox.Width = 220;
            PadLayout.Controls.Add(causeLabel);
            PadLayout.Controls.Add(causeBox);
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK" };
            ok.Click += (s, e) => Confirm();
            row.Controls.Add(cancel);
            row.Controls.Add(ok);
            PadLayout.Controls.Add(row);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Checks and takes the input; false keeps the pad open.
        /// </summary>
        protected virtual bool Accept()
        {
            return true;
        }

        private void Confirm()
        {
            if (CauseEN && causeBox.Text.Trim().Length == 0)
            {
                causeBox.Focus();
                return;
            }
            if (!Accept())
            {
                return;
            }
            CauseString = CauseEN ? causeBox.Text.Trim() : "";
            DialogResult = DialogResult.OK;
        }

        protected override void OnLoad(EventArgs e)
        {
            causeLabel.Visible = CauseEN;
            causeBox.Visible = CauseEN;
            causeBox.Text = "";
            if (InputControl != null && InputControl.IsHandleCreated)
            {
                StartPosition = FormStartPosition.Manual;
                Point location = InputControl.PointToScreen(InputControlOffset);
                Rectangle screen = Screen.FromControl(InputControl).WorkingArea;
                location.X = Math.Max(screen.Left, Math.Min(location.X, screen.Right - Width));
                location.Y = Math.Max(screen.Top, Math.Min(location.Y, screen.Bottom - Height));
                Location = location;
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            base.OnLoad(e);
        }
    }
}
