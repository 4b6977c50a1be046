using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// A split container that names the panel meant to fold away (CollpasePanel).
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
        public enum SplitterPanelEnum
        {
            Panel1
        }

        public SplitterPanelEnum CollpasePanel { get; set; } = SplitterPanelEnum.Panel1;

        /// <summary>Smallest size of Panel1 while it is shown.</summary>
        public int NoCollpasePanel1MinSize
        {
            get { return Panel1MinSize; }
            set { Panel1MinSize = value; }
        }

        /// <summary>Smallest size of Panel2 while it is shown.</summary>
        public int NoCollpasePanel2MinSize
        {
            get { return Panel2MinSize; }
            set { Panel2MinSize = value; }
        }
    }
}
