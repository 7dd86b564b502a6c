/*
 * Provides a tool window that builds a gradient from a TIF or Targa source image and lets the user
 * adjust it. The form holds native buffers as raw pointers: the source pixels, two gradient
 * buffers and a three-slot array of gradient variants built from the source by Module1.GBNewGrad.
 * These are released only in Dispose. A source arrives through the Load New dialog or a file drop
 * and goes to LoadFile. Adjustment controls call AdjGrad unless m_initing is set, which lets Init
 * and ResetAdjust change control values without triggering it. A user close only hides the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using ToolTipLibrary;
using System.IO;
using SharpLibrary.WinControls;

namespace Grobot
{
    public partial class GradientEditor : Form
    {
        #region Class Data

        GBMainWnd m_docWnd;
        /// <summary>
        /// Native buffers; a null pointer means none is held. Dispose releases each one through
        /// Module1.DeAlloc.
        /// </summary>
        unsafe void* m_srcBits = (void*)0;
        unsafe void* m_srcGradBits = (void*)0;
        unsafe void* m_curGradBits = (void*)0;
        /// <summary>
        /// Pixel size of the buffer at m_srcBits, passed with it to Module1.GBNewGrad.
        /// </summary>
        private int m_srcW = 0;
        private int m_srcH = 0;
        /// <summary>
        /// Static, so every editor instance shares the 94 by 16 display size.
        /// </summary>
        private static int m_gradW = GradConstants.GRAD_DISPLAY_WIDTH;
        private static int m_gradH = GradConstants.GRAD_DISPLAY_HEIGHT;
        /// <summary>
        /// While true, GradientAdjValueChanged and HorzFlip_CheckedChanged return at once, so
        /// programmatic control changes do not call AdjGrad.
        /// </summary>
        private bool m_initing = false;
        /// <summary>
        /// Three pointers, one gradient variant per slot, rebuilt together by UpdateGradBitArr.
        /// </summary>
        private unsafe void** m_bitArr;

        #endregion

        #region Construct, Dispose, Init

        public GradientEditor(GBMainWnd dwnd)
        {
            m_docWnd = dwnd;
            // If InitializeComponent or Init throws, the flag stays false and the finally block
            // disposes the form before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                InitializeComponent();
                Init();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                    base.Dispose(true);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        unsafe protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Each pointer is set to null after release, so a second Dispose call finds
                    // nothing to release again.
                    if (m_srcBits != (void*)0)
                        Module1.DeAlloc(m_srcBits);
                    m_srcBits = (void*)0;
                    if (m_srcGradBits != (void*)0)
                        Module1.DeAlloc(m_srcGradBits);
                    m_srcGradBits = (void*)0;
                    if (m_curGradBits != (void*)0)
                        Module1.DeAlloc(m_curGradBits);
                    m_curGradBits = (void*)0;
                    if (m_bitArr != (void**)0)
                    {
                        // The slots are released before the array that holds them; reversing the
                        // order would read freed memory.
                        for (int type = 0; type < 3; type++)
                            if ((m_bitArr)[type] != (void*)0)
                                Module1.DeAlloc((m_bitArr)[type]);
                        Module1.DeAlloc(m_bitArr);
                    }
                    m_bitArr = (void**)0;
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Runs even if a release throws, so the base form and its handle are still
                    // disposed.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private unsafe void Init()
        {
            ToolTip.SetToolTip(GradImageSelect, "Select a standard or user gradient. Control+click on a user gradient to delete the file.");
            ToolTip.SetToolTip(GetFromBot, "Load the gradient for the currently active bot");
            ToolTip.SetToolTip(GradImageSelect, "Select a standard or user gradient. Control+click on a user gradient to delete the file.");
            ToolTip.SetToolTip(ScaleOnly, "Scales the input image to create a gradient");
            ToolTip.SetToolTip(VertSmear, "Smears the input image to create a constant gradient");
            ToolTip.SetToolTip(SmearAndBlur, "Smears and blurs input image to create a smooth and constant gradient");
            ToolTip.SetToolTip(HorzFlip, "Flips the gradient horizontally");
            ToolTip.SetToolTip(HotSpotTrackBar, "Drag to specify the location for the gradient hot spot");
            ToolTip.SetToolTip(UpdateBotGradient, "Update the currently active bot with this gradient");
            ToolTip.SetToolTip(GradientFileNameBox, "File name for gradient");
            ToolTip.SetToolTip(SaveToGradFolder, "Saves the gradient to the user GroBoto Gradients folder");

            m_initing = true;

            m_srcBits = (void*)0;
            m_srcGradBits = (void*)0;
            m_curGradBits = (void*)0;

            // Allocates 3 * sizeof(void*) bytes, 24 in a 64-bit process. The slots are nulled at
            // once because the release loops treat null as empty.
            m_bitArr = (void**)Module1.mhp((uint)(3 * sizeof(void*)));
            (m_bitArr)[0] = (void*)0;
            (m_bitArr)[1] = (void*)0;
            (m_bitArr)[2] = (void*)0;

            SourceImageBox.AllowDrop = true;

            // Widens the designer's 0 to 180 range so hue can shift both ways, with 0 at the
            // centre.
            HueTrackBar.Minimum = -180;
            HueTrackBar.Maximum = 180;
            HueTrackBar.Value = 0;

            // (Maximum - Minimum) / 2 is the middle only while Minimum is 0; with Maximum 200 this
            // gives 100, and for HotSpotTrackBar 50.
            SaturationTrackBar.Value = (SaturationTrackBar.Maximum - SaturationTrackBar.Minimum) / 2;
            BrightnessTrackBar.Value = (BrightnessTrackBar.Maximum - BrightnessTrackBar.Minimum) / 2;
            HotSpotTrackBar.Value = (HotSpotTrackBar.Maximum - HotSpotTrackBar.Minimum) / 2;
            // Replaces the designer's Bright range and value with -100 to 100, starting at 0.
            Bright.Maximum = Convert.ToDecimal(100);
            Bright.Minimum = Convert.ToDecimal(-100);
            // Width may run from 0 to 48 and starts at 24.
            Width.Maximum = (decimal)GradConstants.GRAD_SRC_MAX_WIDTH;
            Width.Minimum = (decimal)GradConstants.GRAD_MIN_WIDTH;
            Bright.Value = Convert.ToDecimal(0);
            Width.Value = (decimal)GradConstants.GRAD_DEFAULT_WIDTH;


            // The menu is emptied, then passed with the preferences and the item click handler to
            // Module1.fno; the image it returns is shown beside the select button.
            ToadGradientMenu.Items.Clear();
            SelGradImagePicBox.Image = Module1.fno(ToadGradientMenu, m_docWnd.qPrefs,
                new EventHandler(ToadGradientMenuItem_Click), 16);


            // These start disabled because no source image is held yet.
            AdjGradientGroupBox.Enabled = false;
            SaveToGradFolder.Enabled = false;
            ScaleOnly.Enabled = false;
            VertSmear.Enabled = false;
            SmearAndBlur.Enabled = false;
            GradientFileNameBox.Enabled = false;

            m_initing = false;
        }

        #endregion

        #region GradientEditor Functions

        private void ResetAdjust()
        {
            // Setting the flag stops the six value changes below from each calling AdjGrad.
            m_initing = true;

            HueTrackBar.Value = 0;
            SaturationTrackBar.Value = (SaturationTrackBar.Maximum - SaturationTrackBar.Minimum) / 2;
            BrightnessTrackBar.Value = (BrightnessTrackBar.Maximum - BrightnessTrackBar.Minimum) / 2;
            HotSpotTrackBar.Value = (HotSpotTrackBar.Maximum - HotSpotTrackBar.Minimum) / 2;
            Bright.Value = Convert.ToDecimal(0);
            Width.Value = (decimal)GradConstants.GRAD_DEFAULT_WIDTH;

            m_initing = false;

        }

        private unsafe void UpdateGradBitArr()
        {
            // With no source there is nothing to build from, so the existing slots are kept.
            if (m_srcBits == (void*)0)
                return;
            // Each old slot is released before its replacement is stored. Slots 0 and 1 pass modes
            // 0 and 1; slot 2 passes mode 3.
            for (int type = 0; type < 3; type++)
            {
                if ((m_bitArr)[type] != (void*)0)
                    Module1.DeAlloc((m_bitArr)[type]);
                (m_bitArr)[type] = Module1.GBNewGrad((byte *)m_srcBits, m_srcW, m_srcH, (type == 2) ? 3 : type);
            }
        }

        /// <summary>
        /// Returns a path only when exactly one file is dropped and its lower-cased extension is
        /// .tif, .tiff or .tga. For example, "Leaf.TIFF" is accepted and "leaf.png" gives null.
        /// </summary>
        private static string GetDroppedImageFile(DragEventArgs e)
        {
            string ext;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files.Length > 1)
                    return null; /* We only allow a single file. */

                ext = Path.GetExtension(files[0]).ToLower();
                // The drop path also accepts .tiff, which the Load New dialog filter does not
                // list.
                if (ext == ".tif" || ext == ".tiff" || ext == ".tga")
                    return files[0];
            }
            return null;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private System.Windows.Forms.PictureBox SourceImageBox;
        private SharpLibrary.WinControls.ButtonEx GradImageSelect;
        private System.Windows.Forms.PictureBox SelGradImagePicBox;
        private System.Windows.Forms.RadioButton ScaleOnly;
        private System.Windows.Forms.RadioButton VertSmear;
        private System.Windows.Forms.RadioButton SmearAndBlur;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox AdjGradientGroupBox;
        private System.Windows.Forms.CheckBox HorzFlip;
        private System.Windows.Forms.PictureBox AdjGradPicBox;
        private System.Windows.Forms.TrackBar HotSpotTrackBar;
        /// <summary>
        /// Within this class, the name Width refers to this control and hides the form's inherited
        /// Width property; the same holds for the ToolTip field and the ToolTip type.
        /// </summary>
        private SharpLibrary.WinControls.NumericUpDownEx Width;
        private SharpLibrary.WinControls.NumericUpDownEx Bright;
        private System.Windows.Forms.TrackBar BrightnessTrackBar;
        private System.Windows.Forms.TrackBar SaturationTrackBar;
        private System.Windows.Forms.TrackBar HueTrackBar;
        private System.Windows.Forms.TextBox GradientFileNameBox;
        private System.Windows.Forms.Label label11;
        private ToolTipLibrary.BallonToolTip ToolTip;
        private System.Windows.Forms.ContextMenuStrip ToadGradientMenu;
        private SharpLibrary.WinControls.ButtonEx GetFromBot;
        private SharpLibrary.WinControls.ButtonEx LoadNew;
        private SharpLibrary.WinControls.ButtonEx UpdateBotGradient;
        private SharpLibrary.WinControls.ButtonEx SaveToGradFolder;
        private SharpLibrary.WinControls.ButtonEx ResetAdj;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientEditor));
            this.SourceImageBox = new System.Windows.Forms.PictureBox();
            this.GradImageSelect = new SharpLibrary.WinControls.ButtonEx();
            this.SelGradImagePicBox = new System.Windows.Forms.PictureBox();
            this.ScaleOnly = new System.Windows.Forms.RadioButton();
            this.VertSmear = new System.Windows.Forms.RadioButton();
            this.SmearAndBlur = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            this.LoadNew = new SharpLibrary.WinControls.ButtonEx();
            this.GetFromBot = new SharpLibrary.WinControls.ButtonEx();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            this.AdjGradientGroupBox = new System.Windows.Forms.GroupBox();
            this.ResetAdj = new SharpLibrary.WinControls.ButtonEx();
            this.UpdateBotGradient = new SharpLibrary.WinControls.ButtonEx();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            this.BrightnessTrackBar = new System.Windows.Forms.TrackBar();
            this.SaturationTrackBar = new System.Windows.Forms.TrackBar();
            this.HueTrackBar = new System.Windows.Forms.TrackBar();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.Width = new SharpLibrary.WinControls.NumericUpDownEx();
            this.Bright = new SharpLibrary.WinControls.NumericUpDownEx();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            this.HotSpotTrackBar = new System.Windows.Forms.TrackBar();
            this.HorzFlip = new System.Windows.Forms.CheckBox();
            this.AdjGradPicBox = new System.Windows.Forms.PictureBox();
            this.GradientFileNameBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ToolTip = new ToolTipLibrary.BallonToolTip(this.components);
            this.ToadGradientMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SaveToGradFolder = new SharpLibrary.WinControls.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.SourceImageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelGradImagePicBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.AdjGradientGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HueTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotSpotTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjGradPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // SourceImageBox
            // 
            this.SourceImageBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SourceImageBox.Location = new System.Drawing.Point(9, 33);
            this.SourceImageBox.Name = "SourceImageBox";
            this.SourceImageBox.Size = new System.Drawing.Size(81, 81);
            this.SourceImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SourceImageBox.TabIndex = 1;
            this.SourceImageBox.TabStop = false;
            this.SourceImageBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.SourceImageBox_DragDrop);
            this.SourceImageBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.SourceImageBox_DragEnter);
            // 
            // GradImageSelect
            // 
            this.GradImageSelect.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.GradImageSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GradImageSelect.Location = new System.Drawing.Point(200, 92);
            this.GradImageSelect.Name = "GradImageSelect";
            this.GradImageSelect.Size = new System.Drawing.Size(29, 16);
            this.GradImageSelect.StockImage = SharpLibrary.WinControls.StockImage.DownArrow;
            this.GradImageSelect.TabIndex = 4;
            this.GradImageSelect.UseVisualStyleBackColor = true;
            this.GradImageSelect.Click += new System.EventHandler(this.GradImageSelect_Click);
            // 
            // SelGradImagePicBox
            // 
            this.SelGradImagePicBox.Location = new System.Drawing.Point(99, 92);
            this.SelGradImagePicBox.Name = "SelGradImagePicBox";
            this.SelGradImagePicBox.Size = new System.Drawing.Size(95, 16);
            this.SelGradImagePicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SelGradImagePicBox.TabIndex = 5;
            this.SelGradImagePicBox.TabStop = false;
            // 
            // ScaleOnly
            // 
            this.ScaleOnly.Checked = true;
            this.ScaleOnly.Image = ((System.Drawing.Image)(resources.GetObject("ScaleOnly.Image")));
            this.ScaleOnly.Location = new System.Drawing.Point(9, 124);
            this.ScaleOnly.Name = "ScaleOnly";
            this.ScaleOnly.Size = new System.Drawing.Size(119, 23);
            this.ScaleOnly.TabIndex = 6;
            this.ScaleOnly.TabStop = true;
            this.ScaleOnly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ScaleOnly.UseVisualStyleBackColor = true;
            this.ScaleOnly.CheckedChanged += new System.EventHandler(this.GradientTypeCheckedChanged);
            // 
            // VertSmear
            // 
            this.VertSmear.Image = ((System.Drawing.Image)(resources.GetObject("VertSmear.Image")));
            this.VertSmear.Location = new System.Drawing.Point(9, 156);
            this.VertSmear.Name = "VertSmear";
            this.VertSmear.Size = new System.Drawing.Size(119, 23);
            this.VertSmear.TabIndex = 7;
            this.VertSmear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.VertSmear.UseVisualStyleBackColor = true;
            this.VertSmear.CheckedChanged += new System.EventHandler(this.GradientTypeCheckedChanged);
            // 
            // SmearAndBlur
            // 
            this.SmearAndBlur.Image = ((System.Drawing.Image)(resources.GetObject("SmearAndBlur.Image")));
            this.SmearAndBlur.Location = new System.Drawing.Point(9, 188);
            this.SmearAndBlur.Name = "SmearAndBlur";
            this.SmearAndBlur.Size = new System.Drawing.Size(119, 23);
            this.SmearAndBlur.TabIndex = 8;
            this.SmearAndBlur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SmearAndBlur.UseVisualStyleBackColor = true;
            this.SmearAndBlur.CheckedChanged += new System.EventHandler(this.GradientTypeCheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(label14);
            this.groupBox1.Controls.Add(label13);
            this.groupBox1.Controls.Add(label12);
            this.groupBox1.Controls.Add(this.LoadNew);
            this.groupBox1.Controls.Add(this.GetFromBot);
            this.groupBox1.Controls.Add(label1);
            this.groupBox1.Controls.Add(label4);
            this.groupBox1.Controls.Add(this.SourceImageBox);
            this.groupBox1.Controls.Add(label3);
            this.groupBox1.Controls.Add(label2);
            this.groupBox1.Controls.Add(this.SmearAndBlur);
            this.groupBox1.Controls.Add(this.GradImageSelect);
            this.groupBox1.Controls.Add(this.VertSmear);
            this.groupBox1.Controls.Add(this.SelGradImagePicBox);
            this.groupBox1.Controls.Add(this.ScaleOnly);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 231);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source && Gradient Type";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(134, 201);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(102, 13);
            label14.TabIndex = 28;
            label14.Text = "Smoother Gradients";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(134, 169);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(100, 13);
            label13.TabIndex = 27;
            label13.Text = "Constant Gradients";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(134, 137);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(94, 13);
            label12.TabIndex = 26;
            label12.Text = "Variable Gradients";
            // 
            // LoadNew
            // 
            this.LoadNew.DrawFocusRectangle = false;
            this.LoadNew.DrawRoundedCorners = true;
            this.LoadNew.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.LoadNew.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.LoadNew.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.LoadNew.Location = new System.Drawing.Point(99, 62);
            this.LoadNew.Name = "LoadNew";
            this.LoadNew.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.LoadNew.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.LoadNew.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.LoadNew.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.LoadNew.Size = new System.Drawing.Size(95, 23);
            this.LoadNew.TabIndex = 25;
            this.LoadNew.Text = "Load New...";
            this.LoadNew.UseVisualStyleBackColor = true;
            this.LoadNew.VisualStyle = SharpLibrary.WinControls.VisualStyle.VisualStudio2010;
            this.LoadNew.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LoadNew_MouseClick);
            // 
            // GetFromBot
            // 
            this.GetFromBot.DrawFocusRectangle = false;
            this.GetFromBot.DrawRoundedCorners = true;
            this.GetFromBot.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.GetFromBot.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.GetFromBot.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.GetFromBot.Location = new System.Drawing.Point(99, 33);
            this.GetFromBot.Name = "GetFromBot";
            this.GetFromBot.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.GetFromBot.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.GetFromBot.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.GetFromBot.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.GetFromBot.Size = new System.Drawing.Size(95, 23);
            this.GetFromBot.TabIndex = 24;
            this.GetFromBot.Text = "Get From Bot";
            this.GetFromBot.UseVisualStyleBackColor = true;
            this.GetFromBot.VisualStyle = SharpLibrary.WinControls.VisualStyle.VisualStudio2010;
            this.GetFromBot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GetFromBot_MouseClick);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(17, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 13);
            label1.TabIndex = 0;
            label1.Text = "Source Image";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(134, 188);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(83, 13);
            label4.TabIndex = 11;
            label4.Text = "Smear and Blur:";
            label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(134, 156);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(79, 13);
            label3.TabIndex = 10;
            label3.Text = "Vertical Smear:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(134, 124);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(69, 13);
            label2.TabIndex = 9;
            label2.Text = "Scaling Only:";
            // 
            // AdjGradientGroupBox
            // 
            this.AdjGradientGroupBox.Controls.Add(this.ResetAdj);
            this.AdjGradientGroupBox.Controls.Add(this.UpdateBotGradient);
            this.AdjGradientGroupBox.Controls.Add(label10);
            this.AdjGradientGroupBox.Controls.Add(label8);
            this.AdjGradientGroupBox.Controls.Add(label9);
            this.AdjGradientGroupBox.Controls.Add(this.BrightnessTrackBar);
            this.AdjGradientGroupBox.Controls.Add(this.SaturationTrackBar);
            this.AdjGradientGroupBox.Controls.Add(this.HueTrackBar);
            this.AdjGradientGroupBox.Controls.Add(label7);
            this.AdjGradientGroupBox.Controls.Add(label6);
            this.AdjGradientGroupBox.Controls.Add(this.Width);
            this.AdjGradientGroupBox.Controls.Add(this.Bright);
            this.AdjGradientGroupBox.Controls.Add(label5);
            this.AdjGradientGroupBox.Controls.Add(this.HotSpotTrackBar);
            this.AdjGradientGroupBox.Controls.Add(this.HorzFlip);
            this.AdjGradientGroupBox.Controls.Add(this.AdjGradPicBox);
            this.AdjGradientGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AdjGradientGroupBox.Location = new System.Drawing.Point(12, 249);
            this.AdjGradientGroupBox.Name = "AdjGradientGroupBox";
            this.AdjGradientGroupBox.Size = new System.Drawing.Size(262, 318);
            this.AdjGradientGroupBox.TabIndex = 13;
            this.AdjGradientGroupBox.TabStop = false;
            this.AdjGradientGroupBox.Text = "Adjust Gradient";
            // 
            // ResetAdj
            // 
            this.ResetAdj.DrawFocusRectangle = false;
            this.ResetAdj.DrawRoundedCorners = true;
            this.ResetAdj.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ResetAdj.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.ResetAdj.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ResetAdj.Location = new System.Drawing.Point(61, 250);
            this.ResetAdj.Name = "ResetAdj";
            this.ResetAdj.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.ResetAdj.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ResetAdj.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.ResetAdj.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ResetAdj.Size = new System.Drawing.Size(133, 23);
            this.ResetAdj.TabIndex = 26;
            this.ResetAdj.Text = "Reset All Adjustments";
            this.ResetAdj.UseVisualStyleBackColor = true;
            this.ResetAdj.VisualStyle = SharpLibrary.WinControls.VisualStyle.VisualStudio2010;
            this.ResetAdj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ResetAdj_MouseClick);
            // 
            // UpdateBotGradient
            // 
            this.UpdateBotGradient.DrawFocusRectangle = false;
            this.UpdateBotGradient.DrawRoundedCorners = true;
            this.UpdateBotGradient.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.UpdateBotGradient.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.UpdateBotGradient.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.UpdateBotGradient.Location = new System.Drawing.Point(15, 284);
            this.UpdateBotGradient.Name = "UpdateBotGradient";
            this.UpdateBotGradient.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.UpdateBotGradient.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.UpdateBotGradient.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.UpdateBotGradient.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.UpdateBotGradient.Size = new System.Drawing.Size(232, 23);
            this.UpdateBotGradient.TabIndex = 26;
            this.UpdateBotGradient.Text = "Update Bot Gradient";
            this.ToolTip.SetToolTip(this.UpdateBotGradient, "Replace the currently selected Bot\'s gradient with this gradient.");
            this.UpdateBotGradient.UseVisualStyleBackColor = true;
            this.UpdateBotGradient.VisualStyle = SharpLibrary.WinControls.VisualStyle.VisualStudio2010;
            this.UpdateBotGradient.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UpdateBotGradient_MouseClick);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(17, 180);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(61, 13);
            label10.TabIndex = 19;
            label10.Text = "Saturation:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(17, 227);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(61, 13);
            label8.TabIndex = 17;
            label8.Text = "Brightness:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(17, 135);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(30, 13);
            label9.TabIndex = 18;
            label9.Text = "Hue:";
            // 
            // BrightnessTrackBar
            // 
            this.BrightnessTrackBar.AutoSize = false;
            this.BrightnessTrackBar.Location = new System.Drawing.Point(9, 199);
            this.BrightnessTrackBar.Maximum = 200;
            this.BrightnessTrackBar.Name = "BrightnessTrackBar";
            this.BrightnessTrackBar.Size = new System.Drawing.Size(238, 29);
            this.BrightnessTrackBar.TabIndex = 16;
            this.BrightnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.BrightnessTrackBar.ValueChanged += new System.EventHandler(this.GradientAdjValueChanged);
            // 
            // SaturationTrackBar
            // 
            this.SaturationTrackBar.AutoSize = false;
            this.SaturationTrackBar.Location = new System.Drawing.Point(9, 153);
            this.SaturationTrackBar.Maximum = 200;
            this.SaturationTrackBar.Name = "SaturationTrackBar";
            this.SaturationTrackBar.Size = new System.Drawing.Size(238, 25);
            this.SaturationTrackBar.TabIndex = 15;
            this.SaturationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SaturationTrackBar.ValueChanged += new System.EventHandler(this.GradientAdjValueChanged);
            // 
            // HueTrackBar
            // 
            this.HueTrackBar.AutoSize = false;
            this.HueTrackBar.Location = new System.Drawing.Point(9, 107);
            this.HueTrackBar.Maximum = 180;
            this.HueTrackBar.Name = "HueTrackBar";
            this.HueTrackBar.Size = new System.Drawing.Size(238, 25);
            this.HueTrackBar.TabIndex = 14;
            this.HueTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.HueTrackBar.ValueChanged += new System.EventHandler(this.GradientAdjValueChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(188, 80);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(35, 13);
            label7.TabIndex = 13;
            label7.Text = "Width";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(188, 53);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 13);
            label6.TabIndex = 12;
            label6.Text = "Bright";
            // 
            // Width
            // 
            this.Width.DrawRoundedCorners = true;
            this.Width.Location = new System.Drawing.Point(125, 78);
            this.Width.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.Width.Name = "Width";
            this.Width.Size = new System.Drawing.Size(57, 21);
            this.Width.TabIndex = 11;
            this.Width.ValueChanged += new System.EventHandler(this.GradientAdjValueChanged);
            // 
            // Bright
            // 
            this.Bright.DrawRoundedCorners = true;
            this.Bright.Location = new System.Drawing.Point(125, 51);
            this.Bright.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Bright.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Bright.Name = "Bright";
            this.Bright.Size = new System.Drawing.Size(57, 21);
            this.Bright.TabIndex = 10;
            this.Bright.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Bright.ValueChanged += new System.EventHandler(this.GradientAdjValueChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 88);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(92, 13);
            label5.TabIndex = 9;
            label5.Text = "Hot Spot Location";
            // 
            // HotSpotTrackBar
            // 
            this.HotSpotTrackBar.AutoSize = false;
            this.HotSpotTrackBar.Location = new System.Drawing.Point(5, 51);
            this.HotSpotTrackBar.Maximum = 100;
            this.HotSpotTrackBar.Name = "HotSpotTrackBar";
            this.HotSpotTrackBar.Size = new System.Drawing.Size(104, 34);
            this.HotSpotTrackBar.TabIndex = 8;
            this.HotSpotTrackBar.TickFrequency = 10;
            this.HotSpotTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.HotSpotTrackBar.Value = 10;
            this.HotSpotTrackBar.ValueChanged += new System.EventHandler(this.GradientAdjValueChanged);
            // 
            // HorzFlip
            // 
            this.HorzFlip.AutoSize = true;
            this.HorzFlip.Location = new System.Drawing.Point(125, 23);
            this.HorzFlip.Name = "HorzFlip";
            this.HorzFlip.Size = new System.Drawing.Size(69, 17);
            this.HorzFlip.TabIndex = 7;
            this.HorzFlip.Text = "Horiz Flip";
            this.HorzFlip.UseVisualStyleBackColor = true;
            this.HorzFlip.CheckedChanged += new System.EventHandler(this.HorzFlip_CheckedChanged);
            // 
            // AdjGradPicBox
            // 
            this.AdjGradPicBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AdjGradPicBox.Location = new System.Drawing.Point(9, 20);
            this.AdjGradPicBox.Name = "AdjGradPicBox";
            this.AdjGradPicBox.Size = new System.Drawing.Size(95, 25);
            this.AdjGradPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AdjGradPicBox.TabIndex = 6;
            this.AdjGradPicBox.TabStop = false;
            this.AdjGradPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.AdjGradPicBox_Paint);
            // 
            // GradientFileNameBox
            // 
            this.GradientFileNameBox.Location = new System.Drawing.Point(117, 580);
            this.GradientFileNameBox.Name = "GradientFileNameBox";
            this.GradientFileNameBox.Size = new System.Drawing.Size(148, 21);
            this.GradientFileNameBox.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 583);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Gradient File Name";
            this.ToolTip.SetToolTip(this.label11, "Enter a file name for the gradient. You do not need to specify an extension.");
            // 
            // ToadGradientMenu
            // 
            this.ToadGradientMenu.Name = "ToadGradientMenu";
            this.ToadGradientMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ToadGradientMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // SaveToGradFolder
            // 
            this.SaveToGradFolder.DrawFocusRectangle = false;
            this.SaveToGradFolder.DrawRoundedCorners = true;
            this.SaveToGradFolder.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.SaveToGradFolder.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.SaveToGradFolder.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.SaveToGradFolder.Location = new System.Drawing.Point(17, 611);
            this.SaveToGradFolder.Name = "SaveToGradFolder";
            this.SaveToGradFolder.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.SaveToGradFolder.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.SaveToGradFolder.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.SaveToGradFolder.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.SaveToGradFolder.Size = new System.Drawing.Size(248, 23);
            this.SaveToGradFolder.TabIndex = 27;
            this.SaveToGradFolder.Text = "Save to Gradients Folder";
            this.SaveToGradFolder.UseVisualStyleBackColor = true;
            this.SaveToGradFolder.VisualStyle = SharpLibrary.WinControls.VisualStyle.VisualStudio2010;
            this.SaveToGradFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SaveToGradFolder_MouseClick);
            // 
            // GradientEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(290, 649);
            this.Controls.Add(this.AdjGradientGroupBox);
            this.Controls.Add(this.SaveToGradFolder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.GradientFileNameBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GradientEditor";
            this.Text = "Gradients";
            this.Deactivate += new System.EventHandler(this.GradientEditor_Deactivate);
            this.Activated += new System.EventHandler(this.GradientEditor_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GradientEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.SourceImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelGradImagePicBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.AdjGradientGroupBox.ResumeLayout(false);
            this.AdjGradientGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HueTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotSpotTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjGradPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Event handlers

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void AdjGradPicBox_Paint(object sender, PaintEventArgs e)
        {

        }

        private void GradImageSelect_Click(object sender, EventArgs e)
        {
            // Opens the gradient menu with its top-left corner at the button's lower-left corner.
            Point menuorigin = new Point(0, GradImageSelect.Height);

            ToadGradientMenu.Show(GradImageSelect, menuorigin);
        }


        /// <summary>
        /// Other close reasons, such as application shutdown, leave e.Cancel untouched and close
        /// normally.
        /// </summary>
        private void GradientEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's close only hides the window, so its native buffers and settings last until
            // the form is disposed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true; /* Do not allow closing  */
                this.Hide();
            }
        }


        /// <summary>
        /// This handler has no m_initing guard. Switching radio buttons raises CheckedChanged on
        /// both the old and the new button, so UpdateSrcGradient runs twice per switch.
        /// </summary>
        private void GradientTypeCheckedChanged(object sender, EventArgs e)
        {
            UpdateSrcGradient();
        }

        private void GradientAdjValueChanged(object sender, EventArgs e)
        {
            if (m_initing) return;
            AdjGrad();

        }

        private void HorzFlip_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initing) return;
            AdjGrad();
            return;
        }

        private void LoadNew_MouseClick(object sender, MouseEventArgs e)
        {
            // The dialog accepts a single file; the first filter entry combines .tif and .tga.
            OpenFileDialog openFileDiag = new OpenFileDialog();
            openFileDiag.Multiselect = false;
            openFileDiag.Title = "Load Gradient Source Image";
            openFileDiag.Filter = "All Formats|*.tif;*.tga|TIF (*.tif)|*.tif|Targa (*.tga)|*.tga";

            // Module1.foe shows the dialog; the file is loaded only on an OK result.
            DialogResult result = Module1.foe(this, openFileDiag);
            if (result ==  DialogResult.OK)
            {
                // LoadFile reports failure by returning false, which is shown as an error box
                // rather than thrown.
                if (!LoadFile(openFileDiag.FileName))
                {
                    /* Display a message for unable to load file */
                    MessageBox.Show("Unable to load file\n"+
                        "This file is corrupt or invalid", "Error Loading File",
                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void SourceImageBox_DragDrop(object sender, DragEventArgs e)
        {
            string fileName;
            if ((fileName = GetDroppedImageFile(e)) != null)
            {
                if (!LoadFile(fileName))
                {
                    /* Display a message for unable to load file */
                    MessageBox.Show("Unable to load file\n" +
                        "This file is corrupt or invalid", "Error Loading File",
                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void SourceImageBox_DragEnter(object sender, DragEventArgs e)
        {
            // Setting Effect to None for unacceptable data means DragDrop is not raised for that
            // drop.
            e.Effect = (GetDroppedImageFile(e) != null)? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void GradientEditor_Deactivate(object sender, EventArgs e)
        {
        }

        private void GradientEditor_Activated(object sender, EventArgs e)
        {
        }

        #endregion

        private void ResetAdj_MouseClick(object sender, MouseEventArgs e)
        {
            // Controls are reset first under m_initing, then the three variants are rebuilt from
            // the source, then UpdateSrcGradient is called.
            ResetAdjust();
            UpdateGradBitArr();
            UpdateSrcGradient();
        }

        /// <summary>
        /// Size limits and defaults of the gradient image.
        /// </summary>
        #region GradConstants

        private struct GradConstants
        {
            /// <summary>
            /// Display size of the gradient preview; it seeds m_gradW and m_gradH.
            /// </summary>
            public const int GRAD_DISPLAY_WIDTH = 94;
            public const int GRAD_DISPLAY_HEIGHT = 16;

            /// <summary>
            /// Upper bound of the Width control; the designer sets the same value, 48.
            /// </summary>
            public const int GRAD_SRC_MAX_WIDTH = 48;

            public const int GRAD_MIN_WIDTH = 0;

            /// <summary>
            /// Starting Width value, halfway between GRAD_MIN_WIDTH and GRAD_SRC_MAX_WIDTH.
            /// </summary>
            public const int GRAD_DEFAULT_WIDTH = 24;

        }

        #endregion
        

    }
}
