/*
 * Combines a small picture box and two numeric up-downs into one user control, one up-down for
 * length divisions and one for radius divisions. LengthDivs and RadiusDivs read and write the
 * up-downs directly, and writes are clamped to each up-down's minimum (2 for length, 3 for
 * radius). A change in either up-down runs its ValueChanged handler, which raises
 * LengthDivsChanged or RadiusDivsChanged with this control as sender. A balloon tooltip can be
 * attached through the ToolTip property, and SetPicBoxToolTip has an effect only once one is
 * attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace Grobot
{
    public class PolyExportControl : UserControl
    {
        public Object Tag;
        public event EventHandler RadiusDivsChanged;
        public event EventHandler LengthDivsChanged;
        private SharpLibrary.WinControls.NumericUpDownEx Length_UpDown;
        private SharpLibrary.WinControls.NumericUpDownEx Radius_UpDown;
        private PictureBox PicBox;
        private ToolTipLibrary.BallonToolTip ToolTipCntrl = null;
        private IContainer components = null;
        //
        // properties
        //
        public Image Pic
        {
            get { return PicBox.Image; }
            set { PicBox.Image = value; }
        }

        public Size PicSize
        {
            get { return PicBox.Size; }
        }

        public int LengthDivs
        {
            get { return Convert.ToInt32(Length_UpDown.Value); }
            set
            {
                // Only the lower bound is clamped: setting 0 stores the minimum of 2, while values
                // above the up-down's Maximum of 1000 are passed on unchanged.
                Decimal decVal = (Decimal)value;
                Decimal minVal = Length_UpDown.Minimum;
                Length_UpDown.Value = System.Math.Max(decVal, minVal);
            }
        }

        public bool LengthDivsEnabled
        {
            get { return Length_UpDown.Enabled; }
            set { Length_UpDown.Enabled = value; }
        }

        public int RadiusDivs
        {
            get { return Convert.ToInt32(Radius_UpDown.Value); }
            set
            {
                // Same clamp as LengthDivs, with a minimum of 3, so setting 1 stores 3.
                Decimal decVal = (Decimal)value;
                Decimal minVal = Radius_UpDown.Minimum;
                Radius_UpDown.Value = System.Math.Max(decVal, minVal);
            }
        }
        
        public bool RadiusDivsEnabled
        {
            get { return Radius_UpDown.Enabled; }
            set { Radius_UpDown.Enabled = value; }
        }

        public ToolTipLibrary.BallonToolTip ToolTip
        {
            get { return ToolTipCntrl; }
            set { ToolTipCntrl = value; }
        }

        public void SetPicBoxToolTip(String tipStr)
        {
            // With no tooltip attached, the text is dropped and is not kept for later.
            if (ToolTipCntrl!=null)
            {
                ToolTipCntrl.SetToolTip(PicBox, tipStr);
            }
        }

        // 
        // methods etc
        //

        public PolyExportControl()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                ToolTipCntrl = null;
                initialized = true;
            }
            finally
            {
                // If InitializeComponent threw, the partly built control is disposed before the
                // exception propagates.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        protected void OnRadiusDivsChanged(object sender, EventArgs e)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot turn the call into a null invocation.
            EventHandler handler = RadiusDivsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        protected void OnLengthDivsChanged(object sender, EventArgs e)
        {
            EventHandler handler = LengthDivsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Base disposal is in finally, so it still runs if disposing components
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// The ValueChanged handlers are attached after the initial Value assignments, so the
        /// default values raise no change events.
        /// </summary>
        private void InitializeComponent()
        {
            this.Length_UpDown = new SharpLibrary.WinControls.NumericUpDownEx();
            this.Radius_UpDown = new SharpLibrary.WinControls.NumericUpDownEx();
            this.PicBox = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Length_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Radius_UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(107, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(37, 13);
            label1.TabIndex = 3;
            label1.Text = "length";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(107, 28);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(36, 13);
            label2.TabIndex = 4;
            label2.Text = "radius";
            // 
            // Length_UpDown
            // 
            this.Length_UpDown.DrawRoundedCorners = true;
            this.Length_UpDown.Location = new System.Drawing.Point(54, 3);
            this.Length_UpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.Length_UpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.Length_UpDown.Name = "Length_UpDown";
            this.Length_UpDown.Size = new System.Drawing.Size(47, 21);
            this.Length_UpDown.TabIndex = 0;
            this.Length_UpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.Length_UpDown.ValueChanged += new System.EventHandler(this.Length_UpDown_ValueChanged);
            // 
            // Radius_UpDown
            // 
            this.Radius_UpDown.DrawRoundedCorners = true;
            this.Radius_UpDown.Location = new System.Drawing.Point(54, 26);
            this.Radius_UpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.Radius_UpDown.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.Radius_UpDown.Name = "Radius_UpDown";
            this.Radius_UpDown.Size = new System.Drawing.Size(47, 21);
            this.Radius_UpDown.TabIndex = 1;
            this.Radius_UpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.Radius_UpDown.ValueChanged += new System.EventHandler(this.Radius_UpDown_ValueChanged);
            // 
            // PicBox
            // 
            this.PicBox.Location = new System.Drawing.Point(3, 3);
            this.PicBox.Name = "PicBox";
            this.PicBox.Size = new System.Drawing.Size(45, 45);
            this.PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBox.TabIndex = 2;
            this.PicBox.TabStop = false;
            // 
            // PolyExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.PicBox);
            this.Controls.Add(this.Radius_UpDown);
            this.Controls.Add(this.Length_UpDown);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PolyExportControl";
            this.Size = new System.Drawing.Size(146, 51);
            ((System.ComponentModel.ISupportInitialize)(this.Length_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Radius_UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //
        // event handlers
        //
        private void Length_UpDown_ValueChanged(object sender, EventArgs e)
        {
            // The sender becomes this control instead of the up-down. Exceptions thrown by
            // subscribers are caught and discarded, so they do not escape the up-down's change
            // notification.
            try
            {
                OnLengthDivsChanged(this, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        private void Radius_UpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same as the length handler: it re-raises as RadiusDivsChanged from this control and
            // discards any subscriber exceptions.
            try
            {
                OnRadiusDivsChanged(this, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }
    }
}
