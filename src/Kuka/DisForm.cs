/*
 * Shows one DisEdit panel filling a dark form, calls its OnLoadComplete after loading outside the
 * designer, and disposes it with the form; while CloseHide is set, a user close only hides the
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Forms;

namespace PLC.Dispensing.Kuka
{
	public class DisForm : PLCForm
	{
		public bool CloseHide;
		private IContainer components;
		public DisEdit DisEdit;

		public DisForm()
		{
			CloseHide = true;
			InitializeComponent();
			Disposed += DisForm_Disposed;
		}

		private void DisForm_Disposed(object sender, EventArgs e)
		{
			DisEdit?.Dispose();
		}

		private void DisForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			DisEdit.OnLoadComplete();
		}

		private void DisForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Other close reasons, such as application exit, still close the form.
			if (CloseHide && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Visible = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DisEdit = new DisEdit();
			SuspendLayout();
			DisEdit.BackColor = Color.FromArgb(40, 40, 40);
			DisEdit.BorderStyle = BorderStyle.FixedSingle;
			DisEdit.Dock = DockStyle.Fill;
			DisEdit.ForeColor = Color.White;
			DisEdit.Location = new Point(0, 0);
			DisEdit.LogName = "";
			DisEdit.Name = "";
			DisEdit.ShowObject = false;
			DisEdit.ShowRunCurve = false;
			DisEdit.Size = new Size(886, 692);
			DisEdit.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(40, 40, 40);
			ClientSize = new Size(886, 692);
			Controls.Add(DisEdit);
			Name = "";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "";
			FormClosing += DisForm_FormClosing;
			Load += DisForm_Load;
			ResumeLayout(false);
		}
	}
}
