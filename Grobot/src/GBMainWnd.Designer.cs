#pragma warning disable 1591

namespace Grobot
{
    public partial class GBMainWnd
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutputImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutputMovieMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OutputUniMeshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PrefsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ObjectTagMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NumericInputMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StripScaleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectionToGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DropClusterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewTextureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ContrastMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GradientsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScriptsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PrimaryView = new System.Windows.Forms.Panel();
            this.PluginPanels = new System.Windows.Forms.TabControl();
            this.LibraryPanel = new System.Windows.Forms.Panel();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.EditMenu,
            this.ToolsMenu,
            this.ScriptsMenu});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(984, 24);
            this.MainMenu.TabIndex = 0;
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OutputImageMenuItem,
            this.OutputMovieMenuItem,
            this.OutputUniMeshMenuItem,
            this.ExitMenuItem});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Text = "&File";
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Text = "E&xit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // OutputImageMenuItem
            // 
            this.OutputImageMenuItem.Name = "OutputImageMenuItem";
            this.OutputImageMenuItem.Text = "Render &Image...";
            this.OutputImageMenuItem.Click += new System.EventHandler(this.OutputMenuItem_Click);
            // 
            // OutputMovieMenuItem
            // 
            this.OutputMovieMenuItem.Name = "OutputMovieMenuItem";
            this.OutputMovieMenuItem.Text = "Render &Movie...";
            this.OutputMovieMenuItem.Click += new System.EventHandler(this.OutputMenuItem_Click);
            // 
            // OutputUniMeshMenuItem
            // 
            this.OutputUniMeshMenuItem.Name = "OutputUniMeshMenuItem";
            this.OutputUniMeshMenuItem.Text = "Export &UniMesh...";
            this.OutputUniMeshMenuItem.Click += new System.EventHandler(this.OutputMenuItem_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrefsMenuItem,
            this.ObjectTagMenuItem,
            this.NumericInputMenuItem,
            this.StripScaleMenuItem,
            this.SelectionToGroupMenuItem,
            this.DropClusterMenuItem,
            this.NewTextureMenuItem});
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Text = "&Edit";
            // 
            // PrefsMenuItem
            // 
            this.PrefsMenuItem.Name = "PrefsMenuItem";
            this.PrefsMenuItem.Text = "&Preferences...";
            this.PrefsMenuItem.Click += new System.EventHandler(this.PrefsMenuItem_Click);
            // 
            // ObjectTagMenuItem
            // 
            this.ObjectTagMenuItem.Name = "ObjectTagMenuItem";
            this.ObjectTagMenuItem.Text = "Object &Tag...";
            this.ObjectTagMenuItem.Click += new System.EventHandler(this.ObjectTagMenuItem_Click);
            // 
            // NumericInputMenuItem
            // 
            this.NumericInputMenuItem.Name = "NumericInputMenuItem";
            this.NumericInputMenuItem.Text = "&Numeric Input...";
            this.NumericInputMenuItem.Click += new System.EventHandler(this.NumericInputMenuItem_Click);
            // 
            // StripScaleMenuItem
            // 
            this.StripScaleMenuItem.Name = "StripScaleMenuItem";
            this.StripScaleMenuItem.Text = "&Scale Strip Objects...";
            this.StripScaleMenuItem.Click += new System.EventHandler(this.StripScaleMenuItem_Click);
            // 
            // SelectionToGroupMenuItem
            // 
            this.SelectionToGroupMenuItem.Name = "SelectionToGroupMenuItem";
            this.SelectionToGroupMenuItem.Text = "Selection to &Group...";
            this.SelectionToGroupMenuItem.Click += new System.EventHandler(this.SelectionToGroupMenuItem_Click);
            // 
            // DropClusterMenuItem
            // 
            this.DropClusterMenuItem.Name = "DropClusterMenuItem";
            this.DropClusterMenuItem.Text = "&Drop Options...";
            this.DropClusterMenuItem.Click += new System.EventHandler(this.DropClusterMenuItem_Click);
            // 
            // NewTextureMenuItem
            // 
            this.NewTextureMenuItem.Name = "NewTextureMenuItem";
            this.NewTextureMenuItem.Text = "New Te&xture...";
            this.NewTextureMenuItem.Click += new System.EventHandler(this.NewTextureMenuItem_Click);
            // 
            // ToolsMenu
            // 
            this.ToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContrastMenuItem,
            this.FogMenuItem,
            this.GradientsMenuItem});
            this.ToolsMenu.Name = "ToolsMenu";
            this.ToolsMenu.Text = "&Tools";
            // 
            // ContrastMenuItem
            // 
            this.ContrastMenuItem.Name = "ContrastMenuItem";
            this.ContrastMenuItem.Text = "&Color Adjust Filters...";
            this.ContrastMenuItem.Click += new System.EventHandler(this.ContrastMenuItem_Click);
            // 
            // FogMenuItem
            // 
            this.FogMenuItem.Name = "FogMenuItem";
            this.FogMenuItem.Text = "Adjust &Fog...";
            this.FogMenuItem.Click += new System.EventHandler(this.FogMenuItem_Click);
            // 
            // GradientsMenuItem
            // 
            this.GradientsMenuItem.Name = "GradientsMenuItem";
            this.GradientsMenuItem.Text = "&Gradients...";
            this.GradientsMenuItem.Click += new System.EventHandler(this.GradientsMenuItem_Click);
            // 
            // ScriptsMenu
            // 
            this.ScriptsMenu.Name = "ScriptsMenu";
            this.ScriptsMenu.Text = "&Scripts";
            // 
            // PrimaryView
            // 
            this.PrimaryView.BackColor = System.Drawing.Color.Black;
            this.PrimaryView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrimaryView.Location = new System.Drawing.Point(0, 24);
            this.PrimaryView.Name = "PrimaryView";
            this.PrimaryView.Size = new System.Drawing.Size(764, 537);
            this.PrimaryView.TabIndex = 1;
            // 
            // PluginPanels
            // 
            this.PluginPanels.Dock = System.Windows.Forms.DockStyle.Right;
            this.PluginPanels.Location = new System.Drawing.Point(764, 24);
            this.PluginPanels.Name = "PluginPanels";
            this.PluginPanels.Size = new System.Drawing.Size(220, 537);
            this.PluginPanels.TabIndex = 2;
            // 
            // LibraryPanel
            // 
            this.LibraryPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LibraryPanel.Location = new System.Drawing.Point(0, 24);
            this.LibraryPanel.Name = "LibraryPanel";
            this.LibraryPanel.Size = new System.Drawing.Size(200, 537);
            this.LibraryPanel.TabIndex = 3;
            // 
            // GBMainWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.PrimaryView);
            this.Controls.Add(this.PluginPanels);
            this.Controls.Add(this.LibraryPanel);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "GBMainWnd";
            this.Text = "Grobot";
            this.Load += new System.EventHandler(this.GBMainWnd_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GBMainWnd_FormClosing);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OutputImageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OutputMovieMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OutputUniMeshMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenu;
        private System.Windows.Forms.ToolStripMenuItem PrefsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ObjectTagMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NumericInputMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StripScaleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SelectionToGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DropClusterMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewTextureMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem ContrastMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GradientsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ScriptsMenu;
        private System.Windows.Forms.Panel PrimaryView;
        private System.Windows.Forms.TabControl PluginPanels;
        private System.Windows.Forms.Panel LibraryPanel;
    }
}
