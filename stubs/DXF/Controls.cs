// Stand-in for the WinForms helpers that ship with the maker's DXF import library
// Garretor.DXFParser (the tool strip, status strip and renderer of its drawing window): plain
// subclasses of the standard controls.
using System.Windows.Forms;

namespace Garretor.DXFParser
{
    public class MyToolStrip : ToolStrip
    {
    }

    public class MyStatusStrip : StatusStrip
    {
    }

    public class CustomStripRenderer : ToolStripProfessionalRenderer
    {
    }
}
