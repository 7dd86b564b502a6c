/*
 * A settings window for a temporal image filter. Each public property presents one checkbox, combo
 * box index or trackbar as a typed value, and the sliders are mapped linearly onto real ranges.
 * The constructor fills the combo lists and then writes defaults through those same properties.
 * The Load handler refreshes the value labels and the enabled state of the sliders. When the user
 * closes the window it is only hidden, so the values survive. Save writes the public instance
 * properties declared on this class as Name=value lines, and Load reads them back by reflection
 * and pushes the Filter Alpha choice to the main window's output settings dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Grobot
{
	public partial class TemporalSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window passed in at construction; used to reach its OutPutSettingsDlg when Filter
		/// Alpha changes.
		/// </summary>
		private GBMainWnd m_docWnd;

    private CheckBox FilterOn_Check;
    private GroupBox groupBox1;
    private TrackBar Amp_Slider;
    private Label label2;
    private Label label1;
    private SharpLibrary.WinControls.TextComboBox BlendMode;
    private CheckBox BestQuality_Check;
    private Label AmpLbl;
    private Label NewFrameLbl;
    private Label label6;
    private TrackBar NewFrameOpacity_Slider;
    private Label BlurLbl;
    private Label label4;
    private TrackBar Blur_Slider;
    private Label LeadPowerLbl;
    private Label label12;
    private TrackBar LeadPower_Slider;
    private Label FadeInRateLbl;
    private Label label14;
    private TrackBar FadeInRate_Slider;
    private Label label10;
    private SharpLibrary.WinControls.TextComboBox FadeIn;
    private Label TrailFadeLbl;
    private Label label9;
    private TrackBar TrailFade_Slider;
    private GroupBox groupBox2;
    private SharpLibrary.WinControls.TextComboBox RGBMinMax;
    private Label AlphaBlurLbl;
    private Label RGBBlurLbl;
    private TrackBar AlphaBlur_Slider;
    private TrackBar RGBBlur_Slider;
    private SharpLibrary.WinControls.TextComboBox AlphaMinMax;
    private Label label21;
    private Label label20;
    private Label label19;
    private Label label28;
    private Label NoiseAmpLbl;
    private TrackBar NoiseAmp_Slider;
    private Label label26;
    private SharpLibrary.WinControls.TextComboBox NoiseType;
    private GroupBox groupBox3;
    private CheckBox Recomposite_Check;
    private Label label29;
    private SharpLibrary.WinControls.TextComboBox FilterAlpha;
    private Button SaveSettings;
    private Button LoadSettings;
    private Label label15;
    private System.ComponentModel.Container components;

		public TemporalSettings(GBMainWnd docWnd)
		{
			m_docWnd = docWnd;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      // Items must exist before the default SelectedIndex assignments below, because a
      // SelectedIndex past the item count throws ArgumentOutOfRangeException.
      BlendMode.Items.AddRange(new object[] {
                                    "Composite",
                                    "Add Pin",
                                    "Subtract Pin",
                                    "Blend",
                                    "Comp-Blend",
                                    "Soft Light"});
      FadeIn.Items.AddRange(new object[] {
                                    "None",
                                    "Alpha Composite",
                                    "Alpha Blend",
                                    "Blend Soft",
                                    "Fade Lead",
                                    "Blur Lead"});
      NoiseType.Items.AddRange(new object[] {
                                    "None",
                                    "Monochrome",
                                    "Color",
                                    "Mono-Alpha",
                                    "Color-Alpha"});
      FilterAlpha.Items.AddRange(new object[] {
                                    "None",
                                    "Alpha",
                                    "Depth Composite",
                                    "Depth Channel"});
      // Both min/max combos get the same three entries, so an index means the same choice in
      // either one.
      string[] itms = { "None",
                          "Min",
                          "Max"};
      RGBMinMax.Items.AddRange(itms);
      AlphaMinMax.Items.AddRange(itms);

      // Defaults go through the property setters, which turn them into slider positions. For
      // example, Amp 5.0 becomes Round(100 * 5 * 0.1) = 50, and TrailFade 5.0 becomes 10 + Round(4
      // * 190 / 19) = 50.
      BlendModeValue = 0;
      Amp = 5.0f;
      Blur = 2;
      NewFrameOpacity = 60.0f;
      TrailFade = 5.0f;
      FadeInMode = 1;
      FadeInRate = 5.0f;
      // 1.5 becomes 10 + Round(0.5 * 290 / 2) = 10 + Round(72.5). Math.Round rounds halves to
      // even, so the slider lands on 82, and the getter then gives (82 - 10) * 2 / 290 + 1, about
      // 1.50.
      LeadPower = 1.5f;
      RGBMinMaxValue = 0;
      AlphaMinMaxValue = 0;
      RGBBlur = 0;
      AlphaBlur = 0;

      // Index 4 is the fifth NoiseType entry added above.
      NoiseTypeValue = 4;
      NoiseAmp = 4.0;
      FilterAlphaValue = 0;
		}

    public bool FilterOn
    {
      get { return FilterOn_Check.Checked; }
      set { FilterOn_Check.Checked = value; }
    }

    public bool RecompositeOn
    {
      get { return Recomposite_Check.Checked; }
      set { Recomposite_Check.Checked = value; }
    }

    public int BlendModeValue
    {
      get { return BlendMode.SelectedIndex; }
      set { BlendMode.SelectedIndex = value; }
    }

    public int FadeInMode
    {
      get { return FadeIn.SelectedIndex; }
      set { FadeIn.SelectedIndex = value; }
    }

    public int RGBBlur
    {
      get { return RGBBlur_Slider.Value; }
      set { RGBBlur_Slider.Value = value; }
    }

    public int AlphaBlur
    {
      get { return AlphaBlur_Slider.Value; }
      set { AlphaBlur_Slider.Value = value; }
    }

    public int RGBMinMaxValue
    {
      get { return RGBMinMax.SelectedIndex; }
      set { RGBMinMax.SelectedIndex = value; }
    }

    public int AlphaMinMaxValue
    {
      get { return AlphaMinMax.SelectedIndex; }
      set { AlphaMinMax.SelectedIndex = value; }
    }

    public int NoiseTypeValue
    {
      get { return NoiseType.SelectedIndex; }
      set { NoiseType.SelectedIndex = value; }
    }

    public int FilterAlphaValue
    {
      get { return FilterAlpha.SelectedIndex; }
      set { FilterAlpha.SelectedIndex = value; }
    }

    /// <summary>
    /// Slider 0..100 maps to 0.0..10.0. The getter returns position * 10 / Maximum, so 50 reads as
    /// 5.0.
    /// </summary>
    public double Amp
    {
      get 
      {
        double range = (double)Amp_Slider.Value * 10.0;
        return range / (double)Amp_Slider.Maximum;
      }
      set
      {
        // Rounds to the nearest slider step, which is 0.1. A value outside 0..10 gives a position
        // outside the slider's range, and TrackBar.Value throws for that.
        Amp_Slider.Value = (int)System.Math.Round((double)Amp_Slider.Maximum * value * 0.1);
      }
    }

    public bool BestQualityOn
    {
      get { return BestQuality_Check.Checked; }
      set { BestQuality_Check.Checked = value; }
    }

    public int Blur
    {
      get { return Blur_Slider.Value; }
      set { Blur_Slider.Value = value; }
    }

    /// <summary>
    /// Slider 0..100 maps one step per percent. The setter scales by Maximum * 0.01, so 60 goes to
    /// position 60.
    /// </summary>
    public double NewFrameOpacity
    {
      get
      {
        double range = (double)NewFrameOpacity_Slider.Value * 100.0;
        return range / (double)NewFrameOpacity_Slider.Maximum;
      }
      set
      {
        NewFrameOpacity_Slider.Value = (int)System.Math.Round((double)NewFrameOpacity_Slider.Maximum * value * .01);
      }
    }

    /// <summary>
    /// Slider 10..200 maps linearly onto 1.0..20.0, and 19 is the width of that output range.
    /// Position 10 gives 1.0, 200 gives 20.0, and 105 gives 95 * 19 / 190 + 1 = 10.5.
    /// </summary>
    public double TrailFade
    {
      get
      {
        double range = ((double)TrailFade_Slider.Value - (double)TrailFade_Slider.Minimum) * 19.0;
        return range / ((double)TrailFade_Slider.Maximum - (double)TrailFade_Slider.Minimum) + 1.0;
      }
      set
      {
        // Inverse of the getter: subtract 1, rescale to the slider span, round, and add Minimum
        // back.
        double range = TrailFade_Slider.Maximum - TrailFade_Slider.Minimum;
        TrailFade_Slider.Value =
          TrailFade_Slider.Minimum + (int)System.Math.Round((value - 1.0) * range / 19.0);
      }
    }

    /// <summary>
    /// Slider 1..50 onto 1..50, so (v - 1) * 49 / 49 + 1 returns the position itself. A value of 5
    /// sets position 5.
    /// </summary>
    public double FadeInRate
    {
      get
      {
        double range = ((double)FadeInRate_Slider.Value - (double)FadeInRate_Slider.Minimum) * 49.0;
        return range / ((double)FadeInRate_Slider.Maximum - (double)FadeInRate_Slider.Minimum) + 1.0;
      }
      set
      {
        double range = FadeInRate_Slider.Maximum - FadeInRate_Slider.Minimum;
        FadeInRate_Slider.Value =
          FadeInRate_Slider.Minimum + (int)System.Math.Round((value - 1.0) * range / 49.0);
      }
    }

    /// <summary>
    /// Slider 10..300 maps onto 1.0..3.0, so each step is 2/290, about 0.0069.
    /// </summary>
    public double LeadPower
    {
      get
      {
        double range = ((double)LeadPower_Slider.Value - (double)LeadPower_Slider.Minimum) * 2.0;
        return range / ((double)LeadPower_Slider.Maximum - (double)LeadPower_Slider.Minimum) + 1.0;
      }
      set
      {
        double range = LeadPower_Slider.Maximum - LeadPower_Slider.Minimum;
        LeadPower_Slider.Value =
          LeadPower_Slider.Minimum + (int)System.Math.Round((value - 1.0f) * range / 2.0);
      }
    }

    /// <summary>
    /// Slider 1..12 onto 1..12 is also one-to-one. A value of 4 sets position 1 + 3 = 4.
    /// </summary>
    public double NoiseAmp
    {
      get
      {
        double range = ((double)NoiseAmp_Slider.Value - (double)NoiseAmp_Slider.Minimum) * 11.0;
        return range / ((double)NoiseAmp_Slider.Maximum - (double)NoiseAmp_Slider.Minimum) + 1.0;
      }
      set
      {
        double range = NoiseAmp_Slider.Maximum - NoiseAmp_Slider.Minimum;
        NoiseAmp_Slider.Value =
          NoiseAmp_Slider.Minimum + (int)System.Math.Round((value - 1.0) * range / 11.0);
      }
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose call, not from a
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
      this.FilterOn_Check = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.LeadPowerLbl = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.FadeInRateLbl = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.FadeInRate_Slider = new System.Windows.Forms.TrackBar();
      this.label10 = new System.Windows.Forms.Label();
      this.FadeIn = new SharpLibrary.WinControls.TextComboBox();
      this.TrailFadeLbl = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.TrailFade_Slider = new System.Windows.Forms.TrackBar();
      this.NewFrameLbl = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.NewFrameOpacity_Slider = new System.Windows.Forms.TrackBar();
      this.BlurLbl = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.Blur_Slider = new System.Windows.Forms.TrackBar();
      this.BestQuality_Check = new System.Windows.Forms.CheckBox();
      this.AmpLbl = new System.Windows.Forms.Label();
      this.Amp_Slider = new System.Windows.Forms.TrackBar();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.BlendMode = new SharpLibrary.WinControls.TextComboBox();
      this.LeadPower_Slider = new System.Windows.Forms.TrackBar();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label15 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.NoiseAmpLbl = new System.Windows.Forms.Label();
      this.NoiseAmp_Slider = new System.Windows.Forms.TrackBar();
      this.label26 = new System.Windows.Forms.Label();
      this.NoiseType = new SharpLibrary.WinControls.TextComboBox();
      this.AlphaBlurLbl = new System.Windows.Forms.Label();
      this.RGBBlurLbl = new System.Windows.Forms.Label();
      this.AlphaBlur_Slider = new System.Windows.Forms.TrackBar();
      this.RGBBlur_Slider = new System.Windows.Forms.TrackBar();
      this.AlphaMinMax = new SharpLibrary.WinControls.TextComboBox();
      this.label21 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.RGBMinMax = new SharpLibrary.WinControls.TextComboBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.Recomposite_Check = new System.Windows.Forms.CheckBox();
      this.label29 = new System.Windows.Forms.Label();
      this.FilterAlpha = new SharpLibrary.WinControls.TextComboBox();
      this.SaveSettings = new System.Windows.Forms.Button();
      this.LoadSettings = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.FadeInRate_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TrailFade_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NewFrameOpacity_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Blur_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Amp_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeadPower_Slider)).BeginInit();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NoiseAmp_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AlphaBlur_Slider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RGBBlur_Slider)).BeginInit();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // FilterOn_Check
      // 
      this.FilterOn_Check.AutoSize = true;
      this.FilterOn_Check.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FilterOn_Check.Location = new System.Drawing.Point(12, 12);
      this.FilterOn_Check.Name = "FilterOn_Check";
      this.FilterOn_Check.Size = new System.Drawing.Size(130, 17);
      this.FilterOn_Check.TabIndex = 0;
      this.FilterOn_Check.Text = "Temporal Filter On";
      this.FilterOn_Check.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.LeadPowerLbl);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.FadeInRateLbl);
      this.groupBox1.Controls.Add(this.label14);
      this.groupBox1.Controls.Add(this.FadeInRate_Slider);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.FadeIn);
      this.groupBox1.Controls.Add(this.TrailFadeLbl);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.TrailFade_Slider);
      this.groupBox1.Controls.Add(this.NewFrameLbl);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.NewFrameOpacity_Slider);
      this.groupBox1.Controls.Add(this.BlurLbl);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.Blur_Slider);
      this.groupBox1.Controls.Add(this.BestQuality_Check);
      this.groupBox1.Controls.Add(this.AmpLbl);
      this.groupBox1.Controls.Add(this.Amp_Slider);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.BlendMode);
      this.groupBox1.Controls.Add(this.LeadPower_Slider);
      this.groupBox1.Location = new System.Drawing.Point(12, 35);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(321, 416);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Temporal Filter Settings";
      // 
      // LeadPowerLbl
      // 
      this.LeadPowerLbl.Location = new System.Drawing.Point(271, 367);
      this.LeadPowerLbl.Name = "LeadPowerLbl";
      this.LeadPowerLbl.Size = new System.Drawing.Size(42, 13);
      this.LeadPowerLbl.TabIndex = 22;
      this.LeadPowerLbl.Text = "00.0";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(16, 354);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(63, 13);
      this.label12.TabIndex = 21;
      this.label12.Text = "Lead Power";
      // 
      // FadeInRateLbl
      // 
      this.FadeInRateLbl.Location = new System.Drawing.Point(271, 311);
      this.FadeInRateLbl.Name = "FadeInRateLbl";
      this.FadeInRateLbl.Size = new System.Drawing.Size(42, 13);
      this.FadeInRateLbl.TabIndex = 19;
      this.FadeInRateLbl.Text = "00";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(16, 298);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(70, 13);
      this.label14.TabIndex = 18;
      this.label14.Text = "Fade In Rate";
      // 
      // FadeInRate_Slider
      // 
      this.FadeInRate_Slider.AutoSize = false;
      this.FadeInRate_Slider.LargeChange = 10;
      this.FadeInRate_Slider.Location = new System.Drawing.Point(9, 314);
      this.FadeInRate_Slider.Maximum = 50;
      this.FadeInRate_Slider.Minimum = 1;
      this.FadeInRate_Slider.Name = "FadeInRate_Slider";
      this.FadeInRate_Slider.Size = new System.Drawing.Size(266, 37);
      this.FadeInRate_Slider.TabIndex = 17;
      this.FadeInRate_Slider.TickFrequency = 2;
      this.FadeInRate_Slider.Value = 1;
      this.FadeInRate_Slider.ValueChanged += new System.EventHandler(this.FadeInRate_Slider_ValueChanged);
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(16, 270);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(48, 13);
      this.label10.TabIndex = 16;
      this.label10.Text = "Fade In:";
      // 
      // FadeIn
      // 
      this.FadeIn.DrawRoundedCorners = true;
      this.FadeIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.FadeIn.Location = new System.Drawing.Point(73, 265);
      this.FadeIn.Name = "FadeIn";
      this.FadeIn.Size = new System.Drawing.Size(137, 22);
      this.FadeIn.TabIndex = 15;
      this.FadeIn.SelectedIndexChanged += new System.EventHandler(this.FadeIn_SelectedIndexChanged);
      // 
      // TrailFadeLbl
      // 
      this.TrailFadeLbl.Location = new System.Drawing.Point(271, 219);
      this.TrailFadeLbl.Name = "TrailFadeLbl";
      this.TrailFadeLbl.Size = new System.Drawing.Size(42, 13);
      this.TrailFadeLbl.TabIndex = 14;
      this.TrailFadeLbl.Text = "00";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(16, 203);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(101, 13);
      this.label9.TabIndex = 13;
      this.label9.Text = "Trail Fade Out Rate";
      // 
      // TrailFade_Slider
      // 
      this.TrailFade_Slider.LargeChange = 10;
      this.TrailFade_Slider.Location = new System.Drawing.Point(9, 222);
      this.TrailFade_Slider.Maximum = 200;
      this.TrailFade_Slider.Minimum = 10;
      this.TrailFade_Slider.Name = "TrailFade_Slider";
      this.TrailFade_Slider.Size = new System.Drawing.Size(266, 50);
      this.TrailFade_Slider.TabIndex = 12;
      this.TrailFade_Slider.TickFrequency = 10;
      this.TrailFade_Slider.Value = 10;
      this.TrailFade_Slider.ValueChanged += new System.EventHandler(this.TrailFade_Slider_ValueChanged);
      // 
      // NewFrameLbl
      // 
      this.NewFrameLbl.Location = new System.Drawing.Point(271, 163);
      this.NewFrameLbl.Name = "NewFrameLbl";
      this.NewFrameLbl.Size = new System.Drawing.Size(42, 13);
      this.NewFrameLbl.TabIndex = 11;
      this.NewFrameLbl.Text = "00";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(16, 150);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(101, 13);
      this.label6.TabIndex = 10;
      this.label6.Text = "New Frame Opacity";
      // 
      // NewFrameOpacity_Slider
      // 
      this.NewFrameOpacity_Slider.LargeChange = 10;
      this.NewFrameOpacity_Slider.Location = new System.Drawing.Point(9, 166);
      this.NewFrameOpacity_Slider.Maximum = 100;
      this.NewFrameOpacity_Slider.Name = "NewFrameOpacity_Slider";
      this.NewFrameOpacity_Slider.Size = new System.Drawing.Size(266, 50);
      this.NewFrameOpacity_Slider.TabIndex = 9;
      this.NewFrameOpacity_Slider.TickStyle = System.Windows.Forms.TickStyle.None;
      this.NewFrameOpacity_Slider.ValueChanged += new System.EventHandler(this.NewFrameOpacity_Slider_ValueChanged);
      // 
      // BlurLbl
      // 
      this.BlurLbl.Location = new System.Drawing.Point(271, 110);
      this.BlurLbl.Name = "BlurLbl";
      this.BlurLbl.Size = new System.Drawing.Size(42, 13);
      this.BlurLbl.TabIndex = 8;
      this.BlurLbl.Text = "00";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(16, 94);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(25, 13);
      this.label4.TabIndex = 7;
      this.label4.Text = "Blur";
      // 
      // Blur_Slider
      // 
      this.Blur_Slider.LargeChange = 1;
      this.Blur_Slider.Location = new System.Drawing.Point(9, 110);
      this.Blur_Slider.Maximum = 5;
      this.Blur_Slider.Name = "Blur_Slider";
      this.Blur_Slider.Size = new System.Drawing.Size(266, 50);
      this.Blur_Slider.TabIndex = 6;
      this.Blur_Slider.ValueChanged += new System.EventHandler(this.Blur_Slider_ValueChanged);
      // 
      // BestQuality_Check
      // 
      this.BestQuality_Check.AutoSize = true;
      this.BestQuality_Check.Location = new System.Drawing.Point(54, 94);
      this.BestQuality_Check.Name = "BestQuality_Check";
      this.BestQuality_Check.Size = new System.Drawing.Size(84, 17);
      this.BestQuality_Check.TabIndex = 5;
      this.BestQuality_Check.Text = "Best Quality";
      this.BestQuality_Check.UseVisualStyleBackColor = true;
      // 
      // AmpLbl
      // 
      this.AmpLbl.Location = new System.Drawing.Point(271, 48);
      this.AmpLbl.Name = "AmpLbl";
      this.AmpLbl.Size = new System.Drawing.Size(42, 13);
      this.AmpLbl.TabIndex = 4;
      this.AmpLbl.Text = "00.0";
      // 
      // Amp_Slider
      // 
      this.Amp_Slider.LargeChange = 10;
      this.Amp_Slider.Location = new System.Drawing.Point(54, 48);
      this.Amp_Slider.Maximum = 100;
      this.Amp_Slider.Name = "Amp_Slider";
      this.Amp_Slider.Size = new System.Drawing.Size(221, 50);
      this.Amp_Slider.TabIndex = 3;
      this.Amp_Slider.TickFrequency = 2;
      this.Amp_Slider.ValueChanged += new System.EventHandler(this.Amp_Slider_ValueChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(16, 54);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(32, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Amp:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(16, 26);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(66, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Blend Mode:";
      // 
      // BlendMode
      // 
      this.BlendMode.DrawRoundedCorners = true;
      this.BlendMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.BlendMode.Location = new System.Drawing.Point(88, 20);
      this.BlendMode.Name = "BlendMode";
      this.BlendMode.Size = new System.Drawing.Size(121, 22);
      this.BlendMode.TabIndex = 0;
      this.BlendMode.SelectedIndexChanged += new System.EventHandler(this.BlendMode_SelectedIndexChanged);
      // 
      // LeadPower_Slider
      // 
      this.LeadPower_Slider.AutoSize = false;
      this.LeadPower_Slider.LargeChange = 10;
      this.LeadPower_Slider.Location = new System.Drawing.Point(9, 370);
      this.LeadPower_Slider.Maximum = 300;
      this.LeadPower_Slider.Minimum = 10;
      this.LeadPower_Slider.Name = "LeadPower_Slider";
      this.LeadPower_Slider.Size = new System.Drawing.Size(266, 40);
      this.LeadPower_Slider.TabIndex = 20;
      this.LeadPower_Slider.TickFrequency = 5;
      this.LeadPower_Slider.Value = 10;
      this.LeadPower_Slider.ValueChanged += new System.EventHandler(this.LeadPower_Slider_ValueChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.label15);
      this.groupBox2.Controls.Add(this.label28);
      this.groupBox2.Controls.Add(this.NoiseAmpLbl);
      this.groupBox2.Controls.Add(this.NoiseAmp_Slider);
      this.groupBox2.Controls.Add(this.label26);
      this.groupBox2.Controls.Add(this.NoiseType);
      this.groupBox2.Controls.Add(this.AlphaBlurLbl);
      this.groupBox2.Controls.Add(this.RGBBlurLbl);
      this.groupBox2.Controls.Add(this.AlphaBlur_Slider);
      this.groupBox2.Controls.Add(this.RGBBlur_Slider);
      this.groupBox2.Controls.Add(this.AlphaMinMax);
      this.groupBox2.Controls.Add(this.label21);
      this.groupBox2.Controls.Add(this.label20);
      this.groupBox2.Controls.Add(this.label19);
      this.groupBox2.Controls.Add(this.RGBMinMax);
      this.groupBox2.Location = new System.Drawing.Point(12, 457);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(321, 182);
      this.groupBox2.TabIndex = 23;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Image Filters";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(193, 17);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(25, 13);
      this.label15.TabIndex = 36;
      this.label15.Text = "Blur";
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(15, 147);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(32, 13);
      this.label28.TabIndex = 35;
      this.label28.Text = "Amp:";
      // 
      // NoiseAmpLbl
      // 
      this.NoiseAmpLbl.Location = new System.Drawing.Point(210, 144);
      this.NoiseAmpLbl.Name = "NoiseAmpLbl";
      this.NoiseAmpLbl.Size = new System.Drawing.Size(42, 13);
      this.NoiseAmpLbl.TabIndex = 34;
      this.NoiseAmpLbl.Text = "00";
      // 
      // NoiseAmp_Slider
      // 
      this.NoiseAmp_Slider.AutoSize = false;
      this.NoiseAmp_Slider.LargeChange = 10;
      this.NoiseAmp_Slider.Location = new System.Drawing.Point(83, 138);
      this.NoiseAmp_Slider.Maximum = 12;
      this.NoiseAmp_Slider.Minimum = 1;
      this.NoiseAmp_Slider.Name = "NoiseAmp_Slider";
      this.NoiseAmp_Slider.Size = new System.Drawing.Size(121, 34);
      this.NoiseAmp_Slider.TabIndex = 33;
      this.NoiseAmp_Slider.Value = 1;
      this.NoiseAmp_Slider.ValueChanged += new System.EventHandler(this.NoiseAmp_Slider_ValueChanged);
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(15, 123);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(64, 13);
      this.label26.TabIndex = 32;
      this.label26.Text = "Noise Type:";
      // 
      // NoiseType
      // 
      this.NoiseType.DrawRoundedCorners = true;
      this.NoiseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.NoiseType.Location = new System.Drawing.Point(87, 110);
      this.NoiseType.Name = "NoiseType";
      this.NoiseType.Size = new System.Drawing.Size(131, 22);
      this.NoiseType.TabIndex = 31;
      // 
      // AlphaBlurLbl
      // 
      this.AlphaBlurLbl.Location = new System.Drawing.Point(268, 76);
      this.AlphaBlurLbl.Name = "AlphaBlurLbl";
      this.AlphaBlurLbl.Size = new System.Drawing.Size(42, 13);
      this.AlphaBlurLbl.TabIndex = 30;
      this.AlphaBlurLbl.Text = "00";
      // 
      // RGBBlurLbl
      // 
      this.RGBBlurLbl.Location = new System.Drawing.Point(268, 35);
      this.RGBBlurLbl.Name = "RGBBlurLbl";
      this.RGBBlurLbl.Size = new System.Drawing.Size(42, 13);
      this.RGBBlurLbl.TabIndex = 29;
      this.RGBBlurLbl.Text = "00";
      // 
      // AlphaBlur_Slider
      // 
      this.AlphaBlur_Slider.AutoSize = false;
      this.AlphaBlur_Slider.LargeChange = 10;
      this.AlphaBlur_Slider.Location = new System.Drawing.Point(141, 67);
      this.AlphaBlur_Slider.Maximum = 3;
      this.AlphaBlur_Slider.Name = "AlphaBlur_Slider";
      this.AlphaBlur_Slider.Size = new System.Drawing.Size(121, 34);
      this.AlphaBlur_Slider.TabIndex = 28;
      this.AlphaBlur_Slider.ValueChanged += new System.EventHandler(this.AlphaBlur_Slider_ValueChanged);
      // 
      // RGBBlur_Slider
      // 
      this.RGBBlur_Slider.AutoSize = false;
      this.RGBBlur_Slider.LargeChange = 10;
      this.RGBBlur_Slider.Location = new System.Drawing.Point(141, 30);
      this.RGBBlur_Slider.Maximum = 3;
      this.RGBBlur_Slider.Name = "RGBBlur_Slider";
      this.RGBBlur_Slider.Size = new System.Drawing.Size(121, 34);
      this.RGBBlur_Slider.TabIndex = 27;
      this.RGBBlur_Slider.ValueChanged += new System.EventHandler(this.RGBBlur_Slider_ValueChanged);
      // 
      // AlphaMinMax
      // 
      this.AlphaMinMax.DrawRoundedCorners = true;
      this.AlphaMinMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.AlphaMinMax.Location = new System.Drawing.Point(61, 67);
      this.AlphaMinMax.Name = "AlphaMinMax";
      this.AlphaMinMax.Size = new System.Drawing.Size(73, 22);
      this.AlphaMinMax.TabIndex = 26;
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(16, 76);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(34, 13);
      this.label21.TabIndex = 25;
      this.label21.Text = "Alpha";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(16, 44);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(27, 13);
      this.label20.TabIndex = 24;
      this.label20.Text = "RGB";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(75, 17);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(47, 13);
      this.label19.TabIndex = 23;
      this.label19.Text = "Min/Max";
      // 
      // RGBMinMax
      // 
      this.RGBMinMax.DrawRoundedCorners = true;
      this.RGBMinMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.RGBMinMax.Location = new System.Drawing.Point(62, 35);
      this.RGBMinMax.Name = "RGBMinMax";
      this.RGBMinMax.Size = new System.Drawing.Size(73, 22);
      this.RGBMinMax.TabIndex = 15;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.Recomposite_Check);
      this.groupBox3.Controls.Add(this.label29);
      this.groupBox3.Controls.Add(this.FilterAlpha);
      this.groupBox3.Location = new System.Drawing.Point(12, 645);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(321, 52);
      this.groupBox3.TabIndex = 24;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Alpha Options";
      // 
      // Recomposite_Check
      // 
      this.Recomposite_Check.AutoSize = true;
      this.Recomposite_Check.Location = new System.Drawing.Point(218, 20);
      this.Recomposite_Check.Name = "Recomposite_Check";
      this.Recomposite_Check.Size = new System.Drawing.Size(87, 17);
      this.Recomposite_Check.TabIndex = 27;
      this.Recomposite_Check.Text = "Recomposite";
      this.Recomposite_Check.UseVisualStyleBackColor = true;
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(16, 24);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(65, 13);
      this.label29.TabIndex = 24;
      this.label29.Text = "Filter Alpha:";
      // 
      // FilterAlpha
      // 
      this.FilterAlpha.DrawRoundedCorners = true;
      this.FilterAlpha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.FilterAlpha.Location = new System.Drawing.Point(84, 18);
      this.FilterAlpha.Name = "FilterAlpha";
      this.FilterAlpha.Size = new System.Drawing.Size(123, 22);
      this.FilterAlpha.TabIndex = 15;
      this.FilterAlpha.SelectionChangeCommitted += new System.EventHandler(this.FilterAlpha_SelectionChangeCommitted);
      // 
      // SaveSettings
      // 
      this.SaveSettings.Location = new System.Drawing.Point(93, 707);
      this.SaveSettings.Name = "SaveSettings";
      this.SaveSettings.Size = new System.Drawing.Size(75, 23);
      this.SaveSettings.TabIndex = 25;
      this.SaveSettings.Text = "Save";
      this.SaveSettings.UseVisualStyleBackColor = true;
      this.SaveSettings.Click += new System.EventHandler(this.SaveSettings_Click);
      // 
      // LoadSettings
      // 
      this.LoadSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.LoadSettings.Location = new System.Drawing.Point(12, 707);
      this.LoadSettings.Name = "LoadSettings";
      this.LoadSettings.Size = new System.Drawing.Size(75, 23);
      this.LoadSettings.TabIndex = 26;
      this.LoadSettings.Text = "Load";
      this.LoadSettings.UseVisualStyleBackColor = true;
      this.LoadSettings.Click += new System.EventHandler(this.LoadSettings_Click);
      // 
      // TemporalSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(345, 742);
      this.Controls.Add(this.LoadSettings);
      this.Controls.Add(this.SaveSettings);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.FilterOn_Check);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TemporalSettings";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Temporal Settings";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemporalSettings_FormClosing);
      this.Load += new System.EventHandler(this.TemporalSettings_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.FadeInRate_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TrailFade_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NewFrameOpacity_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Blur_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Amp_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeadPower_Slider)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NoiseAmp_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AlphaBlur_Slider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RGBBlur_Slider)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// The label handlers ignore sender, so passing null is fine. Calling each one here makes the
    /// labels and enabled states match the values the constructor set.
    /// </summary>
    private void TemporalSettings_Load(object sender, System.EventArgs e)
    {
      // Updates control labels
      Amp_Slider_ValueChanged(null, EventArgs.Empty);
      Blur_Slider_ValueChanged(null, EventArgs.Empty);
      NewFrameOpacity_Slider_ValueChanged(null, EventArgs.Empty);
      TrailFade_Slider_ValueChanged(null, EventArgs.Empty);
      FadeInRate_Slider_ValueChanged(null, EventArgs.Empty);
      LeadPower_Slider_ValueChanged(null, EventArgs.Empty);
      RGBBlur_Slider_ValueChanged(null, EventArgs.Empty);
      AlphaBlur_Slider_ValueChanged(null, EventArgs.Empty);
      NoiseAmp_Slider_ValueChanged(null, EventArgs.Empty);
      BlendMode_SelectedIndexChanged(null, EventArgs.Empty);
      FadeIn_SelectedIndexChanged(null, EventArgs.Empty);
    }

    /// <summary>
    /// Shows Amp to one decimal. For example, position 37 reads as 3.7.
    /// </summary>
    private void Amp_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      AmpLbl.Text = System.Math.Round(Amp, 1).ToString("F1");
    }

    private void Blur_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      BlurLbl.Text = Blur.ToString();
    }

    private void NewFrameOpacity_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      // Shows the opacity as a whole percent.
      NewFrameLbl.Text = ((int)System.Math.Round(NewFrameOpacity)).ToString();
    }

    private void TrailFade_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      // One decimal, because steps are 0.1 apart. For example, position 11 reads as 1.1.
      TrailFadeLbl.Text = System.Math.Round(TrailFade, 1).ToString("F1");
    }

    private void FadeInRate_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      // Whole number, since each FadeInRate step is exactly 1.
      FadeInRateLbl.Text = ((int)System.Math.Round(FadeInRate)).ToString();
    }

    private void LeadPower_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      // One decimal. Steps are about 0.0069 apart, so neighbouring positions often show the same
      // text.
      LeadPowerLbl.Text = System.Math.Round(LeadPower, 1).ToString("F1");
    }

    private void RGBBlur_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      RGBBlurLbl.Text = RGBBlur.ToString();
    }

    private void AlphaBlur_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      AlphaBlurLbl.Text = AlphaBlur.ToString();
    }

    private void NoiseAmp_Slider_ValueChanged(object sender, System.EventArgs e)
    {
      // Whole number, since each NoiseAmp step is exactly 1.
      NoiseAmpLbl.Text = ((int)System.Math.Round(NoiseAmp)).ToString();
    }

    /// <summary>
    /// Index 5 is the sixth BlendMode entry added in the constructor. Reordering that list means
    /// changing this test.
    /// </summary>
    private void BlendMode_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Amp required for Soft Light Blend mode use
      Amp_Slider.Enabled = (BlendMode.SelectedIndex == 5);
    }

    /// <summary>
    /// Indices 4 and 5 are "Fade Lead" and "Blur Lead" in the constructor's list.
    /// </summary>
    private void FadeIn_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Lead power required for lead fade options
      LeadPower_Slider.Enabled = (FadeIn.SelectedIndex == 4 || FadeIn.SelectedIndex == 5);
    }

    /// <summary>
    /// Cancelling the user's close and hiding instead keeps this instance, and every value set on
    /// it, alive for the next time the window is shown.
    /// </summary>
    private void TemporalSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Any other close reason is left uncancelled, so the form can still truly close, for example
      // when the application exits.
      if (e.CloseReason == CloseReason.UserClosing)
      {
        e.Cancel = true;
        this.Hide();
      }
    }

    /// <summary>
    /// SelectionChangeCommitted fires for user picks, not for code setting SelectedIndex. That is
    /// why LoadSettings_Click calls this handler itself after assigning FilterAlphaValue.
    /// </summary>
    private void FilterAlpha_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
      // Also modify Output Settings Filter Alpha value
      m_docWnd.OutPutSettingsDlg.AlphaCompositeModeIndex = FilterAlpha.SelectedIndex;
    }

    /// <summary>
    /// The settings are the public properties above, one "Name=value" line each.
    /// </summary>
    private void SaveSettings_Click(object sender, System.EventArgs e)
    {
      // Cancelling the dialog returns before any file is opened.
      using (SaveFileDialog dlg = new SaveFileDialog())
      {
        dlg.Filter = "Temporal Settings (*.txt)|*.txt";
        if (dlg.ShowDialog(this) != DialogResult.OK)
          return;
        // Invariant culture keeps the decimal point as '.' and writes booleans as True/False, so
        // Load can parse the values on any locale. Lines come in reflection order; Load matches by
        // name, so that order is irrelevant.
        using (StreamWriter writer = new StreamWriter(dlg.FileName))
          foreach (PropertyInfo prop in typeof(TemporalSettings).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            writer.WriteLine(prop.Name + "=" + Convert.ToString(prop.GetValue(this, null), CultureInfo.InvariantCulture));
      }
    }

    private void LoadSettings_Click(object sender, System.EventArgs e)
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.Filter = "Temporal Settings (*.txt)|*.txt";
        if (dlg.ShowDialog(this) != DialogResult.OK)
          return;
        // Each line splits on '='. The first part names a public property, found by GetProperty,
        // and the second part is its value.
        foreach (string line in File.ReadAllLines(dlg.FileName))
        {
          string[] setting = line.Split('=');
          PropertyInfo prop = typeof(TemporalSettings).GetProperty(setting[0]);
          // Convert.ChangeType parses text such as "True" or "1.5" into the property's type. The
          // value then passes through the setter, so slider rounding and range checks apply again,
          // and combo or slider change handlers update the labels and enabled states.
          prop.SetValue(this, Convert.ChangeType(setting[1], prop.PropertyType, CultureInfo.InvariantCulture), null);
        }
        // The Output window's alpha mode follows the loaded Filter Alpha.
        FilterAlpha_SelectionChangeCommitted(this, EventArgs.Empty);
      }
    }
  }
}
