using System;
using System.IO;
using System.Windows.Forms;
using PLC.Control.Control;
using PLC.Control.Dialog;

namespace PLC.Control.Main
{
    public static class Base
    {
        /// <summary>
        /// Folder of the program's data files, ending in a path separator.
        /// </summary>
        public static string AppDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData") + Path.DirectorySeparatorChar;

        /// <summary>
        /// What a PLC button does to its bit when pressed.
        /// </summary>
        public enum SetType
        {
            /// <summary>Sets the bit.</summary>
            置,
            /// <summary>Writes the opposite of the bit's shown state.</summary>
            选择改
        }

        /// <summary>The program's main window; work from other threads is invoked on it.</summary>
        public static Form MainForm;

        /// <summary>Name of the logged-in user, written in front of every logged change.</summary>
        public static string LoginName = "";

        /// <summary>When set, the input pads ask for a cause of every change.</summary>
        public static bool CauseEN;

        private static NumPadForm numPad;
        private static TypePadForm typePad;
        private static StrKeyPadForm strKeyPad;
        private static readonly object logLock = new object();

        public static NumPadForm NumPad => numPad ?? (numPad = new NumPadForm());

        public static TypePadForm TypePad => typePad ?? (typePad = new TypePadForm());

        public static StrKeyPadForm StrKeyPad => strKeyPad ?? (strKeyPad = new StrKeyPadForm());

        /// <summary>
        /// Appends a line with the time to the operation log of the day (AppDataPath\Log\yyyy-MM-dd.log).
        /// </summary>
        public static void AddLog(string text)
        {
            lock (logLock)
            {
                string folder = Path.Combine(AppDataPath, "Log");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss.fff") + "," + text + Environment.NewLine);
            }
        }

        /// <summary>
        /// Gives every PLC control inside parent the manual-mode number num.
        /// </summary>
        public static void SetManualNum(System.Windows.Forms.Control parent, int num)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (control is IPLCControl plcControl)
                {
                    plcControl.ManualNum = (uint)num;
                }
                SetManualNum(control, num);
            }
        }
    }
}
