using System.Windows.Forms;

namespace PLC.Control.Main
{
    /// <summary>
    /// The program's tool strip look: professional colours with square edges.
    /// </summary>
    public class CustomProfessionalRenderer : ToolStripProfessionalRenderer
    {
        public CustomProfessionalRenderer()
        {
            RoundedEdges = false;
        }
    }
}
