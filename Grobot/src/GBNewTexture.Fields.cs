/*
 * Declares the dialog's controls and the state it hands back to its caller.
 */
using System.Windows.Forms;

namespace Grobot
{
    partial class GBNewTexture
    {
        private SharpLibrary.WinControls.TextBoxEx TextureName;
        private Button OK;
        private Button Cancel;
        private Label label1;

        /// <summary>
        /// Results for the caller, filled by OK_Click when Create is pressed; before that texName
        /// is empty after the full constructor and the others keep their defaults.
        /// </summary>
        public string texName;
        public int texType;
        public float texTiles;
        public float texPeriod;

        private RadioButton NewSimple;
        private RadioButton NewBuildFromMap;
        private RadioButton NewDefault;
        private SharpLibrary.WinControls.ButtonEx SelectLibraryMap;
        /// <summary>
        /// Backing store for MapFileDir, whose setter also copies the path into the MapFilePath
        /// label.
        /// </summary>
        private string mapFilePath;
        private Label MapFilePath;
        private SharpLibrary.WinControls.NumericUpDownEx Period;
        private SharpLibrary.WinControls.NumericUpDownEx Tiles;
        private SharpLibrary.WinControls.ButtonEx SelectMapFromFile;
        private SharpLibrary.WinControls.ButtonEx TilePeriodDefaults;
        private SharpLibrary.WinControls.LineControl lineControl2;
        private SharpLibrary.WinControls.LineControl lineControl1;
        private ToolTip toolTip1;
        private Label label6;

    }
}
