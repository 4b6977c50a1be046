using System;
using PLC.Data.Main.BaseStructure;

namespace PLC.Control.Control
{
    /// <summary>
    /// A drop-down list whose selected index is the PLC value at Addr.
    /// </summary>
    public class PLCComboBox : MyComboBox
    {
        public int Addr { get; set; }

        private DoubleClass Number => new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyIntW, (ushort)Addr, 0);

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            Number.Value = SelectedIndex;
            base.OnSelectionChangeCommitted(e);
        }

        /// <summary>Selects the entry the value at Addr names.</summary>
        public void ReadPlc()
        {
            int index = (int)Number.Value;
            if (index < Items.Count && index != SelectedIndex) SelectedIndex = index;
        }
    }
}
