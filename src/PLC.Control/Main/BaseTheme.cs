using System.Drawing;

namespace PLC.Control.Main
{
    /// <summary>
    /// The program's colour theme; forms take their colours from it when it changes.
    /// </summary>
    public static class BaseTheme
    {
        public enum ThemeType
        {
            Dark,
            Light
        }

        public delegate void ThemeChageEventHandler(ThemeType themeType);

        /// <summary>Raised after CurrTheme changed.</summary>
        public static event ThemeChageEventHandler ThemeChage;

        private static ThemeType currTheme = ThemeType.Dark;

        public static ThemeType CurrTheme
        {
            get { return currTheme; }
            set
            {
                if (currTheme != value)
                {
                    currTheme = value;
                    ThemeChage?.Invoke(value);
                }
            }
        }

        public static Color FormBackColor => currTheme == ThemeType.Light ? Color.WhiteSmoke : Color.FromArgb(40, 40, 40);

        public static Color FormForeColor => currTheme == ThemeType.Light ? Color.Black : Color.White;

        /// <summary>
        /// Gives every control inside parent the theme's form colours.
        /// </summary>
        public static void IterateThroughControls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                control.BackColor = FormBackColor;
                control.ForeColor = FormForeColor;
                IterateThroughControls(control);
            }
        }
    }
}
