using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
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

        private GBPluginHost m_pluginHost;
        private GBPeriodicTimer m_scriptTimer;
        private GBAppMessageFilter m_msgFilter;

        public GBMainWnd()
        {
            InitializeComponent();

            qPrefs = Module1.NewPrefs();
            qDoc = Module1.NewDocument();
            qView = qDoc->renderView;
            m_pluginHost = new GBPluginHost((QDocumentBase*)qDoc);

            // The left mouse on the primary view drives the current script.
            m_scriptTimer = new GBPeriodicTimer(new GBTimerDelegate(ScriptPeriodic), new GBTimerDelegate(ScriptRedraw),
                new GBTimerDelegate(ScriptRedraw), this, PrimaryView, 50);
            m_msgFilter = new GBAppMessageFilter(PrimaryView, m_scriptTimer, (QDocumentBase*)qDoc);
            Application.AddMessageFilter(m_msgFilter);

            LoadPlugins(Path.Combine(Path.GetDirectoryName(typeof(GBMainWnd).Assembly.Location), "Plugins"));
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
            AvailablePlugin[] plugins = GBPluginResources.FindPlugins(path, "IPlugin");
            if (plugins == null)
                return;

            foreach (AvailablePlugin available in plugins)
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

            AvailablePlugin[] scripts = GBPluginResources.FindPlugins(path, "IScript");
            if (scripts == null)
                return;
            foreach (AvailablePlugin available in scripts)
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

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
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
            }
            if (m_msgFilter != null)
            {
                Application.RemoveMessageFilter(m_msgFilter);
                m_scriptTimer.Stop();
                m_msgFilter = null;
            }
            if (qDoc != null)
            {
                Module1.DeleteDocument(qDoc);
                qDoc = null;
                qView = null;
                Module1.delete(qPrefs);
            }
            base.Dispose(disposing);
        }
    }
}
