/*
 * Preferences dialog whose checkboxes are tied to a GBMainWnd's prefs block. The caller seeds the
 * checkbox states through the bool properties before showing the form and can read them back
 * afterwards. The click handlers for updates, geometry exclusion and display lists write each new
 * state through the window's qPrefs pointer at the moment of the click. Those writes therefore
 * stand whether the dialog closes with OK or Cancel. The Use Template box has no handler and
 * reaches the caller only through UseTmpl.
 */
namespace Grobot
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public unsafe class GBPrefs : Form
    {
        private CheckBox ExcludeGeometry;
        private CheckBox UseGLDispLists;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox UpdatesGroupBox;
        private Label label1;
        private CheckBox UpdateCheck;
        /// <summary>
        /// Owning window. Every click handler dereferences its qPrefs pointer or calls its
        /// UpdateTemplate, so it must be set before any user input reaches the form.
        /// </summary>
        private GBMainWnd m_docWnd;
        private CheckBox UseTemplate;
        private SharpLibrary.WinControls.ButtonEx UpdateTemplate;
        private Button OK;
        private Button Cancel;
        private Container components;

        /// <summary>
        /// The flag stays false if InitializeComponent throws. The finally block then disposes the
        /// half-built form, so its controls and handles are released before the exception
        /// propagates.
        /// </summary>
        public GBPrefs(GBMainWnd docWnd)
        {
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.m_docWnd = docWnd;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Click fires after the CheckBox has toggled Checked, so the value copied is the new
        /// state.
        /// </summary>
        private void ExcludeGeometry_Click(object sender, EventArgs e)
        {
            this.m_docWnd.qPrefs->ExcludeGeometry = this.ExcludeGeometry.Checked;
        }

        private void GBPrefs_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            this.UseTemplate = new CheckBox();
            this.UpdateTemplate = new SharpLibrary.WinControls.ButtonEx();
            this.OK = new Button();
            this.Cancel = new Button();
            this.ExcludeGeometry = new CheckBox();
            this.UseGLDispLists = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.UpdatesGroupBox = new GroupBox();
            this.label1 = new Label();
            this.UpdateCheck = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.UpdatesGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.UseTemplate.AutoSize = true;
            this.UseTemplate.Location = new System.Drawing.Point(6, 20);
            this.UseTemplate.Name = "UseTemplate";
            this.UseTemplate.Size = new System.Drawing.Size(0x5b, 0x11);
            this.UseTemplate.TabIndex = 0;
            this.UseTemplate.Text = "Use Template";
            this.UseTemplate.UseVisualStyleBackColor = true;
            this.UpdateTemplate.BorderColor = SystemColors.ControlDark;
            this.UpdateTemplate.DrawFocusRectangle = false;
            this.UpdateTemplate.DrawRoundedCorners = true;
            this.UpdateTemplate.HotGradientColor.End = SystemColors.ControlLight;
            this.UpdateTemplate.HotGradientColor.Start = SystemColors.ButtonHighlight;
            this.UpdateTemplate.Location = new System.Drawing.Point(6, 0x2b);
            this.UpdateTemplate.Name = "UpdateTemplate";
            this.UpdateTemplate.PressedGradientColor.End = SystemColors.ControlLight;
            this.UpdateTemplate.PressedGradientColor.Start = SystemColors.ControlLightLight;
            this.UpdateTemplate.Size = new System.Drawing.Size(0xdd, 0x18);
            this.UpdateTemplate.TabIndex = 8;
            this.UpdateTemplate.Text = "Update Template From Current Document";
            this.UpdateTemplate.UseVisualStyleBackColor = true;
            this.UpdateTemplate.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007Blue;
            this.UpdateTemplate.Click += new EventHandler(this.UpdateTemplate_Click);
            this.OK.DialogResult = DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(0x59, 0xff);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.OK.TabIndex = 9;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(170, 0xff);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.Cancel.TabIndex = 10;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.ExcludeGeometry.AutoSize = true;
            this.ExcludeGeometry.Location = new System.Drawing.Point(0x16, 0x49);
            this.ExcludeGeometry.Name = "ExcludeGeometry";
            this.ExcludeGeometry.Size = new System.Drawing.Size(190, 0x11);
            this.ExcludeGeometry.TabIndex = 11;
            this.ExcludeGeometry.Text = "Exclude Geometry When Updating";
            this.ExcludeGeometry.UseVisualStyleBackColor = true;
            this.ExcludeGeometry.Click += new EventHandler(this.ExcludeGeometry_Click);
            this.UseGLDispLists.AutoSize = true;
            this.UseGLDispLists.Location = new System.Drawing.Point(6, 20);
            this.UseGLDispLists.Name = "UseGLDispLists";
            this.UseGLDispLists.Size = new System.Drawing.Size(0x92, 0x11);
            this.UseGLDispLists.TabIndex = 12;
            this.UseGLDispLists.Text = "Use OpenGL Display Lists";
            this.UseGLDispLists.UseVisualStyleBackColor = true;
            this.UseGLDispLists.Click += new EventHandler(this.UseGLDispLists_Click);
            this.groupBox1.BackColor = SystemColors.Control;
            this.groupBox1.Controls.Add(this.UseTemplate);
            this.groupBox1.Controls.Add(this.UpdateTemplate);
            this.groupBox1.Controls.Add(this.ExcludeGeometry);
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(9, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0xec, 0x63);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Template Options";
            this.groupBox2.BackColor = SystemColors.Control;
            this.groupBox2.Controls.Add(this.UseGLDispLists);
            this.groupBox2.ForeColor = SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(9, 0x75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0xec, 0x2f);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OpenGL Settings";
            this.UpdatesGroupBox.BackColor = SystemColors.Control;
            this.UpdatesGroupBox.Controls.Add(this.label1);
            this.UpdatesGroupBox.Controls.Add(this.UpdateCheck);
            this.UpdatesGroupBox.ForeColor = SystemColors.ControlText;
            this.UpdatesGroupBox.Location = new System.Drawing.Point(9, 0xac);
            this.UpdatesGroupBox.Name = "UpdatesGroupBox";
            this.UpdatesGroupBox.Size = new System.Drawing.Size(0xec, 0x42);
            this.UpdatesGroupBox.TabIndex = 15;
            this.UpdatesGroupBox.TabStop = false;
            this.UpdatesGroupBox.Text = "Updates";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xd4, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "This option requires an internet connection";
            this.UpdateCheck.AutoSize = true;
            this.UpdateCheck.Checked = true;
            this.UpdateCheck.CheckState = CheckState.Checked;
            this.UpdateCheck.Location = new System.Drawing.Point(6, 20);
            this.UpdateCheck.Name = "UpdateCheck";
            this.UpdateCheck.Size = new System.Drawing.Size(0xa7, 0x11);
            this.UpdateCheck.TabIndex = 13;
            this.UpdateCheck.Text = "Check for updates on startup";
            this.UpdateCheck.UseVisualStyleBackColor = true;
            this.UpdateCheck.Click += new EventHandler(this.UpdateCheck_Click);
            base.AcceptButton = this.OK;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.CancelButton = this.Cancel;
            base.ClientSize = new System.Drawing.Size(0x101, 0x11f);
            base.Controls.Add(this.UpdatesGroupBox);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.Cancel);
            base.Controls.Add(this.OK);
            base.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "GBPrefs";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preferences";
            base.Load += new EventHandler(this.GBPrefs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.UpdatesGroupBox.ResumeLayout(false);
            this.UpdatesGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }

        private void UpdateCheck_Click(object sender, EventArgs e)
        {
            this.m_docWnd.qPrefs->bCheckUpdates = this.UpdateCheck.Checked;
        }

        /// <summary>
        /// The confirmation appears only after UpdateTemplate returns; if that call throws, no
        /// message is shown.
        /// </summary>
        private void UpdateTemplate_Click(object sender, EventArgs e)
        {
            this.m_docWnd.UpdateTemplate();
            MessageBox.Show("Template file updated", "Template Updated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The flag is stored at once, yet the warning says it takes effect only after a restart.
        /// The prompt appears on every click, unchecking included.
        /// </summary>
        private void UseGLDispLists_Click(object sender, EventArgs e)
        {
            this.m_docWnd.qPrefs->UseGDIList = this.UseGLDispLists.Checked;
            MessageBox.Show("You must quit and restart GroBoto for this setting change to be in effect.", "Option Change Requires Restart", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The finally block makes base disposal run even if disposing the components container
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Setting Checked from code raises CheckedChanged but not Click. Seeding through this and
        /// the other properties therefore never writes qPrefs or shows the restart prompt.
        /// </summary>
        public bool CheckUpdates
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.UpdateCheck.Checked;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.UpdateCheck.Checked = value;
            }
        }

        /// <summary>
        /// Disabling the box stops the user from toggling it, while Checked stays readable through
        /// CheckUpdates.
        /// </summary>
        public bool CheckUpdatesEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.UpdateCheck.Enabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.UpdateCheck.Enabled = value;
            }
        }

        public bool ExclGeom
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.ExcludeGeometry.Checked;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.ExcludeGeometry.Checked = value;
            }
        }

        public bool UseGLLists
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.UseGLDispLists.Checked;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.UseGLDispLists.Checked = value;
            }
        }

        public bool UseTmpl
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.UseTemplate.Checked;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.UseTemplate.Checked = value;
            }
        }
    }
}
