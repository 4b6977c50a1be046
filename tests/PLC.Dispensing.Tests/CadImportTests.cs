using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// The DXF import window as far as it runs without the editor: its layout. Its load, filter
    /// and OK handlers read the editor (WPF) and run only on Windows.
    /// </summary>
    public class CadImportTests
    {
        [Fact]
        public void ImportWindowLaysOutItsViewSettingsAndColourChoices()
        {
            using (Kuka.CADForm form = new Kuka.CADForm())
            {
                form.PerformLayout();
                System.Windows.Forms.Control main = form.Controls[0];
                System.Windows.Forms.Control view = main.Controls.Find("imageViewer", false).Single();
                System.Windows.Forms.Control settings = main.Controls.Find("settingsTableLayoutPanel", false).Single();
                System.Windows.Forms.Control colours = settings.Controls.Find("colorTableLayoutPanel", true).Single();

                Assert.Equal(form.ClientRectangle, main.Bounds);
                Assert.True(view.Width > form.ClientSize.Width / 2 && view.Height > form.ClientSize.Height / 2);
                Assert.True(settings.Left >= view.Right && settings.Right <= form.ClientSize.Width);
                Assert.Equal(8, colours.Controls.Count);
                Rectangle area = new Rectangle(Point.Empty, colours.Size);
                Assert.All(colours.Controls.Cast<System.Windows.Forms.Control>(), box => Assert.True(area.Contains(box.Bounds)));
                Assert.Equal(8, colours.Controls.Cast<System.Windows.Forms.Control>().Select(box => box.Location).Distinct().Count());
            }
        }
    }
}
