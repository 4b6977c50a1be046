/*
 * Partial-class helpers for the dispensing editor's 3D view: they redraw the selection marker,
 * stop the refresh timer and refresh the view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ExtendedRecord = System.Collections.Generic.Dictionary<string, object>;
using BrightIdeasSoftware;
using System.Reflection.Emit;
using System.Windows.Media.Media3D;
using PLC.Data;
using PLC.YKM;
using static PLC.YKM.MotorAxel;
using System.Security.Cryptography;
using PLC.Control;
using HelixToolkit.Wpf;


namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        private void RefreshSelectedPointMarker()
        {
            ((ScreenSpaceVisual3D)pointsVisual).Points.Clear();
            View3D1.Overlays[Program.dd(32193, 32210)].Clear();
            AddPoint(null, SelectionPosition);
        }

        #region 功能函数
        private void StopRefreshTimer()
        {
            if (timer4.Enabled)
                timer4.Stop();
        }
        #endregion

        #region 3D视图模块
        private void Refresh3DView()
        {
            // Refreshing the view is just the m_LineBlink call.
            m_LineBlink();
        }
        #endregion
    }
}
