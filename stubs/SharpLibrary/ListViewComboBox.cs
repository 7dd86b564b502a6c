// Stand-in for SharpLibrary.WinControls' ListViewComboBox: a drop-down whose list is a ListView.
// The button opens the list view under the box; choosing an item shows its text and closes it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class ListViewComboBox : ComboBox
    {
        private ListViewEx m_listView = new ListViewEx();
        private ToolStripDropDown m_dropDown = new ToolStripDropDown();

        public ListViewComboBox()
        {
            m_listView.View = View.Details;
            m_listView.FullRowSelect = true;
            m_listView.MultiSelect = false;
            m_listView.SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);
            m_dropDown.Items.Add(new ToolStripControlHost(m_listView));
            DropDownHeight = 1;
        }

        public ListViewEx ListView
        {
            get { return m_listView; }
        }

        public DropDownCloseMode DropDownCloseMode { get; set; }
        public ListViewComboBoxDisplayMode DisplayMode { get; set; }
        public bool DrawRoundedCorners { get; set; }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            m_dropDown.Show(this, new Point(0, Height));
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_listView.SelectedItems.Count > 0)
                Text = m_listView.SelectedItems[0].Text;
            m_dropDown.Close();
        }
    }

    /// <summary>
    /// The list of a ListViewComboBox: a ListView that can leave its columns unsorted, with room
    /// around the text it shows when empty.
    /// </summary>
    public class ListViewEx : ListView
    {
        public bool DisableColumnClickSorting { get; set; }
        public Rectangle EmptyListTextPadding { get; set; }
    }
}
