/*
 * Modal dialog for editing an object's free-form metadata text. The caller assigns TagString,
 * shows the form, and reads TagString back when it closes with OK.
 */
namespace Grobot
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ObjectTagBox : Form
    {
        /// <summary>
        /// This field hides the inherited Form.CancelButton property. The form's own cancel button
        /// is never assigned, so Escape is not mapped to it, though clicking it still closes with
        /// DialogResult.Cancel.
        /// </summary>
        private Button CancelButton;
        private Button OKButton;
        private Label label1;
        private TextBox textBox1;
        private Panel panel1;
        private Container components;

        public ObjectTagBox()
        {
            bool constructed = false;
            try
            {
                this.InitializeComponent();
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
        /// The text box accepts Return and Tab, so Enter inserts a new line instead of triggering
        /// the OK accept button.
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new Button();
            this.OKButton = new Button();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            Panel panel = new Panel();
            this.panel1 = panel;
            panel.SuspendLayout();
            base.SuspendLayout();
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(0xfb, 0x16c);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(170, 0x16c);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x19, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Tag";
            this.textBox1.AcceptsReturn = true;
            this.textBox1.AcceptsTab = true;
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(0x137, 0x14d);
            this.textBox1.TabIndex = 9;
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(15, 0x19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x137, 0x14d);
            this.panel1.TabIndex = 10;
            base.AcceptButton = this.OKButton;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new System.Drawing.Size(0x152, 0x18f);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.CancelButton);
            base.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ObjectTagBox";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Object MetaData";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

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

        public string TagString
        {
            get
            {
                return this.textBox1.Text;
            }
            // The caret moves to the end with nothing selected, so assigned text is not left
            // highlighted.
            set
            {
                this.textBox1.Text = value;
                this.textBox1.SelectionStart = this.textBox1.Text.Length;
                this.textBox1.SelectionLength = 0;
            }
        }
    }
}
