using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// The program's button, with a colour theme chosen by name.
    /// </summary>
    public class MyButton : Button
    {
        public enum ColorThemeEnum
        {
            红,
            橙,
            黄
        }

        public ColorThemeEnum ColorTheme { get; set; } = ColorThemeEnum.红;

        /// <summary>Text colour; Color.Empty keeps ForeColor.</summary>
        public Color CustomForeColor
        {
            get { return customForeColor; }
            set
            {
                customForeColor = value;
                if (!value.IsEmpty)
                {
                    ForeColor = value;
                }
            }
        }

        private Color customForeColor = Color.Empty;
    }
}
