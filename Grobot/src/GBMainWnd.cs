using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxCalnoNia;
using GBGeometry;
using GBInterfaces;

namespace Grobot
{
    /// <summary>
    /// The main window: the document and its primary view, the menus that open the tool windows,
    /// and the panels of the plug-ins found in the Plugins folder beside Grobot.exe.
    /// </summary>
    public unsafe partial class GBMainWnd : Form
    {
        public QDocument* qDoc;
        public QRenderView* qView;
        public QPrefs* qPrefs;
        public bool m_showCrop;
        public GBAnimOutSettings OutPutSettingsDlg;
        public TemporalSettings TemporalSettingsDlg;

        // The menus of library files; the library pane clears them when their files change.
        public ContextMenuStrip TextureEditorMapSelectMenu = new ContextMenuStrip();
        public ContextMenuStrip MorphBotSelectMenu = new ContextMenuStrip();
        public List<ToolStripMenuItem> UserBotsMIList = new List<ToolStripMenuItem>();
        public ContextMenuStrip ToadTextureMenu = new ContextMenuStrip();
        public ContextMenuStrip TextureEditorAssignTilingMenu = new ContextMenuStrip();
        public ContextMenuStrip TextureSelectMenu = new ContextMenuStrip();
        public ContextMenuStrip SelectedObjsTextureMenu = new ContextMenuStrip();

        private GBPluginHost m_pluginHost;
        private GBPeriodicTimer m_scriptTimer;
        private GBAppMessageFilter m_msgFilter;
        private GBFogWin m_fogWin;
        private AxwodAppUpdate m_appUpdate;
        private NumericInput m_numericInput;
        private QObjectBlob m_numericBlob;
        private GradientEditor m_gradientEditor;
        private GBLibrary m_library;
        private AnimationSettings* m_animSettings;

        public GBMainWnd()
        {
            InitializeComponent();

            qPrefs = Module1.NewPrefs();
            qDoc = Module1.NewDocument();
            qView = qDoc->renderView;
            m_library = new GBLibrary(this, qDoc, qPrefs);
            m_library.GetSharpTV().Dock = DockStyle.Fill;
            LibraryPanel.Controls.Add(m_library.GetSharpTV());
            m_pluginHost = new GBPluginHost((QDocumentBase*)qDoc);
            m_animSettings = Module1.NewOutputSettings(qDoc);
            TemporalSettingsDlg = new TemporalSettings(this);
            OutPutSettingsDlg = new GBAnimOutSettings(this, m_animSettings);

            // The left mouse on the primary view drives the current script.
            m_scriptTimer = new GBPeriodicTimer(new GBTimerDelegate(ScriptPeriodic), new GBTimerDelegate(ScriptRedraw),
                new GBTimerDelegate(ScriptRedraw), this, PrimaryView, 50);
            m_msgFilter = new GBAppMessageFilter(PrimaryView, m_scriptTimer, (QDocumentBase*)qDoc);
            Application.AddMessageFilter(m_msgFilter);

            LoadPlugins(Path.Combine(Path.GetDirectoryName(typeof(GBMainWnd).Assembly.Location), "Plugins"));
        }

        private void GBMainWnd_Load(object sender, EventArgs e)
        {
            if (qPrefs->bCheckUpdates)
                CheckForUpdates();
        }

        /// <summary>
        /// Closes even where a tool window it owns cancels its own close to hide it (on .NET
        /// Framework an owner's close asks its owned forms first), and saves the preferences for
        /// the next start.
        /// </summary>
        private void GBMainWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
            Module1.SavePrefs(qPrefs);
        }

