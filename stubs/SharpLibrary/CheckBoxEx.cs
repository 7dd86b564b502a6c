// Stand-in for SharpLibrary.WinControls' CheckBoxEx: a check box with a visual style.
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class CheckBoxEx : CheckBox
    {
        public VisualStyle VisualStyle { get; set; }
    }
}
