// Stand-in for SharpLibrary.WinControls' NumericUpDownEx: a NumericUpDown drawn with rounded
// corners.
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class NumericUpDownEx : NumericUpDown
    {
        public bool DrawRoundedCorners { get; set; }
    }
}
