/*
 * Text pad built on PadForm: the text box is added before AddButtons so it sits above the cause
 * row, OnLoad fills it with SourceValue, and Accept copies it to StrOutput once OK passes the
 * cause check.
 */
using System;
using System.Windows.Forms;

namespace PLC.Control.Dialog
{
    /// <summary>
    /// Text pad: shows SourceValue and gives the entered text in StrOutput.
    /// </summary>
    public class StrKeyPadForm : PadForm
    {
        public string SourceValue = "";
        public string StrOutput = "";

        private readonly TextBox textBox = new TextBox();

        public StrKeyPadForm()
        {
            textBox.Width = 220;
            PadLayout.Controls.Add(textBox);
            AddButtons();
        }

        protected override bool Accept()
        {
            StrOutput = textBox.Text;
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            textBox.Text = SourceValue;
            // Selecting all lets typing replace the old value at once.
            textBox.SelectAll();
            base.OnLoad(e);
        }
    }
}
