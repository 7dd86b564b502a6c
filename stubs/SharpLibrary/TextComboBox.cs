// Stand-in for SharpLibrary.WinControls' TextComboBox: a combo box of text items drawn with
// rounded corners.
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class TextComboBox : ComboBox
    {
        public bool DrawRoundedCorners { get; set; }
    }
}
