using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#nullable disable
namespace Grobot
{
	public class NumericInput : Form
	{
		private System.ComponentModel.Container components = null;


		public SharpLibrary.WinControls.NumericUpDownEx posx;

        public SharpLibrary.WinControls.NumericUpDownEx posy;

        public SharpLibrary.WinControls.NumericUpDownEx posz;

        public SharpLibrary.WinControls.NumericUpDownEx par0;

        public SharpLibrary.WinControls.NumericUpDownEx par1;

        public SharpLibrary.WinControls.NumericUpDownEx par2;

        public SharpLibrary.WinControls.NumericUpDownEx par3;

        public SharpLibrary.WinControls.NumericUpDownEx par4;

        public SharpLibrary.WinControls.NumericUpDownEx par5;

        public SharpLibrary.WinControls.NumericUpDownEx par6;

        public SharpLibrary.WinControls.NumericUpDownEx par7;

        public SharpLibrary.WinControls.NumericUpDownEx par8;

        public SharpLibrary.WinControls.NumericUpDownEx par9;

        public SharpLibrary.WinControls.NumericUpDownEx rotx;

        public SharpLibrary.WinControls.NumericUpDownEx roty;

        public SharpLibrary.WinControls.NumericUpDownEx rotz;

		private GBMainWnd m_docWnd;

