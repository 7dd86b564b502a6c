namespace Grobot
{
    partial class GBNewTexture
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.GroupBox groupBox1;
			System.Windows.Forms.Label label8;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.Label label5;
			System.Windows.Forms.Label label4;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label2;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GBNewTexture));
			this.label6 = new System.Windows.Forms.Label();
			this.lineControl2 = new SharpLibrary.WinControls.LineControl();
			this.lineControl1 = new SharpLibrary.WinControls.LineControl();
			this.TilePeriodDefaults = new SharpLibrary.WinControls.ButtonEx();
			this.MapFilePath = new System.Windows.Forms.Label();
			this.Period = new SharpLibrary.WinControls.NumericUpDownEx();
			this.Tiles = new SharpLibrary.WinControls.NumericUpDownEx();
			this.SelectMapFromFile = new SharpLibrary.WinControls.ButtonEx();
			this.SelectLibraryMap = new SharpLibrary.WinControls.ButtonEx();
			this.NewBuildFromMap = new System.Windows.Forms.RadioButton();
			this.NewSimple = new System.Windows.Forms.RadioButton();
			this.NewDefault = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.TextureName = new SharpLibrary.WinControls.TextBoxEx();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			groupBox1 = new System.Windows.Forms.GroupBox();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Period)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tiles)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(this.label6);
			groupBox1.Controls.Add(label8);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(this.lineControl2);
			groupBox1.Controls.Add(this.lineControl1);
			groupBox1.Controls.Add(this.TilePeriodDefaults);
			groupBox1.Controls.Add(this.MapFilePath);
			groupBox1.Controls.Add(this.Period);
			groupBox1.Controls.Add(this.Tiles);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(this.SelectMapFromFile);
			groupBox1.Controls.Add(this.SelectLibraryMap);
			groupBox1.Controls.Add(this.NewBuildFromMap);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(this.NewSimple);
			groupBox1.Controls.Add(this.NewDefault);
			groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			groupBox1.Location = new System.Drawing.Point(12, 12);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(295, 378);
			groupBox1.TabIndex = 4;
			groupBox1.TabStop = false;
			groupBox1.Text = "New Texture";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(32, 227);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 17;
			this.label6.Text = "Map:";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(22, 280);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(41, 13);
			label8.TabIndex = 16;
			label8.Text = "Period:";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(32, 253);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(32, 13);
			label7.TabIndex = 15;
			label7.Text = "Tiles:";
			// 
			// lineControl2
			// 
			this.lineControl2.Location = new System.Drawing.Point(16, 69);
			this.lineControl2.Name = "lineControl2";
			this.lineControl2.Size = new System.Drawing.Size(200, 2);
			this.lineControl2.TabIndex = 14;
			this.lineControl2.Text = "lineControl2";
			// 
			// lineControl1
			// 
			this.lineControl1.Location = new System.Drawing.Point(16, 312);
			this.lineControl1.Name = "lineControl1";
			this.lineControl1.Size = new System.Drawing.Size(200, 2);
			this.lineControl1.TabIndex = 13;
			this.lineControl1.Text = "lineControl1";
			// 
			// TilePeriodDefaults
			// 
			this.TilePeriodDefaults.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.TilePeriodDefaults.DrawFocusRectangle = false;
			this.TilePeriodDefaults.DrawRoundedCorners = true;
			this.TilePeriodDefaults.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.TilePeriodDefaults.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.TilePeriodDefaults.Location = new System.Drawing.Point(134, 264);
			this.TilePeriodDefaults.Name = "TilePeriodDefaults";
			this.TilePeriodDefaults.NormalGradientColor.End = System.Drawing.SystemColors.Control;
			this.TilePeriodDefaults.NormalGradientColor.Start = System.Drawing.SystemColors.ControlLightLight;
			this.TilePeriodDefaults.PressedGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.TilePeriodDefaults.PressedGradientColor.Start = System.Drawing.SystemColors.ControlLightLight;
			this.TilePeriodDefaults.Size = new System.Drawing.Size(127, 23);
			this.TilePeriodDefaults.TabIndex = 12;
			this.TilePeriodDefaults.Text = "Tile && Period Defaults";
			this.TilePeriodDefaults.UseVisualStyleBackColor = true;
			this.TilePeriodDefaults.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.TilePeriodDefaults.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TilePeriodDefaults_MouseClick);
			// 
			// MapFilePath
			// 
			this.MapFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MapFilePath.BackColor = System.Drawing.SystemColors.ControlLight;
			this.MapFilePath.Location = new System.Drawing.Point(64, 227);
			this.MapFilePath.Name = "MapFilePath";
			this.MapFilePath.Size = new System.Drawing.Size(224, 13);
			this.MapFilePath.TabIndex = 11;
			this.MapFilePath.Text = "label6";
			this.toolTip1.SetToolTip(this.MapFilePath, "Path");
			// 
			// Period
			// 
			this.Period.DecimalPlaces = 1;
			this.Period.Location = new System.Drawing.Point(67, 278);
			this.Period.Name = "Period";
			this.Period.Size = new System.Drawing.Size(56, 21);
			this.Period.TabIndex = 10;
			// 
			// Tiles
			// 
			this.Tiles.DecimalPlaces = 1;
			this.Tiles.Location = new System.Drawing.Point(67, 251);
			this.Tiles.Name = "Tiles";
			this.Tiles.Size = new System.Drawing.Size(56, 21);
			this.Tiles.TabIndex = 9;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			label5.Location = new System.Drawing.Point(37, 177);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(31, 13);
			label5.TabIndex = 8;
			label5.Text = "- or -";
			// 
			// SelectMapFromFile
			// 
			this.SelectMapFromFile.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.SelectMapFromFile.DrawFocusRectangle = false;
			this.SelectMapFromFile.DrawRoundedCorners = true;
			this.SelectMapFromFile.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.SelectMapFromFile.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.SelectMapFromFile.Location = new System.Drawing.Point(35, 197);
			this.SelectMapFromFile.Name = "SelectMapFromFile";
			this.SelectMapFromFile.NormalGradientColor.End = System.Drawing.SystemColors.Control;
			this.SelectMapFromFile.NormalGradientColor.Start = System.Drawing.SystemColors.ControlLightLight;
			this.SelectMapFromFile.PressedGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.SelectMapFromFile.PressedGradientColor.Start = System.Drawing.SystemColors.ControlLightLight;
			this.SelectMapFromFile.Size = new System.Drawing.Size(144, 23);
			this.SelectMapFromFile.TabIndex = 7;
			this.SelectMapFromFile.Text = "Select Map From Disk...";
			this.SelectMapFromFile.UseVisualStyleBackColor = true;
			this.SelectMapFromFile.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2007;
			this.SelectMapFromFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectMapFromFile_MouseClick);
			// 
			// SelectLibraryMap
			// 
			this.SelectLibraryMap.BackColor = System.Drawing.Color.Transparent;
			this.SelectLibraryMap.BorderColor = System.Drawing.SystemColors.Control;
			this.SelectLibraryMap.DisableBorderColor = System.Drawing.SystemColors.Control;
			this.SelectLibraryMap.DrawFocusRectangle = false;
			this.SelectLibraryMap.DrawRoundedCorners = true;
			this.SelectLibraryMap.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.SelectLibraryMap.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
			this.SelectLibraryMap.Image = ((System.Drawing.Image)(resources.GetObject("SelectLibraryMap.Image")));
			this.SelectLibraryMap.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.SelectLibraryMap.Location = new System.Drawing.Point(34, 139);
			this.SelectLibraryMap.Name = "SelectLibraryMap";
			this.SelectLibraryMap.NormalGradientColor.End = System.Drawing.SystemColors.Control;
			this.SelectLibraryMap.NormalGradientColor.Start = System.Drawing.SystemColors.ControlLightLight;
			this.SelectLibraryMap.PressedGradientColor.End = System.Drawing.SystemColors.ControlLight;
			this.SelectLibraryMap.PressedGradientColor.Start = System.Drawing.SystemColors.ControlLightLight;
			this.SelectLibraryMap.Size = new System.Drawing.Size(158, 36);
			this.SelectLibraryMap.TabIndex = 6;
			this.SelectLibraryMap.Text = "Select Map From Library";
			this.SelectLibraryMap.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.SelectLibraryMap.UseVisualStyleBackColor = true;
			this.SelectLibraryMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectLibraryMap_MouseClick);
			// 
			// NewBuildFromMap
			// 
			this.NewBuildFromMap.AutoSize = true;
			this.NewBuildFromMap.Location = new System.Drawing.Point(17, 77);
			this.NewBuildFromMap.Name = "NewBuildFromMap";
			this.NewBuildFromMap.Size = new System.Drawing.Size(162, 17);
			this.NewBuildFromMap.TabIndex = 1;
			this.NewBuildFromMap.TabStop = true;
			this.NewBuildFromMap.Text = "Build New Texture From Map";
			this.NewBuildFromMap.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			label4.Location = new System.Drawing.Point(32, 94);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(257, 47);
			label4.TabIndex = 5;
			label4.Text = "Create New Tiled && Mapped Texture based on a TIFF file from the Library or from disk. Building from a map can be a lengthy process.";
			// 
			// label3
			// 
			label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			label3.Location = new System.Drawing.Point(31, 337);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(257, 31);
			label3.TabIndex = 4;
			label3.Text = "Create a Flat Color Texture with no Mapping or Tiling.";
			// 
			// label2
			// 
			label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			label2.Location = new System.Drawing.Point(32, 37);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(257, 29);
			label2.TabIndex = 3;
			label2.Text = "Create a Default Editable Texture. This type allows editing of its Tiling, Color Mapping, && Bump Mapping.";
			// 
			// NewSimple
			// 
			this.NewSimple.AutoSize = true;
			this.NewSimple.Location = new System.Drawing.Point(16, 320);
			this.NewSimple.Name = "NewSimple";
			this.NewSimple.Size = new System.Drawing.Size(120, 17);
			this.NewSimple.TabIndex = 2;
			this.NewSimple.TabStop = true;
			this.NewSimple.Text = "New Simple Texture";
			this.NewSimple.UseVisualStyleBackColor = true;
			// 
			// NewDefault
			// 
			this.NewDefault.AutoSize = true;
			this.NewDefault.Location = new System.Drawing.Point(16, 20);
			this.NewDefault.Name = "NewDefault";
			this.NewDefault.Size = new System.Drawing.Size(163, 17);
			this.NewDefault.TabIndex = 0;
			this.NewDefault.TabStop = true;
			this.NewDefault.Text = "New Tiled && Mapped Texture";
			this.NewDefault.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 403);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// TextureName
			// 
			this.TextureName.Location = new System.Drawing.Point(56, 399);
			this.TextureName.Name = "TextureName";
			this.TextureName.Size = new System.Drawing.Size(229, 21);
			this.TextureName.TabIndex = 1;
			this.TextureName.Text = "My Texture";
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(130, 443);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(84, 23);
			this.OK.TabIndex = 2;
			this.OK.Text = "Create";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(232, 443);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 3;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// GBNewTexture
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(325, 478);
			this.Controls.Add(groupBox1);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.TextureName);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GBNewTexture";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Texture";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GBNewTexture_FormClosing);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Period)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tiles)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
