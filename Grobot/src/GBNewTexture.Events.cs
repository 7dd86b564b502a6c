/*
 * Event handlers for the new-texture dialog: both map buttons set MapFileDir and switch the choice
 * to building from a map, and OK_Click copies the form's choices into the public tex fields that
 * callers read after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Grobot
{
    public partial class GBNewTexture
    {
        private void OK_Click(object sender, EventArgs e)
        {
            texName = TextureName.Text;

            // Type code: 2 is simple, 1 is built from a map, and 0 is the default tiled and mapped
            // texture.
            if (NewSimple.Checked)
            {
                texType = 2;
            }
            else if (NewBuildFromMap.Checked)
            {
                texType = 1;
            }
            else
            {
                texType = 0;
            }

            texPeriod = (float)Period.Value;

            texTiles = (float)Tiles.Value;
        }

        /// <summary>
        /// Rebuilds the library menu on each click and opens it just below the button; the map
        /// radio is checked even if no item is then picked.
        /// </summary>
        private unsafe void SelectLibraryMap_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.BuildMapLibraryMenu(m_qDoc, MapLibMenu, m_qPrefs,
                      new EventHandler(SelectLibraryMapMenu_Click), 32);

            Point p = new Point(0, SelectLibraryMap.Height);
            MapLibMenu.Show(SelectLibraryMap, p);
            NewBuildFromMap.Checked = true;
        }
        
        private void SelectMapFromFile_MouseClick(object sender, MouseEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Title = "Select Map File";

            dlg.Filter = "All Formats|*.tif|TIF (*.tif)|*.tif";

            // Cancelling the file dialog leaves the current path and radio choice unchanged.
            if (Module1.ShowOpenFileDialog(this, dlg) == DialogResult.OK)
            {
                MapFileDir = dlg.FileName;
                NewBuildFromMap.Checked = true;
            }
        }

        private void TilePeriodDefaults_MouseClick(object sender, MouseEventArgs e)
        {
            Reset();
        }

        private void GBNewTexture_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
