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
        private GBFogWin m_fogWin;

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

        private void ContrastMenuItem_Click(object sender, EventArgs e)
        {
            using (GBContrast dlg = new GBContrast((QDocumentBase*)qDoc, qView))
                dlg.ShowDialog(this);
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
