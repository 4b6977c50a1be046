using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    /// <summary>
    /// 点胶编辑UI
    /// </summary>
    public partial class DisEdit : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The 1 ms interval applies to each later Start; the tick leaves the timer stopped.
            timer4.Interval = 1;
            timer4.Stop();
            UpdateNeedlePosition();
        }
    }
}
