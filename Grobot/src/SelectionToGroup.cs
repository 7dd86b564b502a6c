/*
 * Runs a modal dialog that lets the user choose where pasted objects go: the default group, a new
 * group named in the text box, or an existing group picked from a drop-down menu. Option turns the
 * three radio buttons into 0, 1 or 2. NewGroupName exposes the typed name, and m_selGroup holds
 * the pointer picked from the menu. Continue closes with OK, and FormClosing checks the input on
 * every close; it keeps the dialog open with a message when the chosen option lacks its input. The
 * caller reads these members after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace Grobot
{
    public partial class SelectionToGroup : System.Windows.Forms.Form
    {
        #region Controls
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton PasteExistingGroup;
        private System.Windows.Forms.RadioButton PasteNewGroup;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label SelectGroupLabel;
        private SharpLibrary.WinControls.ButtonEx SelectGroup;
        private System.Windows.Forms.Button Continue;
        private System.Windows.Forms.RadioButton PasteDefault;
        private System.ComponentModel.Container components;
        #endregion

        #region Member Variables
        /// <summary>
        /// Stays null until GroupMenuItem_Click sets it, and the closing check for option 2 relies
        /// on that.
        /// </summary>
        public unsafe QGroup* m_selGroup;
        /// <summary>
        /// Passed to Module1.fnp each time the group menu is built.
        /// </summary>
        protected unsafe QDocumentBase* m_qDoc;
        #endregion

        /// <summary>
        /// Also releases every context menu created by SelectGroup_Click, since each is added to
        /// this container.
        /// </summary>
        private void DisposeComponents() {
            System.ComponentModel.Container container = components;
            if (container != null) {
                container.Dispose();
            }
        }
        /// <summary>
        /// If InitializeComponent throws, the flag stays false and the finally disposes the partly
        /// built form.
        /// </summary>
        public unsafe SelectionToGroup(QDocumentBase* doc)
        {
            bool constructed = false;
            try {
                //
                // Windows Form Designer support
                //
                InitializeComponent();
                m_qDoc = doc;
                m_selGroup = null;
                constructed = true;
            } finally {
                if (!constructed) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The setter accepts any value, but one outside 0 to 2, such as 5, unchecks all three
        /// buttons, and the getter then falls back to 0.
        /// </summary>
        public int Option
        {
            get 
            {
                if (PasteDefault.Checked)
                    return 0;
                else if (PasteNewGroup.Checked)
                    return 1;
                else if (PasteExistingGroup.Checked)
                    return 2;

                return 0;
            }
            set 
            {
                PasteDefault.Checked = value == 0;
                PasteNewGroup.Checked = value == 1;
                PasteExistingGroup.Checked = value == 2;
            }
        }

        public string NewGroupName
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionToGroup));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SelectGroupLabel = new System.Windows.Forms.Label();
            this.SelectGroup = new SharpLibrary.WinControls.ButtonEx();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.PasteExistingGroup = new System.Windows.Forms.RadioButton();
            this.PasteNewGroup = new System.Windows.Forms.RadioButton();
            this.PasteDefault = new System.Windows.Forms.RadioButton();
            this.Continue = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SelectGroupLabel);
            this.groupBox1.Controls.Add(this.SelectGroup);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.PasteExistingGroup);
            this.groupBox1.Controls.Add(this.PasteNewGroup);
            this.groupBox1.Controls.Add(this.PasteDefault);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 152);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Group Options";
            // 
            // SelectGroupLabel
            // 
            this.SelectGroupLabel.AutoSize = true;
            this.SelectGroupLabel.Location = new System.Drawing.Point(121, 121);
            this.SelectGroupLabel.Name = "SelectGroupLabel";
            this.SelectGroupLabel.Size = new System.Drawing.Size(27, 13);
            this.SelectGroupLabel.TabIndex = 5;
            this.SelectGroupLabel.Text = "-----";
            // 
            // SelectGroup
            // 
            this.SelectGroup.DrawFocusRectangle = false;
            this.SelectGroup.DrawRoundedCorners = true;
            this.SelectGroup.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.SelectGroup.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.SelectGroup.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.SelectGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SelectGroup.Location = new System.Drawing.Point(19, 116);
            this.SelectGroup.Name = "SelectGroup";
            this.SelectGroup.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.SelectGroup.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.SelectGroup.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.SelectGroup.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.SelectGroup.Size = new System.Drawing.Size(86, 20);
            this.SelectGroup.StockImage = SharpLibrary.WinControls.StockImage.None;
            this.SelectGroup.TabIndex = 4;
            this.SelectGroup.Text = "Select Group";
            this.SelectGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectGroup.UseVisualStyleBackColor = true;
            this.SelectGroup.VisualStyle = SharpLibrary.WinControls.VisualStyle.FlatExtended;
            this.SelectGroup.Click += new System.EventHandler(this.SelectGroup_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 66);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(221, 21);
            this.textBox1.TabIndex = 3;
            // 
            // PasteExistingGroup
            // 
            this.PasteExistingGroup.AutoSize = true;
            this.PasteExistingGroup.Location = new System.Drawing.Point(6, 93);
            this.PasteExistingGroup.Name = "PasteExistingGroup";
            this.PasteExistingGroup.Size = new System.Drawing.Size(173, 17);
            this.PasteExistingGroup.TabIndex = 2;
            this.PasteExistingGroup.Text = "Place Objects in Existing Group";
            this.PasteExistingGroup.UseVisualStyleBackColor = true;
            // 
            // PasteNewGroup
            // 
            this.PasteNewGroup.AutoSize = true;
            this.PasteNewGroup.Location = new System.Drawing.Point(6, 43);
            this.PasteNewGroup.Name = "PasteNewGroup";
            this.PasteNewGroup.Size = new System.Drawing.Size(133, 17);
            this.PasteNewGroup.TabIndex = 1;
            this.PasteNewGroup.Text = "Create Group && Paste ";
            this.PasteNewGroup.UseVisualStyleBackColor = true;
            // 
            // PasteDefault
            // 
            this.PasteDefault.AutoSize = true;
            this.PasteDefault.Checked = true;
            this.PasteDefault.Location = new System.Drawing.Point(6, 20);
            this.PasteDefault.Name = "PasteDefault";
            this.PasteDefault.Size = new System.Drawing.Size(145, 17);
            this.PasteDefault.TabIndex = 0;
            this.PasteDefault.TabStop = true;
            this.PasteDefault.Text = "Paste Into Default Group";
            this.PasteDefault.UseVisualStyleBackColor = true;
            // 
            // Continue
            // 
            this.Continue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Continue.Location = new System.Drawing.Point(12, 173);
            this.Continue.Name = "Continue";
            this.Continue.Size = new System.Drawing.Size(233, 23);
            this.Continue.TabIndex = 3;
            this.Continue.Text = "Continue";
            this.Continue.UseVisualStyleBackColor = true;
            // 
            // SelectionToGroup
            // 
            this.AcceptButton = this.Continue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(257, 208);
            this.Controls.Add(this.Continue);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionToGroup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Group Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectionToGroup_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private unsafe void SelectGroup_Click(object sender, EventArgs e)
        {
            //show list of all groups and then set variable
            // The dialog's container owns each menu, so they are disposed with the dialog.
            if (components == null)
                components = new System.ComponentModel.Container();
            // Each click builds a new menu owned by the container, so menus pile up until the
            // dialog is disposed.
            ContextMenuStrip contextMenu = new ContextMenuStrip(components);
            contextMenu.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            contextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            
            // GroupMenuItem_Click needs each menu item's Tag to hold a boxed IntPtr to a group.
            Module1.fnp(m_qDoc, 0x0, contextMenu, new System.EventHandler(GroupMenuItem_Click));
            // Offsetting by the button's height opens the menu just below the button.
            System.Drawing.Point p = new System.Drawing.Point(0, SelectGroup.Height);
            contextMenu.Show(SelectGroup, p);
        }

        private unsafe void GroupMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // The Tag is unboxed as IntPtr and then cast, so a Tag of any other type throws
            // InvalidCastException.
            m_selGroup = (QGroup*)(IntPtr)menuItem.Tag;
            SelectGroupLabel.Text = menuItem.Text;
        }

        unsafe private void SelectionToGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            //validate 
            if (this.Option == 1)
            {
                // Setting Cancel keeps the dialog open. Only an empty name blocks closing, so a
                // name of spaces passes.
                e.Cancel = String.IsNullOrEmpty(textBox1.Text);
                if (e.Cancel == true)
                {
                    MessageBox.Show("You must specify a group name.", "Group Name Not Specified", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else if (this.Option == 2)
            {
                // Only a pick from the menu satisfies option 2, because nothing else assigns
                // m_selGroup.
                e.Cancel = m_selGroup == null;
                if (e.Cancel == true)
                {
                    MessageBox.Show("You must specify a group.", "Group Not Specified", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The base form is disposed in the finally, so it is released even if disposing the
            // container throws.
            if (disposing) {
                try {
                    DisposeComponents();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}
