using System.Windows.Forms;

namespace PLC.Control.Forms
{
    /// <summary>
    /// Base of the program's forms.
    /// </summary>
    public class PLCForm : Form
    {
        private static Screen currentScreen;

        /// <summary>The screen the program works on; the primary screen unless set.</summary>
        public static Screen CurrentScreen
        {
            get { return currentScreen ?? Screen.PrimaryScreen; }
            set { currentScreen = value; }
        }
    }
}