        /// <summary>
        /// Asks the update component to check for program updates; AppUpdate_CheckDone reports what
        /// it found. Where the component can't be created (it is an ActiveX control), that is
        /// reported instead.
        /// </summary>
        private void CheckForUpdates()
        {
            try
            {
                m_appUpdate = new AxwodAppUpdate();
                m_appUpdate.CheckDone += new _IwodAppUpdateEvents_CheckDoneEventHandler(AppUpdate_CheckDone);
                m_appUpdate.CloseApp += new EventHandler(AppUpdate_CloseApp);
                m_appUpdate.CreateControl();
                m_appUpdate.Check(Type.Missing, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not check for updates: " + ex.Message, "Grobot");
            }
        }

        private void AppUpdate_CheckDone(object sender, _IwodAppUpdateEvents_CheckDoneEvent e)
        {
            string report;
            if (e.errorCode != 0)
                report = "The update check failed: " + e.errorText;
            else if (e.newFiles > 0)
                report = e.newFiles + " updated files are available.";
            else
                report = "Grobot is up to date.";
            MessageBox.Show(this, report, "Grobot");
        }

        /// <summary>
        /// The update component asks the program to close, so that it can replace its files.
        /// </summary>
        private void AppUpdate_CloseApp(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The size of the primary view, in pixels.
        /// </summary>
        public Size PrimaryViewSize()
        {
            return PrimaryView.ClientSize;
        }

        /// <summary>
        /// Starts each IPlugin class found in the folder with the host and shows each panel it
        /// returns as a page under its panel name; initializes each IScript class there and lists
        /// it in the Scripts menu.
        /// </summary>
        public void LoadPlugins(string path)
        {
            if (!Directory.Exists(path))
                return;
            // FindPlugins gives null where it finds none.
            foreach (AvailablePlugin available in GBPluginResources.FindPlugins(path, "IPlugin") ?? new AvailablePlugin[0])
            {
                IPlugin plugin = GBPluginResources.CreateInstance(available) as IPlugin;
                if (plugin == null)
                    continue;

                string name = available.m_className;
                string[] panelNames = null;
                UserControl[] panels = plugin.Initialize(m_pluginHost, ref name, ref panelNames);
                if (panels == null)
                    continue;
                for (int i = 0; i < panels.Length; i++)
                {
                    TabPage page = new TabPage(panelNames != null && i < panelNames.Length ? panelNames[i] : name);
                    panels[i].Dock = DockStyle.Fill;
                    page.Controls.Add(panels[i]);
                    PluginPanels.TabPages.Add(page);
                }
            }

            foreach (AvailablePlugin available in GBPluginResources.FindPlugins(path, "IScript") ?? new AvailablePlugin[0])
            {
                IScript script = GBPluginResources.CreateInstance(available) as IScript;
                if (script == null)
                    continue;

                string name = available.m_className;
                script.Initialize(m_pluginHost, ref name);
                ToolStripMenuItem item = new ToolStripMenuItem(name);
                item.Tag = script;
                item.Click += new EventHandler(ScriptMenuItem_Click);
                ScriptsMenu.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Makes the clicked script the current one.
        /// </summary>
        private void ScriptMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in ScriptsMenu.DropDownItems)
                item.Checked = item == sender;
            m_msgFilter.m_script = (IScript)((ToolStripMenuItem)sender).Tag;
        }

        private void ScriptPeriodic(object obj)
        {
            IScript script = m_msgFilter.m_script;
            if (script != null)
                script.LMouseDownPeriodic();
        }

        private void ScriptRedraw(object obj)
        {
            Module1.mce(qView, true);
        }

        /// <summary>
        /// Shows the gradient editor, made on first use; closing it only hides it.
        /// </summary>
        private void GradientsMenuItem_Click(object sender, EventArgs e)
        {
            if (m_gradientEditor == null)
                m_gradientEditor = new GradientEditor(this);
            m_gradientEditor.Show();
        }

        /// <summary>
        /// Shows the Output window, for a still image, a movie or the UniMesh.
        /// </summary>
        private void OutputMenuItem_Click(object sender, EventArgs e)
        {
            OutPutSettingsDlg.ConfigFor(sender == OutputImageMenuItem ? 0 : sender == OutputMovieMenuItem ? 1 : 2);
            OutPutSettingsDlg.SetExportOptionsFromDoc();
            if (!OutPutSettingsDlg.Visible)
                OutPutSettingsDlg.Show(this);
            else
                OutPutSettingsDlg.BringToFront();
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog writes the view's filters as its sliders move; Cancel puts back those the
        /// view had when it opened.
        /// </summary>
        private void ContrastMenuItem_Click(object sender, EventArgs e)
        {
            double contrast = qView->contrast, saturation = qView->saturation, brightness = qView->brightness, hue = qView->hue;
            using (GBContrast dlg = new GBContrast((QDocumentBase*)qDoc, qView))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    qView->contrast = contrast;
                    qView->saturation = saturation;
                    qView->brightness = brightness;
                    qView->hue = hue;
                    Module1.mce(qView, true);
                }
            }
        }

        /// <summary>
        /// Shows the fog window, made once and owned by this window, whose document it adjusts.
        /// </summary>
        private void FogMenuItem_Click(object sender, EventArgs e)
        {
            if (m_fogWin == null)
            {
                m_fogWin = new GBFogWin();
                m_fogWin.Owner = this;
            }
            m_fogWin.Show();
        }

        /// <summary>
        /// Places the selection in the default group, a new group of the given name or the group
        /// picked from the document's groups.
        /// </summary>
        private void SelectionToGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (SelectionToGroup dlg = new SelectionToGroup((QDocumentBase*)qDoc))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                QGroup* group = null;
                if (dlg.Option == 1)
                    group = Module1.NewGroup((QDocumentBase*)qDoc, dlg.NewGroupName);
                else if (dlg.Option == 2)
                    group = dlg.m_selGroup;
                Module1.GroupSelection((QDocumentBase*)qDoc, group);
            }
        }

        /// <summary>
        /// Offers the scale and trim-role choices and, on Add, drops the objects into the touched
        /// cluster with the settings chosen.
        /// </summary>
        private void DropClusterMenuItem_Click(object sender, EventArgs e)
        {
            using (DropCluster dlg = new DropCluster())
            {
                dlg.scaleDropDown.Items.AddRange(new object[] { "Cluster Scaling", "Dropped Obj Scaling" });
                dlg.trimRoleDropDown.Items.AddRange(new object[] { "Dropped Obj Roles", "Cluster Roles" });
                dlg.scaleDropDown.SelectedIndex = 0;
                dlg.trimRoleDropDown.SelectedIndex = 0;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                GBDropClusterSettings drop = new GBDropClusterSettings();
                drop.custom = dlg.customRadio.Checked;
                drop.location = dlg.worldCenterRadio.Checked ? 1 : dlg.objCenterRadio.Checked ? 2 : dlg.touchPointRadio.Checked ? 3 : 0;
                drop.alignToObject = dlg.alignObjCheck.Checked;
                drop.scale = dlg.scaleDropDown.SelectedIndex;
                drop.scalePercent = dlg.scaleSlider.Value;
                drop.trimRoles = dlg.trimRoleDropDown.SelectedIndex;
                Module1.DropIntoCluster((QDocumentBase*)qDoc, &drop);
            }
        }

        private void NewTextureMenuItem_Click(object sender, EventArgs e)
        {
            using (GBNewTexture dlg = new GBNewTexture((QDocumentBase*)qDoc, qPrefs))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Module1.NewTexture((QDocumentBase*)qDoc, dlg.texName, dlg.texType, dlg.texTiles, dlg.texPeriod, dlg.MapFileDir);
            }
        }

        /// <summary>
        /// Makes the current document the template for new documents.
        /// </summary>
        public void UpdateTemplate()
        {
            Module1.UpdateTemplate((QDocumentBase*)qDoc, qPrefs);
        }

        /// <summary>
        /// The dialog's check boxes write the preferences as they are clicked; OK keeps Use Template.
        /// </summary>
        private void PrefsMenuItem_Click(object sender, EventArgs e)
        {
            using (GBPrefs dlg = new GBPrefs(this))
            {
                dlg.ExclGeom = qPrefs->ExcludeGeometry;
                dlg.UseGLLists = qPrefs->UseGDIList;
                dlg.CheckUpdates = qPrefs->bCheckUpdates;
                dlg.UseTmpl = qPrefs->UseTemplate;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    qPrefs->UseTemplate = dlg.UseTmpl;
            }
        }

        private void ObjectTagMenuItem_Click(object sender, EventArgs e)
        {
            QObjectBlob blob = Module1.SelectedBlob((QDocumentBase*)qDoc);
            if (blob == null)
                return;
            using (ObjectTagBox dlg = new ObjectTagBox())
            {
                dlg.TagString = blob.tag;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    blob.tag = dlg.TagString;
            }
        }

        /// <summary>
        /// Scales every object's strip by the percentage chosen.
        /// </summary>
        private void StripScaleMenuItem_Click(object sender, EventArgs e)
        {
            List<GBObject> objects = Module1.DocumentObjects((QDocumentBase*)qDoc);
            if (objects.Count == 0)
                return;
            using (GBStripObjScale dlg = new GBStripObjScale())
            {
                dlg.PercentScale = 100;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (GBObject obj in objects)
                    {
                        QObjectBlob blob = Module1.ObjectBlob(obj);
                        blob.stripScale = blob.stripScale * dlg.PercentScale / 100.0;
                    }
                    Module1.mce(qView, true);
                }
            }
        }

        /// <summary>
        /// The spinners of the numeric input window: position, rotation, then the ten parameters.
        /// </summary>
        private NumericUpDown[] NumericBoxes()
        {
            NumericInput n = m_numericInput;
            return new NumericUpDown[] { n.posx, n.posy, n.posz, n.rotx, n.roty, n.rotz,
                n.par0, n.par1, n.par2, n.par3, n.par4, n.par5, n.par6, n.par7, n.par8, n.par9 };
        }

        /// <summary>
        /// Shows the numeric input window filled from the selected object; each number changed
        /// there goes to that object at once.
        /// </summary>
        private void NumericInputMenuItem_Click(object sender, EventArgs e)
        {
            QObjectBlob blob = Module1.SelectedBlob((QDocumentBase*)qDoc);
            if (blob == null)
                return;
            if (m_numericInput == null)
            {
                m_numericInput = new NumericInput(this);
                foreach (NumericUpDown box in NumericBoxes())
                    box.ValueChanged += new EventHandler(NumericInput_ValueChanged);
            }
            // Filling writes nothing back.
            m_numericBlob = null;
            NumericUpDown[] boxes = NumericBoxes();
            for (int i = 0; i < 3; i++)
            {
                boxes[i].Value = (decimal)blob.pos[i];
                boxes[i + 3].Value = (decimal)blob.rot[i];
            }
            for (int i = 0; i < 10; i++)
                boxes[i + 6].Value = (decimal)blob.par[i];
            m_numericBlob = blob;
            m_numericInput.Show();
            m_numericInput.Activate();
        }

        private void NumericInput_ValueChanged(object sender, EventArgs e)
        {
            if (m_numericBlob == null)
                return;
            int i = Array.IndexOf(NumericBoxes(), sender);
            double v = (double)((NumericUpDown)sender).Value;
            if (i < 3)
                m_numericBlob.pos[i] = v;
            else if (i < 6)
                m_numericBlob.rot[i - 3] = v;
            else
                m_numericBlob.par[i - 6] = v;
            Module1.mce(qView, true);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_numericInput != null)
                    m_numericInput.Dispose();
                if (m_appUpdate != null)
                    m_appUpdate.Dispose();
                if (m_gradientEditor != null)
                    m_gradientEditor.Dispose();
            }
            if (m_msgFilter != null)
            {
                Application.RemoveMessageFilter(m_msgFilter);
                m_scriptTimer.Stop();
                m_msgFilter = null;
            }
            if (qDoc != null)
            {
                m_library.Dispose();
                OutPutSettingsDlg.Dispose();
                TemporalSettingsDlg.Dispose();
                Module1.delete(m_animSettings);
                Module1.DeleteDocument(qDoc);
                qDoc = null;
                qView = null;
                Module1.delete(qPrefs);
            }
            base.Dispose(disposing);
        }
    }
}
