// Stand-in for SharpLibrary.WinControls' TabPageEx: a tab page whose title and tool tip show on
// its tab.
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class TabPageEx : TabPage
    {
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string TabTooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public int TabFixedWidth { get; set; }
    }
}
