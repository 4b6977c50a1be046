using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PLC.Control.Forms;
using PLC.Control.Main;
using PLC.YKM;
using static PLC.DispensingEx.DispensingEx;

namespace PLC.Dispensing
{
    /// <summary>
    /// The program's start: a started machine (PLC running, a current product), its dispensing groups
    /// with their PLC values, the PLC cycle, and the main window holding each group's machine panel and
    /// settings page; each group's editor window is opened once the main window is up.
    /// </summary>
    public static class Startup
    {
        /// <summary>Number of dispensing groups the machine has.</summary>
        public const int GroupCount = 2;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Directory.CreateDirectory(Base.AppDataPath);
            PLC.Data.PLC.PLCRun = true;
            PLC.Data.PLC.CurrentID = 1;

            PLCForm main = new PLCForm { ClientSize = new Size(1280, 900), StartPosition = FormStartPosition.CenterScreen };
            Base.MainForm = main;
            TabControl groups = new TabControl { Dock = DockStyle.Fill };
            main.Controls.Add(groups);
            for (int i = 0; i < GroupCount; i++)
            {
                Dispensing dis = CreateGroup(out DisControl panel, out DisSet settings);
                TabPage page = new TabPage(dis.GroupIndex.ToString()) { AutoScroll = true };
                panel.Location = new Point(0, 0);
                settings.Location = new Point(0, panel.Bottom);
                page.Controls.Add(panel);
                page.Controls.Add(settings);
                groups.TabPages.Add(page);
            }

            Timer scan = new Timer { Interval = 10 };
            scan.Tick += (sender, e) => PLC.Data.PLC.Scan();
            scan.Start();
            // An exception inside Shown would end the program; from the message loop it is reported
            // and the main window runs on (the editor windows need WPF).
            main.Shown += (sender, e) => main.BeginInvoke(new Action(OpenEditors));
            Application.Run(main);
        }

        /// <summary>
        /// Adds the next dispensing group: its PLC addresses (a block per group), its machine panel
        /// bound to the group's values and its settings page bound to the same.
        /// </summary>
        public static Dispensing CreateGroup(out DisControl panel, out DisSet settings)
        {
            Dispensing dis = new Dispensing();
            Dispensing.Dis.Add(dis);
            dis.Mode = TableMode.XYZ;
            dis.CameraNum = (int)dis.GroupIndex;
            Dis_Bit bits = YK_Controler.DisBase.Bit_Base[dis.GroupIndex];
            bits.AddrWX = bits.AddrHR = 100 + 10 * dis.GroupIndex;
            bits.AddrDT = 1000 + 200 * (int)dis.GroupIndex;
            panel = new DisControl();
            panel.Init(dis, dis.GroupIndex.ToString());
            settings = new DisSet();
            settings.Init(dis, dis.GroupIndex.ToString());
            return dis;
        }

        /// <summary>Each group's editor window, with every step type to insert and the other groups as copy targets.</summary>
        private static void OpenEditors()
        {
            foreach (Dispensing dis in Dispensing.Dis)
            {
                dis.DisForm = new Kuka.DisForm();
                dis.DisForm.DisEdit.Dis = dis;
                dis.DisForm.DisEdit.EditStr = Enum.GetValues(typeof(DJ_Type)).Cast<DJ_Type>().Where(t => t != DJ_Type.None).ToList();
                dis.DisForm.DisEdit.CopyStr = Dispensing.Dis.Where(d => d != dis).Select(d => d.GroupIndex).ToList();
                dis.DisForm.Show();
            }
        }
    }
}
