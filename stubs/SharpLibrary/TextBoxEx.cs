// Stand-in for SharpLibrary.WinControls' TextBoxEx: a text box.
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class TextBoxEx : TextBox
    {
    }
}
