/*
 * Modal dialog that asks for a single whole-number percentage used to scale all strip objects. The
 * caller sets and reads it through PercentScale, and the OK and Cancel buttons only set
 * DialogResult.
 */
namespace Grobot
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class GBStripObjScale : Form
    {
        private Button OK;
        private Button Cancel;
        private SharpLibrary.WinControls.NumericUpDownEx ScalePercent;
        private Label label1;
        private Label label2;
        private Container components;

        public GBStripObjScale()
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
        /// Each decimal is built from four int bits with only the low word set, which gives whole
        /// numbers: step 5, range 1 to 10000 (0x2710) and initial value 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.OK = new Button();
            this.Cancel = new Button();
            this.ScalePercent = new SharpLibrary.WinControls.NumericUpDownEx();
            this.label1 = new Label();
            this.label2 = new Label();
            this.ScalePercent.BeginInit();
            base.SuspendLayout();
            this.OK.DialogResult = DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(0x39, 0x3a);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.OK.TabIndex = 0;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(0x8a, 0x3a);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.ScalePercent.DrawRoundedCorners = true;
            int[] bits = new int[4];
            bits[0] = 5;
            this.ScalePercent.Increment = new decimal(bits);
            this.ScalePercent.Location = new System.Drawing.Point(120, 0x13);
            int[] maximumBits = new int[4];
            maximumBits[0] = 0x2710;
            this.ScalePercent.Maximum = new decimal(maximumBits);
            int[] minimumBits = new int[4];
            minimumBits[0] = 1;
            this.ScalePercent.Minimum = new decimal(minimumBits);
            this.ScalePercent.Name = "ScalePercent";
            this.ScalePercent.Size = new System.Drawing.Size(0x3e, 0x15);
            this.ScalePercent.TabIndex = 2;
            int[] valueBits = new int[4];
            valueBits[0] = 1;
            this.ScalePercent.Value = new decimal(valueBits);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0xbc, 0x15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x12, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "%";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 0x15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x69, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Scale All Objects By:";
            base.AcceptButton = this.OK;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.CancelButton = this.Cancel;
            base.ClientSize = new System.Drawing.Size(0xe1, 0x5d);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.ScalePercent);
            base.Controls.Add(this.Cancel);
            base.Controls.Add(this.OK);
            base.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "GBStripObjScale";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scale Strip Objects";
            this.ScalePercent.EndInit();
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

        /// <summary>
        /// Convert.ToInt32 rounds the decimal to the nearest integer with halves to even, so 12.5
        /// becomes 12. The setter converts the int to decimal implicitly.
        /// </summary>
        public int PercentScale
        {
            get
            {
                return Convert.ToInt32(this.ScalePercent.Value);
            }
            set
            {
                this.ScalePercent.Value = value;
            }
        }
    }
}
