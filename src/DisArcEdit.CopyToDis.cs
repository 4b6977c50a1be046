/*
 * Declares nested types for the DisArcEdit control: a copy-event callback signature, a direction
 * enum, and a boolean work delegate.
 */
using System.Windows.Forms;

namespace PLC.Dispensing//划弧
{
    public partial class DisArcEdit : UserControl
    {
        #region Event

        public delegate void CopyToDisEventHandler(DisArcEdit Control, int CopyNum, int EditNum);

        /// <summary>
        /// Stored as ushort; members take values 0 to 3 in declared order.
        /// </summary>
        public enum DirType : ushort
        {
            上,
            下,
            左,
            右
        }

        public delegate bool Work();

        #endregion
    }
}
