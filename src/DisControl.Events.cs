/*
 * Runtime behaviour of the DisControl user control: showing and hiding its panels and labels from
 * configuration flags, syncing a camera toggle button, and cascading log names through its child
 * controls. The visibility helpers only read the Is* flags and set Visible, so each one can be
 * re-run whenever a flag changes. The camera handlers index
 * Camera.Camera.Cam.cloneobject.visionOperates with c_NdividualImage1.TextStr - 1, treating
 * TextStr as one-based. Every camera access first checks DesignMode and that Cam is not null.
 */
using System;
using System.Windows.Forms;

using PLC.Dispensing.Camera;
using PLC.Control.Control;
using ZalbetoAvision;
namespace PLC.Dispensing
{
    public partial class DisControl : UserControl
    {
        /// <summary>
        /// Controls ending in B2 need both IsDoubleY and IsDoublePanle; the A2 ones need only
        /// IsDoublePanle.
        /// </summary>
        private void UpdatePanelVisibility()
        {
            p基准B2.Visible = IsDoubleY && IsDoublePanle;
            p基准A2.Visible = IsDoublePanle;
            p平台B真空2.Visible = IsDoubleY && IsDoublePanle;
            p平台A真空2.Visible = IsDoublePanle;
        }

        private void UpdatePlatformCylinderVisibility()
        {
            p平台A升降.Visible = IsPlatformCylinder;
            p平台B升降.Visible = IsPlatformCylinder && IsDoubleY;
        }

        private void UpdateWipeCylinderVisibility()
        {
            p擦胶气缸.Visible = IsCJCylinder;
        }

        private void UpdateFOFVisibility()
        {
            pFOF检测1.Visible = IsFOF;
            pFOF检测2.Visible = IsFOF;
            pFOF启用.Visible = IsFOF;
        }

        private void UpdateUVVisibility()
        {
            p固化启用.Visible = IsUV;
            // The two lift expressions match UpdateUVCylinderVisibility, so calling either method
            // leaves them consistent. With IsUV true and IsDoubleY false, every B control here is
            // hidden.
            p固化A升降.Visible = IsUV && IsUVCylinder;
            p固化A位置.Visible = IsUV;
            pUVA.Visible = IsUV;
            p固化B升降.Visible = IsUV && IsDoubleY && IsUVCylinder;
            p固化B位置.Visible = IsUV && IsDoubleY;
            pUVB.Visible = IsUV && IsDoubleY;
            luv1.Visible = IsUV;
            luv2.Visible = IsUV;
            D固化时间.Visible = IsUV;
            luv3.Visible = IsUV;
            luv4.Visible = IsUV;
            L固化位置A.Visible = IsUV;
            luv5.Visible = IsUV;
            luv6.Visible = IsUV;
            L固化位置B.Visible = IsUV;
        }

        private void UpdateUVCylinderVisibility()
        {
            p固化A升降.Visible = IsUV && IsUVCylinder;
            p固化B升降.Visible = IsUV && IsDoubleY && IsUVCylinder;
        }

        /// <summary>
        /// SetTrigger runs only outside the designer, with a camera present, a positive TextStr and
        /// a selected combo item. The selected index picks the job in curEngine.L_jobList whose
        /// ProjectID is passed; TextStr 1 maps to index 0.
        /// </summary>
        private void DisControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (Camera.Camera.Cam != null)
                {
                    if (c_NdividualImage1.TextStr > 0)
                    {
                        if (myComboBox1.SelectedIndex >= 0)
                            Camera.Camera.Cam.SetTrigger(c_NdividualImage1.TextStr - 1, Project.Instance.curEngine.L_jobList[myComboBox1.SelectedIndex].ProjectInfo.ProjectID);
                    }
                }
            }
        }

        private void ToggleCamButton_Click(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (Camera.Camera.Cam != null && c_NdividualImage1.TextStr > 0)
                {
                    // Indexes with TextStr - 1, so the same positive check used on load guards
                    // this block.
                    Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool = !Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool;
                    // The button shows the flag's value after the flip, so it stays in step with
                    // the stored Cambool.
                    plcButton6.Checked = Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool;
                }
            }
        }

        private void ClearRoiButton_Click(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (Camera.Camera.Cam != null)
                {
                    Camera.Camera.Cam.ClearRoi();
                }
            }
        }

        /// <summary>
        /// In the designer only UI() runs. At runtime the list is rebuilt on each resize, and
        /// clearing it first stops entries from piling up: it always ends with 21 items, 0 to 20.
        /// </summary>
        private void DisControl_Resize(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                UI();
                return;
            }
            U间隔.Items.Clear();
            for (int a = 0; a <= 20; a++)
                U间隔.Items.Add(a);
        }

        private void DisControl_SizeChanged(object sender, EventArgs e)
        {
            // Forces a repaint whenever the size changes.
            Invalidate();
        }

        private void DisControl_Enter(object sender, EventArgs e)
        {
            // On focus entry the button is re-synced from the stored Cambool, using the same
            // guards as the toggle handler.
            if (DesignMode) return;
            if (!DesignMode && Camera.Camera.Cam != null && c_NdividualImage1.TextStr > 0)
                plcButton6.Checked = Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool;
        }

        /// <summary>
        /// Walks the control tree depth-first. A control with children is not renamed itself; only
        /// its leaf descendants are. For Name "Disp" and LogName "Save" the result is "Disp_Save".
        /// A second call adds the prefix again, giving "Disp_Disp_Save".
        /// </summary>
        public static void LogNameEx(System.Windows.Forms.Control parent, string Name)
        {
            foreach (System.Windows.Forms.Control item in parent.Controls)
            {
                if (item.HasChildren)
                {
                    DisControl.LogNameEx(item, Name);
                }
                else
                {
                    if (item is PLCButton)
                    {
                        (item as PLCButton).LogName = Name + "_" + (item as PLCButton).LogName;
                    }
                    else if (item is PLCNumInput)
                    {
                        (item as PLCNumInput).LogName = Name + "_" + (item as PLCNumInput).LogName;
                    }
                    else if (item is PLCComboBox)
                    {
                        (item as PLCComboBox).LogName = Name + "_" + (item as PLCComboBox).LogName;
                    }
                    else if (item is PLCCheckBox)
                    {
                        (item as PLCCheckBox).LogName = Name + "_" + (item as PLCCheckBox).LogName;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, before the
            // base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
