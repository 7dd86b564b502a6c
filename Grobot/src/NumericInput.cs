/*
 * A fixed tool window of sixteen numeric spin boxes in one column: three position fields, three
 * rotation fields and ten parameter fields. All of them share the same precision, step and range,
 * and they are public so other code can read and set them directly. Closing by the user hides the
 * window instead of disposing it.
 */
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
				// Disposes the partly built form before rethrowing, so controls created before the
				// failure are released.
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
					System.ComponentModel.Container container = this.components;
					if (container != null)
					{
						container.Dispose();
					}
				}
			}
			finally
			{
				// Runs in finally so the base form is disposed even if releasing the container
				// throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Decimal bits {1000000,0,0,0} give 1,000,000; setting the sign bit in element 3 gives
		/// -1,000,000; the increment bits give 10.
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
			int[] posxMaximumBits = new int[4];
			posxMaximumBits[0] = 1000000;
			this.posx.Maximum = new decimal(posxMaximumBits);
			int[] posxMinimumBits = new int[4];
			posxMinimumBits[0] = 1000000;
			posxMinimumBits[3] = -2147483648;
			this.posx.Minimum = new decimal(posxMinimumBits);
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
			int[] posyMaximumBits = new int[4];
			posyMaximumBits[0] = 1000000;
			this.posy.Maximum = new decimal(posyMaximumBits);
			int[] posyMinimumBits = new int[4];
			posyMinimumBits[0] = 1000000;
			posyMinimumBits[3] = -2147483648;
			this.posy.Minimum = new decimal(posyMinimumBits);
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
			int[] poszMaximumBits = new int[4];
			poszMaximumBits[0] = 1000000;
			this.posz.Maximum = new decimal(poszMaximumBits);
			int[] poszMinimumBits = new int[4];
			poszMinimumBits[0] = 1000000;
			poszMinimumBits[3] = -2147483648;
			this.posz.Minimum = new decimal(poszMinimumBits);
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
			int[] par0MaximumBits = new int[4];
			par0MaximumBits[0] = 1000000;
			this.par0.Maximum = new decimal(par0MaximumBits);
			int[] par0MinimumBits = new int[4];
			par0MinimumBits[0] = 1000000;
			par0MinimumBits[3] = -2147483648;
			this.par0.Minimum = new decimal(par0MinimumBits);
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
			int[] par1MaximumBits = new int[4];
			par1MaximumBits[0] = 1000000;
			this.par1.Maximum = new decimal(par1MaximumBits);
			int[] par1MinimumBits = new int[4];
			par1MinimumBits[0] = 1000000;
			par1MinimumBits[3] = -2147483648;
			this.par1.Minimum = new decimal(par1MinimumBits);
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
			int[] par2MaximumBits = new int[4];
			par2MaximumBits[0] = 1000000;
			this.par2.Maximum = new decimal(par2MaximumBits);
			int[] par2MinimumBits = new int[4];
			par2MinimumBits[0] = 1000000;
			par2MinimumBits[3] = -2147483648;
			this.par2.Minimum = new decimal(par2MinimumBits);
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
			int[] par3MaximumBits = new int[4];
			par3MaximumBits[0] = 1000000;
			this.par3.Maximum = new decimal(par3MaximumBits);
			int[] par3MinimumBits = new int[4];
			par3MinimumBits[0] = 1000000;
			par3MinimumBits[3] = -2147483648;
			this.par3.Minimum = new decimal(par3MinimumBits);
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
			int[] par4MaximumBits = new int[4];
			par4MaximumBits[0] = 1000000;
			this.par4.Maximum = new decimal(par4MaximumBits);
			int[] par4MinimumBits = new int[4];
			par4MinimumBits[0] = 1000000;
			par4MinimumBits[3] = -2147483648;
			this.par4.Minimum = new decimal(par4MinimumBits);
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
			int[] par5MaximumBits = new int[4];
			par5MaximumBits[0] = 1000000;
			this.par5.Maximum = new decimal(par5MaximumBits);
			int[] par5MinimumBits = new int[4];
			par5MinimumBits[0] = 1000000;
			par5MinimumBits[3] = -2147483648;
			this.par5.Minimum = new decimal(par5MinimumBits);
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
			int[] par6MaximumBits = new int[4];
			par6MaximumBits[0] = 1000000;
			this.par6.Maximum = new decimal(par6MaximumBits);
			int[] par6MinimumBits = new int[4];
			par6MinimumBits[0] = 1000000;
			par6MinimumBits[3] = -2147483648;
			this.par6.Minimum = new decimal(par6MinimumBits);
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
			int[] par7MaximumBits = new int[4];
			par7MaximumBits[0] = 1000000;
			this.par7.Maximum = new decimal(par7MaximumBits);
			int[] par7MinimumBits = new int[4];
			par7MinimumBits[0] = 1000000;
			par7MinimumBits[3] = -2147483648;
			this.par7.Minimum = new decimal(par7MinimumBits);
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
			int[] par8MaximumBits = new int[4];
			par8MaximumBits[0] = 1000000;
			this.par8.Maximum = new decimal(par8MaximumBits);
			int[] par8MinimumBits = new int[4];
			par8MinimumBits[0] = 1000000;
			par8MinimumBits[3] = -2147483648;
			this.par8.Minimum = new decimal(par8MinimumBits);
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
			int[] par9MaximumBits = new int[4];
			par9MaximumBits[0] = 1000000;
			this.par9.Maximum = new decimal(par9MaximumBits);
			int[] par9MinimumBits = new int[4];
			par9MinimumBits[0] = 1000000;
			par9MinimumBits[3] = -2147483648;
			this.par9.Minimum = new decimal(par9MinimumBits);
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
			int[] rotxMaximumBits = new int[4];
			rotxMaximumBits[0] = 1000000;
			this.rotx.Maximum = new decimal(rotxMaximumBits);
			int[] rotxMinimumBits = new int[4];
			rotxMinimumBits[0] = 1000000;
			rotxMinimumBits[3] = -2147483648;
			this.rotx.Minimum = new decimal(rotxMinimumBits);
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
			int[] rotyMaximumBits = new int[4];
			rotyMaximumBits[0] = 1000000;
			this.roty.Maximum = new decimal(rotyMaximumBits);
			int[] rotyMinimumBits = new int[4];
			rotyMinimumBits[0] = 1000000;
			rotyMinimumBits[3] = -2147483648;
			this.roty.Minimum = new decimal(rotyMinimumBits);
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
			int[] rotzMaximumBits = new int[4];
			rotzMaximumBits[0] = 1000000;
			this.rotz.Maximum = new decimal(rotzMaximumBits);
			int[] rotzMinimumBits = new int[4];
			rotzMinimumBits[0] = 1000000;
			rotzMinimumBits[3] = -2147483648;
			this.rotz.Minimum = new decimal(rotzMinimumBits);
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
