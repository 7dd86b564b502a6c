// Stand-in for SharpLibrary.WinControls' TabControlEx: a tab control of TabPageEx pages with
// tab styles. Only the members the program's forms set; the style values are held.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class TabControlEx : TabControl, ISupportInitialize
    {
        private OneNoteColors m_oneNoteCustomColors = new OneNoteColors();

        public TabsStyle TabsStyle { get; set; }
        public TabsFitting TabsFitting { get; set; }
        public TabsLocation TabsLocation { get; set; }
        public bool ShowFixedWidthTooltip { get; set; }
        public bool ShowIcon { get; set; }
        public int FixedWidth { get; set; }

        public OneNoteColors OneNoteCustomColors
        {
            get { return m_oneNoteCustomColors; }
        }

        /// <summary>
        /// The index of the selected page.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The colours of the OneNote tab style.
    /// </summary>
    public class OneNoteColors
    {
        public Color LightLightColor { get; set; }
        public Color LightColor { get; set; }
        public Color DarkColor { get; set; }
        public Color DarkDarkColor { get; set; }
        public Color FillColor { get; set; }
    }
}
