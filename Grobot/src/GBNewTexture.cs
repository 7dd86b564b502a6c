/*
 * Builds the new-texture dialog around native document and preference pointers, which it keeps for
 * rebuilding the map library menu; MapFileDir keeps the chosen map path and its on-screen label in
 * step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Grobot
{
    public partial class GBNewTexture : Form
    {
        public ContextMenuStrip MapLibMenu;
        private unsafe QDocumentBase* m_qDoc;
        private unsafe QPrefs* m_qPrefs;

        public unsafe GBNewTexture(QDocumentBase* doc, QPrefs* prefs)
        {
            InitializeComponent();

            m_qDoc = doc;
            m_qPrefs = prefs;

            texName = "";

            ((NumericUpDown)Tiles).Minimum = Convert.ToDecimal(1.0f);
            ((NumericUpDown)Period).Minimum = Convert.ToDecimal(2.5f);

            // Starts on the default texture type with no map chosen.
            NewDefault.Checked = true;

            MapFileDir = "";

            MapLibMenu = new ContextMenuStrip();
            MapLibMenu.RenderMode = ToolStripRenderMode.ManagerRenderMode;

            MapLibMenu.Font = new Font("Tahoma", 8.25f);

            unsafe
            {
                Module1.BuildMapLibraryMenu(m_qDoc, MapLibMenu, m_qPrefs,
                  new EventHandler(SelectLibraryMapMenu_Click), 32);
            }
        }

        public GBNewTexture() {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the tile and period defaults and clears the map path; 2.5 sits exactly at the
        /// Period minimum set in the constructor.
        /// </summary>
        public void Reset()
        {
            MapFileDir = "";
            ((NumericUpDown)Period).Value = Convert.ToDecimal(2.5f);
            ((NumericUpDown)Tiles).Value = Convert.ToDecimal(3);
        }

        private void SelectLibraryMapMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // The clicked item's Tag is taken as its map path.
            MapFileDir = menuItem.Tag.ToString();
        }

        public string MapFileDir
        {
            get { return mapFilePath; }
            // Setting also updates the label, so an empty value clears the displayed path.
            set { mapFilePath = value; MapFilePath.Text = value; }
        }
    }
}