		public NumericInput(GBMainWnd dwnd)
		{
			m_docWnd = dwnd;
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				// If control setup throws, release whatever the form already created before
				// passing the exception on.
				base.Dispose(true);
				throw;
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// The container is null unless a designer component was added to it, so a null
					// check is needed before disposing.
					System.ComponentModel.Container container = this.components;
					if (container != null)
					{
						container.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// All sixteen fields share one setup: six decimals, a step of 10, and a range from
		/// -1000000 to 1000000.
		/// </summary>
		private void InitializeComponent()
		{
			posx = new SharpLibrary.WinControls.NumericUpDownEx();
			posy = new SharpLibrary.WinControls.NumericUpDownEx();
			posz = new SharpLibrary.WinControls.NumericUpDownEx();
			par0 = new SharpLibrary.WinControls.NumericUpDownEx();
			par1 = new SharpLibrary.WinControls.NumericUpDownEx();
			par2 = new SharpLibrary.WinControls.NumericUpDownEx();
			par3 = new SharpLibrary.WinControls.NumericUpDownEx();
			par4 = new SharpLibrary.WinControls.NumericUpDownEx();
			par5 = new SharpLibrary.WinControls.NumericUpDownEx();
			par6 = new SharpLibrary.WinControls.NumericUpDownEx();
			par7 = new SharpLibrary.WinControls.NumericUpDownEx();
			par8 = new SharpLibrary.WinControls.NumericUpDownEx();
			par9 = new SharpLibrary.WinControls.NumericUpDownEx();
			rotx = new SharpLibrary.WinControls.NumericUpDownEx();
			roty = new SharpLibrary.WinControls.NumericUpDownEx();
			rotz = new SharpLibrary.WinControls.NumericUpDownEx();
			((System.ComponentModel.ISupportInitialize)posx).BeginInit();
			((System.ComponentModel.ISupportInitialize)posy).BeginInit();
			((System.ComponentModel.ISupportInitialize)posz).BeginInit();
			((System.ComponentModel.ISupportInitialize)par0).BeginInit();
			((System.ComponentModel.ISupportInitialize)par1).BeginInit();
			((System.ComponentModel.ISupportInitialize)par2).BeginInit();
			((System.ComponentModel.ISupportInitialize)par3).BeginInit();
			((System.ComponentModel.ISupportInitialize)par4).BeginInit();
			((System.ComponentModel.ISupportInitialize)par5).BeginInit();
			((System.ComponentModel.ISupportInitialize)par6).BeginInit();
			((System.ComponentModel.ISupportInitialize)par7).BeginInit();
			((System.ComponentModel.ISupportInitialize)par8).BeginInit();
			((System.ComponentModel.ISupportInitialize)par9).BeginInit();
			((System.ComponentModel.ISupportInitialize)rotx).BeginInit();
			((System.ComponentModel.ISupportInitialize)roty).BeginInit();
			((System.ComponentModel.ISupportInitialize)rotz).BeginInit();
			base.SuspendLayout();
			this.posx.DecimalPlaces = 6;
			this.posx.DrawRoundedCorners = true;
			this.posx.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.posx.Location = new Point(12, 12);
			NumericUpDown numericUpDown = this.posx;
			int[] array = new int[4];
			array[0] = 1000000;
			numericUpDown.Maximum = new decimal(array);
			NumericUpDown numericUpDown2 = this.posx;
			int[] array2 = new int[4];
			array2[0] = 1000000;
			array2[3] = -2147483648;
			numericUpDown2.Minimum = new decimal(array2);
			this.posx.Name = "posx";
			this.posx.Size = new Size(87, 20);
			this.posx.TabIndex = 13;
			this.posy.DecimalPlaces = 6;
			this.posy.DrawRoundedCorners = true;
			this.posy.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.posy.Location = new Point(12, 38);
			NumericUpDown numericUpDown3 = this.posy;
			int[] array3 = new int[4];
			array3[0] = 1000000;
			numericUpDown3.Maximum = new decimal(array3);
			NumericUpDown numericUpDown4 = this.posy;
			int[] array4 = new int[4];
			array4[0] = 1000000;
			array4[3] = -2147483648;
			numericUpDown4.Minimum = new decimal(array4);
			this.posy.Name = "posy";
			this.posy.Size = new Size(87, 20);
			this.posy.TabIndex = 14;
			this.posz.DecimalPlaces = 6;
			this.posz.DrawRoundedCorners = true;
			this.posz.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.posz.Location = new Point(12, 64);
			NumericUpDown numericUpDown5 = this.posz;
			int[] array5 = new int[4];
			array5[0] = 1000000;
			numericUpDown5.Maximum = new decimal(array5);
			NumericUpDown numericUpDown6 = this.posz;
			int[] array6 = new int[4];
			array6[0] = 1000000;
			array6[3] = -2147483648;
			numericUpDown6.Minimum = new decimal(array6);
			this.posz.Name = "posz";
			this.posz.Size = new Size(87, 20);
			this.posz.TabIndex = 15;
			this.par0.DecimalPlaces = 6;
			this.par0.DrawRoundedCorners = true;
			this.par0.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par0.Location = new Point(12, 201);
			NumericUpDown numericUpDown7 = this.par0;
			int[] array7 = new int[4];
			array7[0] = 1000000;
			numericUpDown7.Maximum = new decimal(array7);
			NumericUpDown numericUpDown8 = this.par0;
			int[] array8 = new int[4];
			array8[0] = 1000000;
			array8[3] = -2147483648;
			numericUpDown8.Minimum = new decimal(array8);
			this.par0.Name = "par0";
			this.par0.Size = new Size(87, 20);
			this.par0.TabIndex = 16;
			this.par1.DecimalPlaces = 6;
			this.par1.DrawRoundedCorners = true;
			this.par1.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par1.Location = new Point(12, 227);
			NumericUpDown numericUpDown9 = this.par1;
			int[] array9 = new int[4];
			array9[0] = 1000000;
			numericUpDown9.Maximum = new decimal(array9);
			NumericUpDown numericUpDown10 = this.par1;
			int[] array10 = new int[4];
			array10[0] = 1000000;
			array10[3] = -2147483648;
			numericUpDown10.Minimum = new decimal(array10);
			this.par1.Name = "par1";
			this.par1.Size = new Size(87, 20);
			this.par1.TabIndex = 17;
			this.par2.DecimalPlaces = 6;
			this.par2.DrawRoundedCorners = true;
			this.par2.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par2.Location = new Point(12, 253);
			NumericUpDown numericUpDown11 = this.par2;
			int[] array11 = new int[4];
			array11[0] = 1000000;
			numericUpDown11.Maximum = new decimal(array11);
			NumericUpDown numericUpDown12 = this.par2;
			int[] array12 = new int[4];
			array12[0] = 1000000;
			array12[3] = -2147483648;
			numericUpDown12.Minimum = new decimal(array12);
			this.par2.Name = "par2";
			this.par2.Size = new Size(87, 20);
			this.par2.TabIndex = 18;
			this.par3.DecimalPlaces = 6;
			this.par3.DrawRoundedCorners = true;
			this.par3.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par3.Location = new Point(12, 279);
			NumericUpDown numericUpDown13 = this.par3;
			int[] array13 = new int[4];
			array13[0] = 1000000;
			numericUpDown13.Maximum = new decimal(array13);
			NumericUpDown numericUpDown14 = this.par3;
			int[] array14 = new int[4];
			array14[0] = 1000000;
			array14[3] = -2147483648;
			numericUpDown14.Minimum = new decimal(array14);
			this.par3.Name = "par3";
			this.par3.Size = new Size(87, 20);
			this.par3.TabIndex = 19;
			this.par4.DecimalPlaces = 6;
			this.par4.DrawRoundedCorners = true;
			this.par4.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par4.Location = new Point(12, 305);
			NumericUpDown numericUpDown15 = this.par4;
			int[] array15 = new int[4];
			array15[0] = 1000000;
			numericUpDown15.Maximum = new decimal(array15);
			NumericUpDown numericUpDown16 = this.par4;
			int[] array16 = new int[4];
			array16[0] = 1000000;
			array16[3] = -2147483648;
			numericUpDown16.Minimum = new decimal(array16);
			this.par4.Name = "par4";
			this.par4.Size = new Size(87, 20);
			this.par4.TabIndex = 20;
			this.par5.DecimalPlaces = 6;
			this.par5.DrawRoundedCorners = true;
			this.par5.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par5.Location = new Point(12, 331);
			NumericUpDown numericUpDown17 = this.par5;
			int[] array17 = new int[4];
			array17[0] = 1000000;
			numericUpDown17.Maximum = new decimal(array17);
			NumericUpDown numericUpDown18 = this.par5;
			int[] array18 = new int[4];
			array18[0] = 1000000;
			array18[3] = -2147483648;
			numericUpDown18.Minimum = new decimal(array18);
			this.par5.Name = "par5";
			this.par5.Size = new Size(87, 20);
			this.par5.TabIndex = 21;
			this.par6.DecimalPlaces = 6;
			this.par6.DrawRoundedCorners = true;
			this.par6.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par6.Location = new Point(12, 357);
			NumericUpDown numericUpDown19 = this.par6;
			int[] array19 = new int[4];
			array19[0] = 1000000;
			numericUpDown19.Maximum = new decimal(array19);
			NumericUpDown numericUpDown20 = this.par6;
			int[] array20 = new int[4];
			array20[0] = 1000000;
			array20[3] = -2147483648;
			numericUpDown20.Minimum = new decimal(array20);
			this.par6.Name = "par6";
			this.par6.Size = new Size(87, 20);
			this.par6.TabIndex = 22;
			this.par7.DecimalPlaces = 6;
			this.par7.DrawRoundedCorners = true;
			this.par7.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par7.Location = new Point(12, 383);
			NumericUpDown numericUpDown21 = this.par7;
			int[] array21 = new int[4];
			array21[0] = 1000000;
			numericUpDown21.Maximum = new decimal(array21);
			NumericUpDown numericUpDown22 = this.par7;
			int[] array22 = new int[4];
			array22[0] = 1000000;
			array22[3] = -2147483648;
			numericUpDown22.Minimum = new decimal(array22);
			this.par7.Name = "par7";
			this.par7.Size = new Size(87, 20);
			this.par7.TabIndex = 23;
			this.par8.DecimalPlaces = 6;
			this.par8.DrawRoundedCorners = true;
			this.par8.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par8.Location = new Point(12, 409);
			NumericUpDown numericUpDown23 = this.par8;
			int[] array23 = new int[4];
			array23[0] = 1000000;
			numericUpDown23.Maximum = new decimal(array23);
			NumericUpDown numericUpDown24 = this.par8;
			int[] array24 = new int[4];
			array24[0] = 1000000;
			array24[3] = -2147483648;
			numericUpDown24.Minimum = new decimal(array24);
			this.par8.Name = "par8";
			this.par8.Size = new Size(87, 20);
			this.par8.TabIndex = 24;
			this.par9.DecimalPlaces = 6;
			this.par9.DrawRoundedCorners = true;
			this.par9.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.par9.Location = new Point(12, 435);
			NumericUpDown numericUpDown25 = this.par9;
			int[] array25 = new int[4];
			array25[0] = 1000000;
			numericUpDown25.Maximum = new decimal(array25);
			NumericUpDown numericUpDown26 = this.par9;
			int[] array26 = new int[4];
			array26[0] = 1000000;
			array26[3] = -2147483648;
			numericUpDown26.Minimum = new decimal(array26);
			this.par9.Name = "par9";
			this.par9.Size = new Size(87, 20);
			this.par9.TabIndex = 25;
			this.rotx.DecimalPlaces = 6;
			this.rotx.DrawRoundedCorners = true;
			this.rotx.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.rotx.Location = new Point(12, 106);
			NumericUpDown numericUpDown27 = this.rotx;
			int[] array27 = new int[4];
			array27[0] = 1000000;
			numericUpDown27.Maximum = new decimal(array27);
			NumericUpDown numericUpDown28 = this.rotx;
			int[] array28 = new int[4];
			array28[0] = 1000000;
			array28[3] = -2147483648;
			numericUpDown28.Minimum = new decimal(array28);
			this.rotx.Name = "rotx";
			this.rotx.Size = new Size(87, 20);
			this.rotx.TabIndex = 26;
			this.roty.DecimalPlaces = 6;
			this.roty.DrawRoundedCorners = true;
			this.roty.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.roty.Location = new Point(12, 132);
			NumericUpDown numericUpDown29 = this.roty;
			int[] array29 = new int[4];
			array29[0] = 1000000;
			numericUpDown29.Maximum = new decimal(array29);
			NumericUpDown numericUpDown30 = this.roty;
			int[] array30 = new int[4];
			array30[0] = 1000000;
			array30[3] = -2147483648;
			numericUpDown30.Minimum = new decimal(array30);
			this.roty.Name = "roty";
			this.roty.Size = new Size(87, 20);
			this.roty.TabIndex = 27;
			this.rotz.DecimalPlaces = 6;
			this.rotz.DrawRoundedCorners = true;
			this.rotz.Increment = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.rotz.Location = new Point(12, 158);
			NumericUpDown numericUpDown31 = this.rotz;
			int[] array31 = new int[4];
			array31[0] = 1000000;
			numericUpDown31.Maximum = new decimal(array31);
			NumericUpDown numericUpDown32 = this.rotz;
			int[] array32 = new int[4];
			array32[0] = 1000000;
			array32[3] = -2147483648;
			numericUpDown32.Minimum = new decimal(array32);
			this.rotz.Name = "rotz";
			this.rotz.Size = new Size(87, 20);
			this.rotz.TabIndex = 28;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(120, 470);
			base.Controls.Add(this.rotz);
			base.Controls.Add(this.roty);
			base.Controls.Add(this.rotx);
			base.Controls.Add(this.par9);
			base.Controls.Add(this.par8);
			base.Controls.Add(this.par7);
			base.Controls.Add(this.par6);
			base.Controls.Add(this.par5);
			base.Controls.Add(this.par4);
			base.Controls.Add(this.par3);
			base.Controls.Add(this.par2);
			base.Controls.Add(this.par1);
			base.Controls.Add(this.par0);
			base.Controls.Add(this.posz);
			base.Controls.Add(this.posy);
			base.Controls.Add(this.posx);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "NumericInput";
			this.Text = "Numeric Input";
			base.FormClosing += this.NumericInput_FormClosing;
			((System.ComponentModel.ISupportInitialize)posx).EndInit();
			((System.ComponentModel.ISupportInitialize)posy).EndInit();
			((System.ComponentModel.ISupportInitialize)posz).EndInit();
			((System.ComponentModel.ISupportInitialize)par0).EndInit();
			((System.ComponentModel.ISupportInitialize)par1).EndInit();
			((System.ComponentModel.ISupportInitialize)par2).EndInit();
			((System.ComponentModel.ISupportInitialize)par3).EndInit();
			((System.ComponentModel.ISupportInitialize)par4).EndInit();
			((System.ComponentModel.ISupportInitialize)par5).EndInit();
			((System.ComponentModel.ISupportInitialize)par6).EndInit();
			((System.ComponentModel.ISupportInitialize)par7).EndInit();
			((System.ComponentModel.ISupportInitialize)par8).EndInit();
			((System.ComponentModel.ISupportInitialize)par9).EndInit();
			((System.ComponentModel.ISupportInitialize)rotx).EndInit();
			((System.ComponentModel.ISupportInitialize)roty).EndInit();
			((System.ComponentModel.ISupportInitialize)rotz).EndInit();
			base.ResumeLayout(false);
		}

		private void NumericInput_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the user's close keeps the form and its controls alive, so the same instance
			// can be shown again. Without this the form would be disposed and reopening it would
			// fail. Application exit, shutdown or the owner's close are let through.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				base.Hide();
			}
		}
	}
}
