// Stand-in for SharpLibrary.WinControls' HFloatSkinnedSlider: a horizontal slider over a float
// range. Only the members the program uses.
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class HFloatSkinnedSlider : Control
    {
    }
}
