/*
 * Builds a tool-window dialog for editing fog settings. One tab holds a FogControl with zoom and
 * fit buttons. The other tab is a two-row grid, and each row has an on/off checkbox plus Spread,
 * Altitude, Thickness and Transparency sliders that share one change handler. While the 50 ms
 * timer runs, it fades the window toward half opacity when the cursor is outside its bounds and
 * back to full when inside, and it holds full opacity while the fog control has mouse capture.
 * Once m_loadedHeight is set, resizing keeps the height at that value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

using BraraFen;
using ToolTipLibrary;
using SharpLibrary.WinControls;



namespace Grobot
{
    public partial class GBFogWin : System.Windows.Forms.Form
    {
        protected unsafe QDocumentBase *m_qDoc;
        protected double m_minZ;
        protected double m_maxZ;
        protected double m_opacity;
        /// <summary>
        /// -1 means no height is recorded yet, so GBFogWin_SizeChanged leaves the height alone.
        /// </summary>
        protected int m_loadedHeight = -1;
        protected int m_initing;
        

        private FogControl FogC;
        private ButtonEx ZoomIn;
        private ButtonEx ZoomOut;
        private ButtonEx FitDisplay;
        private ButtonEx FitFog;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button Cancel;
        private BallonToolTip ToolTip;
        private System.Windows.Forms.Label label1;
        private TabControlEx tabControlEx1;
        private TabPageEx DepthFog;
        private TabPageEx DensityFog;
        private HFloatSkinnedSlider FogHeight;
        private HFloatSkinnedSlider FogGradient;
        private HFloatSkinnedSlider FogAspect;
        private HFloatSkinnedSlider FogPenet;
        private TableLayoutPanel tableLayoutPanel1;
        private HFloatSkinnedSlider FogPenet2;
        private HFloatSkinnedSlider FogHeight2;
        private HFloatSkinnedSlider FogGradient2;
        private HFloatSkinnedSlider FogAspect2;
        private System.Windows.Forms.CheckBox FogSetOn;
        private System.Windows.Forms.CheckBox FogSetOn2;
        private System.ComponentModel.IContainer components;

        public GBFogWin()
        {
            //
            // Required for Windows Form Designer support
            //

            bool initialized = false;

            // If InitializeComponent throws, the finally block disposes the base form before the
            // exception propagates.
            try
            {

                InitializeComponent();

                initialized = true;
            }

            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }

        }

        private void DisposeComponents()
        {
            // Clean up any resources being used.
            if(components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// When disposing, the container holding the timer and tooltip is released first, and the
        /// finally block still disposes the base form if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

        protected void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            this.FogC = new BraraFen.FogControl();
            this.ZoomIn = new SharpLibrary.WinControls.ButtonEx();
            this.ZoomOut = new SharpLibrary.WinControls.ButtonEx();
            this.FitDisplay = new SharpLibrary.WinControls.ButtonEx();
            this.FitFog = new SharpLibrary.WinControls.ButtonEx();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ToolTip = new ToolTipLibrary.BallonToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlEx1 = new SharpLibrary.WinControls.TabControlEx();
            this.DepthFog = new SharpLibrary.WinControls.TabPageEx();
            this.DensityFog = new SharpLibrary.WinControls.TabPageEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FogPenet2 = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogPenet = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogGradient2 = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogAspect2 = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogGradient = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogAspect = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogSetOn = new System.Windows.Forms.CheckBox();
            this.FogSetOn2 = new System.Windows.Forms.CheckBox();
            this.FogHeight = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            this.FogHeight2 = new SharpLibrary.WinControls.HFloatSkinnedSlider();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEx1)).BeginInit();
            this.tabControlEx1.SuspendLayout();
            this.DepthFog.SuspendLayout();
            this.DensityFog.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FogC
            // 
            this.FogC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FogC.FogFar = 100;
            this.FogC.FogNear = 0;
            this.FogC.Location = new System.Drawing.Point(14, 17);
            this.FogC.Name = "FogC";
            this.FogC.Size = new System.Drawing.Size(512, 29);
            this.FogC.TabIndex = 0;
            this.FogC.FogValuesChanged += new System.EventHandler(this.FogControl_FogValuesChanged);
            // 
            // ZoomIn
            // 
            this.ZoomIn.DrawFocusRectangle = false;
            this.ZoomIn.DrawRoundedCorners = true;
            this.ZoomIn.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ZoomIn.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.ZoomIn.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ZoomIn.Location = new System.Drawing.Point(160, 58);
            this.ZoomIn.Name = "ZoomIn";
            this.ZoomIn.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.ZoomIn.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ZoomIn.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.ZoomIn.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ZoomIn.Size = new System.Drawing.Size(34, 23);
            this.ZoomIn.TabIndex = 1;
            this.ZoomIn.Text = "+";
            this.ZoomIn.UseVisualStyleBackColor = true;
            this.ZoomIn.VisualStyle = SharpLibrary.WinControls.VisualStyle.OneNote;
            this.ZoomIn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomIn_MouseClick);
            // 
            // ZoomOut
            // 
            this.ZoomOut.DrawFocusRectangle = false;
            this.ZoomOut.DrawRoundedCorners = true;
            this.ZoomOut.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ZoomOut.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.ZoomOut.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ZoomOut.Location = new System.Drawing.Point(237, 58);
            this.ZoomOut.Name = "ZoomOut";
            this.ZoomOut.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.ZoomOut.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ZoomOut.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.ZoomOut.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.ZoomOut.Size = new System.Drawing.Size(34, 23);
            this.ZoomOut.TabIndex = 2;
            this.ZoomOut.Text = "-";
            this.ZoomOut.UseVisualStyleBackColor = true;
            this.ZoomOut.VisualStyle = SharpLibrary.WinControls.VisualStyle.OneNote;
            this.ZoomOut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomOut_MouseClick);
			
            // 
            // FitDisplay
            // 
            this.FitDisplay.DrawFocusRectangle = false;
            this.FitDisplay.DrawRoundedCorners = true;
            this.FitDisplay.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.FitDisplay.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.FitDisplay.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.FitDisplay.Location = new System.Drawing.Point(293, 58);
            this.FitDisplay.Name = "FitDisplay";
            this.FitDisplay.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.FitDisplay.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.FitDisplay.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.FitDisplay.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.FitDisplay.Size = new System.Drawing.Size(128, 23);
            this.FitDisplay.TabIndex = 3;
            this.FitDisplay.Text = "Zoom to Fit Control";
            this.FitDisplay.UseVisualStyleBackColor = true;
            this.FitDisplay.VisualStyle = SharpLibrary.WinControls.VisualStyle.OneNote;
            this.FitDisplay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitDisplay_MouseClick);
            // 
            // FitFog
            // 
            this.FitFog.DrawFocusRectangle = false;
            this.FitFog.DrawRoundedCorners = true;
            this.FitFog.GradientBorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.FitFog.HotGradientColor.End = System.Drawing.SystemColors.ControlLight;
            this.FitFog.HotGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.FitFog.Location = new System.Drawing.Point(11, 58);
            this.FitFog.Name = "FitFog";
            this.FitFog.NormalGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.FitFog.NormalGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.FitFog.PressedGradientColor.End = System.Drawing.SystemColors.ButtonFace;
            this.FitFog.PressedGradientColor.Start = System.Drawing.SystemColors.ButtonHighlight;
            this.FitFog.Size = new System.Drawing.Size(128, 23);
            this.FitFog.TabIndex = 4;
            this.FitFog.Text = "Fit Fog to Scene";
            this.FitFog.UseVisualStyleBackColor = true;
            this.FitFog.VisualStyle = SharpLibrary.WinControls.VisualStyle.OneNote;
            this.FitFog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitFog_MouseClick);
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(439, 183);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(86, 23);
            this.OK.TabIndex = 5;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OK_MouseClick);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(532, 183);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(86, 23);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Cancel_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Zoom";
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabControlEx1.BackColor = System.Drawing.SystemColors.Control;
            this.tabControlEx1.Controls.Add(this.DepthFog);
            this.tabControlEx1.Controls.Add(this.DensityFog);
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.OneNoteCustomColors.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.tabControlEx1.OneNoteCustomColors.DarkDarkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControlEx1.OneNoteCustomColors.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(184)))));
            this.tabControlEx1.OneNoteCustomColors.LightColor = System.Drawing.SystemColors.ControlLight;
            this.tabControlEx1.OneNoteCustomColors.LightLightColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlEx1.SelectedTab = this.DepthFog;
            this.tabControlEx1.ShowFixedWidthTooltip = true;
            this.tabControlEx1.Size = new System.Drawing.Size(630, 155);
            this.tabControlEx1.TabIndex = 8;
            this.tabControlEx1.TabPages.AddRange(new SharpLibrary.WinControls.TabPageEx[] {
            this.DepthFog,
            this.DensityFog});
            this.tabControlEx1.TabsFitting = SharpLibrary.WinControls.TabsFitting.Minimize;
            this.tabControlEx1.TabsStyle = SharpLibrary.WinControls.TabsStyle.OneNote2003;
            this.tabControlEx1.Text = "tabControlEx1";
            // 
            // DepthFog
            // 
            this.DepthFog.BackColor = System.Drawing.SystemColors.Control;
            this.DepthFog.Controls.Add(this.FogC);
            this.DepthFog.Controls.Add(this.label1);
            this.DepthFog.Controls.Add(this.FitDisplay);
            this.DepthFog.Controls.Add(this.ZoomIn);
            this.DepthFog.Controls.Add(this.ZoomOut);
            this.DepthFog.Controls.Add(this.FitFog);
            this.DepthFog.Location = new System.Drawing.Point(0, 0);
            this.DepthFog.Name = "DepthFog";
            this.DepthFog.Size = new System.Drawing.Size(630, 127);
            this.DepthFog.TabFixedWidth = -1;
            this.DepthFog.TabIndex = 0;
            this.DepthFog.TabTooltip = "";
            this.DepthFog.Title = "tabPageEx1";
            // 
            // DensityFog
            // 
            this.DensityFog.Controls.Add(this.tableLayoutPanel1);
            this.DensityFog.Location = new System.Drawing.Point(0, 0);
            this.DensityFog.Name = "DensityFog";
            this.DensityFog.Size = new System.Drawing.Size(630, 127);
            this.DensityFog.TabFixedWidth = -1;
            this.DensityFog.TabIndex = 1;
            this.DensityFog.TabTooltip = "";
            this.DensityFog.Title = "tabPageEx1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.FogPenet2, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.FogPenet, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.FogGradient2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.FogAspect2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.FogGradient, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.FogAspect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.FogSetOn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.FogSetOn2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.FogHeight, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.FogHeight2, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, -1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(523, 117);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // FogPenet2
            // 
            this.FogPenet2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogPenet2.FloatMax = 1;
            this.FogPenet2.FloatMin = 0;
            this.FogPenet2.FloatRange = 0.01;
            this.FogPenet2.FloatValue = 0.01;
            this.FogPenet2.Location = new System.Drawing.Point(413, 61);
            this.FogPenet2.Name = "FogPenet2";
            this.FogPenet2.Size = new System.Drawing.Size(107, 53);
            this.FogPenet2.SliderLabel = "Transparency";
            this.FogPenet2.TabIndex = 5;
            this.FogPenet2.Zoom = 2;
            this.FogPenet2.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogPenet
            // 
            this.FogPenet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogPenet.FloatMax = 1;
            this.FogPenet.FloatMin = 0;
            this.FogPenet.FloatRange = 0.01;
            this.FogPenet.FloatValue = 0.01;
            this.FogPenet.Location = new System.Drawing.Point(413, 3);
            this.FogPenet.Name = "FogPenet";
            this.FogPenet.Size = new System.Drawing.Size(107, 52);
            this.FogPenet.SliderLabel = "Transparency";
            this.FogPenet.TabIndex = 3;
            this.FogPenet.Zoom = 2;
            this.FogPenet.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogGradient2
            // 
            this.FogGradient2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogGradient2.FloatMax = 1;
            this.FogGradient2.FloatMin = 0.001;
            this.FogGradient2.FloatRange = 0.999;
            this.FogGradient2.FloatValue = 0.001;
            this.FogGradient2.Location = new System.Drawing.Point(303, 61);
            this.FogGradient2.Name = "FogGradient2";
            this.FogGradient2.Size = new System.Drawing.Size(104, 53);
            this.FogGradient2.SliderLabel = "Thickness";
            this.FogGradient2.TabIndex = 5;
            this.FogGradient2.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogAspect2
            // 
            this.FogAspect2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogAspect2.FloatMax = 1;
            this.FogAspect2.FloatMin = 0;
            this.FogAspect2.FloatRange = 1;
            this.FogAspect2.FloatValue = 0.001;
            this.FogAspect2.Location = new System.Drawing.Point(83, 61);
            this.FogAspect2.Name = "FogAspect2";
            this.FogAspect2.Size = new System.Drawing.Size(104, 53);
            this.FogAspect2.SliderLabel = "Spread";
            this.FogAspect2.TabIndex = 4;
            this.FogAspect2.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogGradient
            // 
            this.FogGradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogGradient.FloatMax = 1;
            this.FogGradient.FloatMin = 0.001;
            this.FogGradient.FloatRange = 0.999;
            this.FogGradient.FloatValue = 0.001;
            this.FogGradient.Location = new System.Drawing.Point(303, 3);
            this.FogGradient.Name = "FogGradient";
            this.FogGradient.Size = new System.Drawing.Size(104, 52);
            this.FogGradient.SliderLabel = "Thickness";
            this.FogGradient.TabIndex = 1;
            this.FogGradient.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogAspect
            // 
            this.FogAspect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogAspect.FloatMax = 1;
            this.FogAspect.FloatMin = 0;
            this.FogAspect.FloatRange = 1;
            this.FogAspect.FloatValue = 0.001;
            this.FogAspect.Location = new System.Drawing.Point(83, 3);
            this.FogAspect.Name = "FogAspect";
            this.FogAspect.Size = new System.Drawing.Size(104, 52);
            this.FogAspect.SliderLabel = "Spread";
            this.FogAspect.TabIndex = 0;
            this.FogAspect.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogSetOn
            // 
            this.FogSetOn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FogSetOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FogSetOn.Location = new System.Drawing.Point(3, 29);
            this.FogSetOn.Name = "FogSetOn";
            this.FogSetOn.Size = new System.Drawing.Size(74, 26);
            this.FogSetOn.TabIndex = 6;
            this.FogSetOn.Text = "Layer 1";
            this.FogSetOn.UseVisualStyleBackColor = true;
            this.FogSetOn.Click += new System.EventHandler(this.FogSetOn_Click);
            // 
            // FogSetOn2
            // 
            this.FogSetOn2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FogSetOn2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FogSetOn2.Location = new System.Drawing.Point(3, 88);
            this.FogSetOn2.Name = "FogSetOn2";
            this.FogSetOn2.Size = new System.Drawing.Size(74, 26);
            this.FogSetOn2.TabIndex = 7;
            this.FogSetOn2.Text = "Layer 2";
            this.FogSetOn2.UseVisualStyleBackColor = true;
            this.FogSetOn2.Click += new System.EventHandler(this.FogSetOn2_Click);
            // 
            // FogHeight
            // 
            this.FogHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogHeight.FloatMax = 10;
            this.FogHeight.FloatMin = 0.01;
            this.FogHeight.FloatRange = 9.99;
            this.FogHeight.FloatValue = 0.01;
            this.FogHeight.Location = new System.Drawing.Point(193, 3);
            this.FogHeight.Name = "FogHeight";
            this.FogHeight.Size = new System.Drawing.Size(104, 52);
            this.FogHeight.SliderLabel = "Altitude";
            this.FogHeight.TabIndex = 2;
            this.FogHeight.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // FogHeight2
            // 
            this.FogHeight2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FogHeight2.FloatMax = 10;
            this.FogHeight2.FloatMin = 0.01;
            this.FogHeight2.FloatRange = 9.99;
            this.FogHeight2.FloatValue = 0.01;
            this.FogHeight2.Location = new System.Drawing.Point(193, 61);
            this.FogHeight2.Name = "FogHeight2";
            this.FogHeight2.Size = new System.Drawing.Size(104, 53);
            this.FogHeight2.SliderLabel = "Altitude";
            this.FogHeight2.TabIndex = 5;
            this.FogHeight2.ValueChange += new System.EventHandler(this.DensityFogSliderChange);
            // 
            // GBFogWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(110F, 110F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(631, 220);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.tabControlEx1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(638, 104);
            this.Name = "GBFogWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Adjust Fog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GBFogWin_FormClosing);
            this.Load += new System.EventHandler(this.GBFogWin_Load);
            this.Shown += new System.EventHandler(this.GBFogWin_Shown);
            this.SizeChanged += new System.EventHandler(this.GBFogWin_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.GBFogWin_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.GBFogWin_MouseLeave);
            this.Resize += new System.EventHandler(this.GBFogWin_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEx1)).EndInit();
            this.tabControlEx1.ResumeLayout(false);
            this.DepthFog.ResumeLayout(false);
            this.DepthFog.PerformLayout();
            this.DensityFog.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void ZoomIn_MouseClick(object sender, MouseEventArgs e)
        {
            FogC.Zoom(1.5);
        }

        private void ZoomOut_MouseClick(object sender, MouseEventArgs e)
        {
            // Zoom factors 1.5 and 2/3 are reciprocals, so one zoom in followed by one zoom out
            // returns to the original scale.
            FogC.Zoom(2.0/3.0);
        }

        private void FitDisplay_MouseClick(object sender, MouseEventArgs e)
        {
            FogC.ZoomToView();
        }

        private void OK_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }
		
        private void GBFogWin_Shown(object sender, System.EventArgs e)
        {
        }

        private void GBFogWin_MouseLeave(object sender, System.EventArgs e)
        {
        }

        private void GBFogWin_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void GBFogWin_Resize(object sender, System.EventArgs e)
        {
        }

        private void GBFogWin_SizeChanged(object sender, System.EventArgs e)
        {
			// With m_loadedHeight 220 and a drag to 300, the height is set back to 220; the
			// resulting SizeChanged then sees a match and does nothing.
			if (m_loadedHeight != this.Height && m_loadedHeight != -1)
				this.Height = m_loadedHeight;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            float op;

            Rectangle bounds = this.Bounds;

            // While the fog control has captured the mouse, the window stays fully opaque even
            // with the cursor outside.
            if (FogC.Capture)
            {
                if (m_opacity != 1)
                {
                    m_opacity = 1;
                    this.Opacity = 1;
                }
                return;
            }

            Point pos = Cursor.Position;

            if (!bounds.Contains(pos))
            {
                if (m_opacity == .5)
                    return;

                // m_opacity moves in 0.125 steps from multiples of 0.125, so the exact == checks
                // against 0.5 and 1 hold; fading out from 1 takes four ticks: 0.875, 0.75, 0.625,
                // 0.5.
                m_opacity = Math.Max(.5, m_opacity - .125);

                // (1 - m_opacity) * 2 maps 1..0.5 onto 0..1 for the curve, and a curve result of 1
                // gives Opacity 0.5.
                op = GBGlobals.OpacityFCurve((float)((1.0-m_opacity) * 2));

                Opacity = 1f - op * .5f;
                return;
            }
            

            if (m_opacity == 1)
                return;

            m_opacity = Math.Min(1, m_opacity + .125);

            // (m_opacity - 0.5) * 2 maps 0.5..1 onto 0..1; (op + 1) * 0.5 turns a curve result of
            // 0 into 0.5 and 1 into full opacity.
            op = GBGlobals.OpacityFCurve((float)((m_opacity - .5) * 2));

            Opacity = (op+1) * .5f;
        }

	}
}
