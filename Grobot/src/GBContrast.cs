/*
 * Lets the user edit four colour-filter values held in a native render view reached through a raw
 * pointer. Each slider maps to the view's contrast, saturation, brightness or hue field, and each
 * change is written straight into that field and then passed on with a call to Module1.mce. On
 * load the slider ranges are widened and the sliders are seeded from the view, with m_loading set
 * so the change handlers ignore that seeding. The Zero buttons reset sliders with m_draw cleared,
 * so the handlers still write the fields but Module1.mce runs once at the end. Each value label
 * shows the integer slider value and turns bold at zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SharpLibrary.WinControls;

namespace Grobot
{
	/// <summary>
	/// Dialog for adjusting the colour filters of a render view.
	/// </summary>

	unsafe public class GBContrast : System.Windows.Forms.Form
	{
		protected QDocumentBase* m_doc;
		/// <summary>
		/// Native view whose fields are read on load and written by every slider handler; it is
		/// dereferenced without checks, so it must stay valid while the form exists.
		/// </summary>
		protected QRenderView* m_view;
		/// <summary>
		/// m_loading makes the slider handlers do nothing while Load seeds the sliders; m_draw only
		/// gates the handlers' own Module1.mce call and leaves their field writes in place.
		/// </summary>
		protected bool m_loading, m_draw;

		private System.Windows.Forms.TrackBar Contrast_Track;
		private System.Windows.Forms.TrackBar Saturation_Track;
		private System.Windows.Forms.TrackBar Bright_Track;
		private System.Windows.Forms.TrackBar Hue_Track;
		private System.Windows.Forms.Button OK_Button;
		private System.Windows.Forms.Button Cancel_Button;
		private System.Windows.Forms.Label Contrast_Label;
		private System.Windows.Forms.Label Sat_Label;
		private System.Windows.Forms.Label Bright_Label;
		private System.Windows.Forms.Label Hue_Label;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ButtonEx ZeroAll;
		private Panel panel2;
		private ButtonEx ZeroContrast;
		private Panel panel3;
		private ButtonEx ZeroHue;
		private Panel panel4;
		private ButtonEx ZeroSaturation;
		private Panel panel5;
		private ButtonEx ZeroBrightness;
		private Label label2;
		private Label label1;
		private Label label4;
		private Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only stores the pointers; nothing is read from the view until the Load event.
		/// </summary>
		public GBContrast(QDocumentBase* doc, QRenderView* view)
		{
			InitializeComponent();
			
			m_doc = doc;
			m_draw = true;
			m_view = view;
			m_loading = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		
		private void DisposeComponents(){if(components != null){components.Dispose();}}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Contrast_Track = new System.Windows.Forms.TrackBar();
			this.Saturation_Track = new System.Windows.Forms.TrackBar();
			this.Bright_Track = new System.Windows.Forms.TrackBar();
			this.Hue_Track = new System.Windows.Forms.TrackBar();
			this.OK_Button = new System.Windows.Forms.Button();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.Contrast_Label = new System.Windows.Forms.Label();
			this.Sat_Label = new System.Windows.Forms.Label();
			this.Bright_Label = new System.Windows.Forms.Label();
			this.Hue_Label = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.ZeroHue = new SharpLibrary.WinControls.ButtonEx();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.ZeroBrightness = new SharpLibrary.WinControls.ButtonEx();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.ZeroSaturation = new SharpLibrary.WinControls.ButtonEx();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.ZeroContrast = new SharpLibrary.WinControls.ButtonEx();
			this.ZeroAll = new SharpLibrary.WinControls.ButtonEx();
			((System.ComponentModel.ISupportInitialize)(this.Contrast_Track)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Saturation_Track)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Bright_Track)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Hue_Track)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// Contrast_Track
			// 
			this.Contrast_Track.AutoSize = false;
			this.Contrast_Track.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Contrast_Track.Location = new System.Drawing.Point(301, 3);
			this.Contrast_Track.Maximum = 100;
			this.Contrast_Track.Minimum = -100;
			this.Contrast_Track.Name = "Contrast_Track";
			this.Contrast_Track.Size = new System.Drawing.Size(293, 33);
			this.Contrast_Track.SmallChange = 5;
			this.Contrast_Track.TabIndex = 2;
			this.Contrast_Track.TickFrequency = 10;
			this.Contrast_Track.ValueChanged += new System.EventHandler(this.Contrast_Track_ValueChanged);
			// 
			// Saturation_Track
			// 
			this.Saturation_Track.AutoSize = false;
			this.Saturation_Track.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Saturation_Track.Location = new System.Drawing.Point(301, 67);
			this.Saturation_Track.Maximum = 100;
			this.Saturation_Track.Minimum = -100;
			this.Saturation_Track.Name = "Saturation_Track";
			this.Saturation_Track.Size = new System.Drawing.Size(293, 33);
			this.Saturation_Track.SmallChange = 5;
			this.Saturation_Track.TabIndex = 3;
			this.Saturation_Track.TickFrequency = 10;
			this.Saturation_Track.ValueChanged += new System.EventHandler(this.Saturation_Track_ValueChanged);
			// 
			// Bright_Track
			// 
			this.Bright_Track.AutoSize = false;
			this.Bright_Track.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Bright_Track.Location = new System.Drawing.Point(3, 3);
			this.Bright_Track.Maximum = 100;
			this.Bright_Track.Minimum = -100;
			this.Bright_Track.Name = "Bright_Track";
			this.Bright_Track.Size = new System.Drawing.Size(292, 33);
			this.Bright_Track.SmallChange = 5;
			this.Bright_Track.TabIndex = 4;
			this.Bright_Track.TickFrequency = 10;
			this.Bright_Track.ValueChanged += new System.EventHandler(this.Bright_Track_ValueChanged);
			// 
			// Hue_Track
			// 
			this.Hue_Track.AutoSize = false;
			this.Hue_Track.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Hue_Track.Location = new System.Drawing.Point(3, 67);
			this.Hue_Track.Maximum = 100;
			this.Hue_Track.Minimum = -100;
			this.Hue_Track.Name = "Hue_Track";
			this.Hue_Track.Size = new System.Drawing.Size(292, 33);
			this.Hue_Track.SmallChange = 5;
			this.Hue_Track.TabIndex = 5;
			this.Hue_Track.TickFrequency = 10;
			this.Hue_Track.ValueChanged += new System.EventHandler(this.Hue_Track_ValueChanged);
			// 
			// OK_Button
			// 
			this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Location = new System.Drawing.Point(610, 108);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(69, 23);
			this.OK_Button.TabIndex = 6;
			this.OK_Button.Text = "OK";
			this.OK_Button.UseVisualStyleBackColor = true;
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_Button.Location = new System.Drawing.Point(685, 108);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(69, 23);
			this.Cancel_Button.TabIndex = 7;
			this.Cancel_Button.Text = "Cancel";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			// 
			// Contrast_Label
			// 
			this.Contrast_Label.AutoSize = true;
			this.Contrast_Label.Location = new System.Drawing.Point(159, 2);
			this.Contrast_Label.Name = "Contrast_Label";
			this.Contrast_Label.Size = new System.Drawing.Size(35, 13);
			this.Contrast_Label.TabIndex = 8;
			this.Contrast_Label.Text = "label1";
			// 
			// Sat_Label
			// 
			this.Sat_Label.AutoSize = true;
			this.Sat_Label.Location = new System.Drawing.Point(159, 3);
			this.Sat_Label.Name = "Sat_Label";
			this.Sat_Label.Size = new System.Drawing.Size(35, 13);
			this.Sat_Label.TabIndex = 9;
			this.Sat_Label.Text = "label2";
			// 
			// Bright_Label
			// 
			this.Bright_Label.AutoSize = true;
			this.Bright_Label.Location = new System.Drawing.Point(155, 2);
			this.Bright_Label.Name = "Bright_Label";
			this.Bright_Label.Size = new System.Drawing.Size(35, 13);
			this.Bright_Label.TabIndex = 10;
			this.Bright_Label.Text = "label3";
			// 
			// Hue_Label
			// 
			this.Hue_Label.AutoSize = true;
			this.Hue_Label.Location = new System.Drawing.Point(155, 2);
			this.Hue_Label.Name = "Hue_Label";
			this.Hue_Label.Size = new System.Drawing.Size(35, 13);
			this.Hue_Label.TabIndex = 11;
			this.Hue_Label.Text = "label4";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.Bright_Track, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.Hue_Track, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.Saturation_Track, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.Contrast_Track, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(597, 128);
			this.tableLayoutPanel1.TabIndex = 28;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.ZeroHue);
			this.panel3.Controls.Add(this.Hue_Label);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(3, 106);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(292, 19);
			this.panel3.TabIndex = 30;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(88, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 35;
			this.label2.Text = "Hue:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ZeroHue
			// 
			this.ZeroHue.DrawFocusRectangle = false;
			this.ZeroHue.DrawRoundedCorners = true;
			this.ZeroHue.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.ZeroHue.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.ZeroHue.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroHue.Location = new System.Drawing.Point(3, 0);
			this.ZeroHue.Name = "ZeroHue";
			this.ZeroHue.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroHue.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroHue.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroHue.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroHue.Size = new System.Drawing.Size(79, 17);
			this.ZeroHue.TabIndex = 34;
			this.ZeroHue.Text = "Zero";
			this.ZeroHue.UseVisualStyleBackColor = true;
			this.ZeroHue.VisualStyle = SharpLibrary.WinControls.VisualStyle.Flat;
			this.ZeroHue.Click += new System.EventHandler(this.ZeroHue_Click);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label1);
			this.panel5.Controls.Add(this.ZeroBrightness);
			this.panel5.Controls.Add(this.Bright_Label);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(3, 42);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(292, 19);
			this.panel5.TabIndex = 32;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(88, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 37;
			this.label1.Text = "Brightness:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ZeroBrightness
			// 
			this.ZeroBrightness.DrawFocusRectangle = false;
			this.ZeroBrightness.DrawRoundedCorners = true;
			this.ZeroBrightness.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.ZeroBrightness.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.ZeroBrightness.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroBrightness.Location = new System.Drawing.Point(3, 0);
			this.ZeroBrightness.Name = "ZeroBrightness";
			this.ZeroBrightness.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroBrightness.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroBrightness.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroBrightness.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroBrightness.Size = new System.Drawing.Size(79, 17);
			this.ZeroBrightness.TabIndex = 36;
			this.ZeroBrightness.Text = "Zero";
			this.ZeroBrightness.UseVisualStyleBackColor = true;
			this.ZeroBrightness.VisualStyle = SharpLibrary.WinControls.VisualStyle.Flat;
			this.ZeroBrightness.Click += new System.EventHandler(this.ZeroBrightness_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label4);
			this.panel4.Controls.Add(this.ZeroSaturation);
			this.panel4.Controls.Add(this.Sat_Label);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(301, 106);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(293, 19);
			this.panel4.TabIndex = 31;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(92, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(61, 13);
			this.label4.TabIndex = 37;
			this.label4.Text = "Saturation:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ZeroSaturation
			// 
			this.ZeroSaturation.DrawFocusRectangle = false;
			this.ZeroSaturation.DrawRoundedCorners = true;
			this.ZeroSaturation.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.ZeroSaturation.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.ZeroSaturation.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroSaturation.Location = new System.Drawing.Point(3, 0);
			this.ZeroSaturation.Name = "ZeroSaturation";
			this.ZeroSaturation.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroSaturation.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroSaturation.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroSaturation.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroSaturation.Size = new System.Drawing.Size(79, 17);
			this.ZeroSaturation.TabIndex = 35;
			this.ZeroSaturation.Text = "Zero";
			this.ZeroSaturation.UseVisualStyleBackColor = true;
			this.ZeroSaturation.VisualStyle = SharpLibrary.WinControls.VisualStyle.Flat;
			this.ZeroSaturation.Click += new System.EventHandler(this.ZeroSaturation_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.ZeroContrast);
			this.panel2.Controls.Add(this.Contrast_Label);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(301, 42);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(293, 19);
			this.panel2.TabIndex = 29;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(92, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 36;
			this.label3.Text = "Contrast:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ZeroContrast
			// 
			this.ZeroContrast.DrawFocusRectangle = false;
			this.ZeroContrast.DrawRoundedCorners = true;
			this.ZeroContrast.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.ZeroContrast.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.ZeroContrast.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroContrast.Location = new System.Drawing.Point(3, 0);
			this.ZeroContrast.Name = "ZeroContrast";
			this.ZeroContrast.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroContrast.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroContrast.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroContrast.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroContrast.Size = new System.Drawing.Size(79, 17);
			this.ZeroContrast.TabIndex = 33;
			this.ZeroContrast.Text = "Zero";
			this.ZeroContrast.UseVisualStyleBackColor = true;
			this.ZeroContrast.VisualStyle = SharpLibrary.WinControls.VisualStyle.Flat;
			this.ZeroContrast.Click += new System.EventHandler(this.ZeroContrast_Click);
			// 
			// ZeroAll
			// 
			this.ZeroAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ZeroAll.DrawFocusRectangle = false;
			this.ZeroAll.DrawRoundedCorners = true;
			this.ZeroAll.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.ZeroAll.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.ZeroAll.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroAll.Location = new System.Drawing.Point(610, 68);
			this.ZeroAll.Name = "ZeroAll";
			this.ZeroAll.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroAll.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroAll.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
			this.ZeroAll.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.ZeroAll.Size = new System.Drawing.Size(144, 22);
			this.ZeroAll.TabIndex = 29;
			this.ZeroAll.Text = "Zero All";
			this.ZeroAll.UseVisualStyleBackColor = true;
			this.ZeroAll.VisualStyle = SharpLibrary.WinControls.VisualStyle.Flat;
			this.ZeroAll.Click += new System.EventHandler(this.ZeroAll_Click);
			// 
			// GBContrast
			// 
			this.AcceptButton = this.OK_Button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.Cancel_Button;
			this.ClientSize = new System.Drawing.Size(766, 143);
			this.Controls.Add(this.ZeroAll);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(500, 171);
			this.Name = "GBContrast";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Color Adjust Filters";
			this.Load += new System.EventHandler(this.GBContrast_Load);
			((System.ComponentModel.ISupportInitialize)(this.Contrast_Track)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Saturation_Track)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Bright_Track)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Hue_Track)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		private void GBContrast_Load(object sender, System.EventArgs e)
		{
			m_loading = true;
			// Width may grow up to 3000 pixels, but the height is pinned to the minimum height, so
			// the dialog only stretches sideways.
			this.MaximumSize = new System.Drawing.Size(3000, this.MinimumSize.Height);
			// These ranges replace the designer's -100..100 and must be set before Value below,
			// because TrackBar throws ArgumentOutOfRangeException for a value outside its range.
			Contrast_Track.Minimum   = -100;
			Contrast_Track.Maximum   = 300;
			
			Saturation_Track.Minimum = -100;
			Saturation_Track.Maximum = 300;
			
			Bright_Track.Minimum     = -100;
			Bright_Track.Maximum     = 100;
			
			Hue_Track.Minimum        = -180;
			Hue_Track.Maximum        = 180;
			
			// Contrast and saturation are stored as factors around 1.0, for example 1.25 gives 125
			// - 100 = 25, so the range -100..300 covers factors 0.0 to 4.0. Hue is stored in
			// radians and shown in degrees, so π/2 gives 90.
			Contrast_Track.Value   = (int)Math.Round(m_view->contrast   * 100.0)-100;
			Saturation_Track.Value = (int)Math.Round(m_view->saturation * 100.0)-100;
			Bright_Track.Value     = (int)Math.Round(m_view->brightness * 100.0);
			Hue_Track.Value        = (int)Math.Round(m_view->hue        * 180.0 / Math.PI);
			
			// Bold marks a filter that sits at its neutral value.
			if(Contrast_Track.Value == 0)
			{Contrast_Label.Font = new System.Drawing.Font(Contrast_Label.Font, FontStyle.Bold);}
			else
			{Contrast_Label.Font = new System.Drawing.Font(Contrast_Label.Font, FontStyle.Regular);}

			if(Saturation_Track.Value == 0)
			{Sat_Label.Font = new System.Drawing.Font(Sat_Label.Font, FontStyle.Bold);}
			else
			{Sat_Label.Font = new System.Drawing.Font(Sat_Label.Font, FontStyle.Regular);}
			

			if(Bright_Track.Value == 0)
			{Bright_Label.Font = new System.Drawing.Font(Bright_Label.Font, FontStyle.Bold);}
			else
			{Bright_Label.Font = new System.Drawing.Font(Bright_Label.Font, FontStyle.Regular);}

			
			if(Hue_Track.Value == 0)
			{Hue_Label.Font = new System.Drawing.Font(Hue_Label.Font, FontStyle.Bold);}
			else
			{Hue_Label.Font = new System.Drawing.Font(Hue_Label.Font, FontStyle.Regular);}


			// "D2" pads to at least two digits, so 5 shows as "05" and -5 as "-05".
			Contrast_Label.Text = Contrast_Track.Value.ToString("D2");
			Sat_Label.Text      = Saturation_Track.Value.ToString("D2");
			Hue_Label.Text      = Hue_Track.Value.ToString("D2");
			Bright_Label.Text   = Bright_Track.Value.ToString("D2");

			// Still inside the m_loading window; the flag is cleared only after this call.
			Module1.mce(m_view, true);
			m_loading = false;
		}


		private void Contrast_Track_ValueChanged(object sender, System.EventArgs e)
		{
			if(!m_loading)
			{
				// Inverse of the load mapping: a slider value of 25 gives a contrast of 1.25, and
				// 0 gives 1.0.
				m_view->contrast = (Contrast_Track.Value*0.01)+1.0;

				if(Contrast_Track.Value == 0)
				{Contrast_Label.Font = 	new System.Drawing.Font(Contrast_Label.Font, FontStyle.Bold);}
				else
				{Contrast_Label.Font = 	new System.Drawing.Font(Contrast_Label.Font, FontStyle.Regular);}

				Contrast_Label.Text = Contrast_Track.Value.ToString("D2");
				// Forces the label to repaint now instead of waiting for the next paint message
				// while the slider is dragged.
				Contrast_Label.Update();
				if(m_draw) {Module1.mce(m_view, true);}
			}
		}

		private void Saturation_Track_ValueChanged(object sender, System.EventArgs e)
		{
			if(!m_loading)
			{
				m_view->saturation = (Saturation_Track.Value*0.01 + 1.0);

				if(Saturation_Track.Value == 0)
				{Sat_Label.Font = new System.Drawing.Font(Sat_Label.Font, FontStyle.Bold);}
				else
				{Sat_Label.Font = new System.Drawing.Font(Sat_Label.Font, FontStyle.Regular);}

				Sat_Label.Text =Saturation_Track.Value.ToString("D2");
				Sat_Label.Update();
				if(m_draw) {Module1.mce(m_view, true);}
			}
		}

		private void Bright_Track_ValueChanged(object sender, System.EventArgs e)
		{
			if(!m_loading)
			{
				m_view->brightness = (Bright_Track.Value*0.01);

				if(Bright_Track.Value == 0)
				{Bright_Label.Font = new System.Drawing.Font(Bright_Label.Font, FontStyle.Bold);}
				else
				{Bright_Label.Font = new System.Drawing.Font(Bright_Label.Font, FontStyle.Regular);}

				Bright_Label.Text = Bright_Track.Value.ToString("D2");
				Bright_Label.Update();
				if(m_draw) {Module1.mce(m_view, true);}
			}
		}

		private void Hue_Track_ValueChanged(object sender, System.EventArgs e)
		{
			if(!m_loading)
			{
				// Degrees back to radians: 90 gives π/2 and -180 gives -π.
				m_view->hue = (Hue_Track.Value*Math.PI/180.0);

				if(Hue_Track.Value == 0)
				{Hue_Label.Font = new System.Drawing.Font(Hue_Label.Font, FontStyle.Bold);}
				else
				{Hue_Label.Font = new System.Drawing.Font(Hue_Label.Font, FontStyle.Regular);}

				Hue_Label.Text = Hue_Track.Value.ToString("D2");
				Hue_Label.Update();
				if(m_draw) {Module1.mce(m_view, true);}
			}
		}

		private void ZeroAll_Click(object sender, System.EventArgs e)
		{
			// ValueChanged fires only for sliders that were not already zero; each of those writes
			// its field and label, and the single Module1.mce call afterwards covers all four.
			m_draw = false;
			Hue_Track.Value = 0;
			Bright_Track.Value = 0;
			Saturation_Track.Value = 0;
			Contrast_Track.Value = 0;
			m_draw = true;
			Module1.mce(m_view, true);
		}

		private void ZeroContrast_Click(object sender, System.EventArgs e)
		{
			m_draw = false;
			Contrast_Track.Value = 0;
			m_draw = true;
			Module1.mce(m_view, true);
		}

		private void ZeroSaturation_Click(object sender, System.EventArgs e)
		{
			m_draw = false;
			Saturation_Track.Value = 0;
			m_draw = true;
			Module1.mce(m_view, true);
		}

		private void ZeroBrightness_Click(object sender, System.EventArgs e)
		{
			m_draw = false;
			Bright_Track.Value = 0;
			m_draw = true;
			Module1.mce(m_view, true);
		}

		private void ZeroHue_Click(object sender, System.EventArgs e)
		{
			m_draw = false;
			Hue_Track.Value = 0;
			m_draw = true;
			Module1.mce(m_view, true);
		}

		/// <summary>
		/// Designer components are released only on explicit disposal, and the finally block makes
		/// sure the base form is disposed even if that throws.
		/// </summary>
		unsafe protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{DisposeComponents();}
				finally
				{base.Dispose(disposing);}
			}
			else {base.Dispose(disposing);}
		}
	}
}
