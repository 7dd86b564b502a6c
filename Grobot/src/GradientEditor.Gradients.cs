using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Grobot
{
    public partial class GradientEditor
    {
        /// <summary>
        /// Bytes in a gradient's bits: 4 a pixel, B, G, R, A, rows from the top.
        /// </summary>
        private const int GRAD_BYTES = GradConstants.GRAD_DISPLAY_WIDTH * GradConstants.GRAD_DISPLAY_HEIGHT * 4;

        /// <summary>
        /// Loads a .tif or .tga as the source image. Returns false, leaving the editor as it was,
        /// when the file can't be read.
        /// </summary>
        private unsafe bool LoadFile(string fileName)
        {
            int w, h;
            void* bits = Module1.GBLoadImage(fileName, out w, out h);
            if (bits == (void*)0)
                return false;
            SetSource(bits, w, h);
            return true;
        }

        /// <summary>
        /// Takes the bits as the source image: shows it, builds its three gradients and enables the
        /// controls that Init disabled.
        /// </summary>
        private unsafe void SetSource(void* bits, int w, int h)
        {
            if (m_srcBits != (void*)0)
                Module1.DeAlloc(m_srcBits);
            m_srcBits = bits;
            m_srcW = w;
            m_srcH = h;
            // Shown whole inside the box's 77 x 77 client area.
            float scale = Math.Min(1f, 77f / Math.Max(w, h));
            using (Bitmap bmp = new Bitmap(w, h, w * 4, PixelFormat.Format32bppArgb, (IntPtr)bits))
                SourceImageBox.Image = new Bitmap(bmp, Math.Max(1, (int)(w * scale)), Math.Max(1, (int)(h * scale)));

            AdjGradientGroupBox.Enabled = true;
            SaveToGradFolder.Enabled = true;
            ScaleOnly.Enabled = true;
            VertSmear.Enabled = true;
            SmearAndBlur.Enabled = true;
            GradientFileNameBox.Enabled = true;

            UpdateGradBitArr();
            UpdateSrcGradient();
        }

        /// <summary>
        /// Takes the gradient of the chosen type as the source gradient, then adjusts it.
        /// </summary>
        private unsafe void UpdateSrcGradient()
        {
            int type = ScaleOnly.Checked ? 0 : (VertSmear.Checked ? 1 : 2);
            if ((m_bitArr)[type] == (void*)0)
                return;
            if (m_srcGradBits == (void*)0)
                m_srcGradBits = Module1.mhp(GRAD_BYTES);
            Buffer.MemoryCopy((m_bitArr)[type], m_srcGradBits, GRAD_BYTES, GRAD_BYTES);
            AdjGrad();
        }

        /// <summary>
        /// Applies hue, saturation, brightness, the hot spot and the flip to the source gradient
        /// into the current one, and shows it. At their defaults the adjustments change nothing.
        /// </summary>
        private unsafe void AdjGrad()
        {
            if (m_srcGradBits == (void*)0)
                return;
            if (m_curGradBits == (void*)0)
                m_curGradBits = Module1.mhp(GRAD_BYTES);
            int w = GradConstants.GRAD_DISPLAY_WIDTH;
            double a = HueTrackBar.Value * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            double sat = SaturationTrackBar.Value / 100.0, bri = BrightnessTrackBar.Value / 100.0;
            // The hot spot adds Bright percent of full white at its location, fading out over Width pixels.
            double hotX = HotSpotTrackBar.Value * (w - 1) / 100.0, hotW = (double)Width.Value, hotB = (double)Bright.Value * 2.55;
            for (int y = 0; y < GradConstants.GRAD_DISPLAY_HEIGHT; y++)
                for (int x = 0; x < w; x++)
                {
                    byte* p = (byte*)m_srcGradBits + (y * w + (HorzFlip.Checked ? w - 1 - x : x)) * 4;
                    byte* q = (byte*)m_curGradBits + (y * w + x) * 4;
                    double b = p[0], g = p[1], r = p[2], lum = 0.299 * r + 0.587 * g + 0.114 * b;
                    // Hue turns the colour about the grey axis; saturation scales its distance from grey.
                    double r2 = (.299 + .701 * c + .168 * s) * r + (.587 - .587 * c + .330 * s) * g + (.114 - .114 * c - .497 * s) * b;
                    double g2 = (.299 - .299 * c - .328 * s) * r + (.587 + .413 * c + .035 * s) * g + (.114 - .114 * c + .292 * s) * b;
                    double b2 = (.299 - .300 * c + 1.25 * s) * r + (.587 - .588 * c - 1.05 * s) * g + (.114 + .886 * c - .203 * s) * b;
                    double hot = hotW > 0 ? Math.Max(0, 1 - Math.Abs(x - hotX) / hotW) * hotB : 0;
                    q[0] = ToByte((lum + (b2 - lum) * sat) * bri + hot);
                    q[1] = ToByte((lum + (g2 - lum) * sat) * bri + hot);
                    q[2] = ToByte((lum + (r2 - lum) * sat) * bri + hot);
                    q[3] = p[3];
                }
            AdjGradPicBox.Image = GradImage(m_curGradBits);
        }

        private static byte ToByte(double v)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
        }

        private static unsafe Bitmap GradImage(void* bits)
        {
            int w = GradConstants.GRAD_DISPLAY_WIDTH, h = GradConstants.GRAD_DISPLAY_HEIGHT;
            using (Bitmap bmp = new Bitmap(w, h, w * 4, PixelFormat.Format32bppArgb, (IntPtr)bits))
                return bmp.Clone(new Rectangle(0, 0, w, h), PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Loads the chosen stock or user gradient as the source. Control+click deletes a user
        /// gradient's file instead; the stock ones, in Standard, stay.
        /// </summary>
        private void ToadGradientMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string fileName = (string)item.Tag;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (Path.GetFileName(Path.GetDirectoryName(fileName)) != "Standard")
                {
                    File.Delete(fileName);
                    ToadGradientMenu.Items.Remove(item);
                }
            }
            else if (LoadFile(fileName))
                SelGradImagePicBox.Image = item.Image;
        }

        /// <summary>
        /// Takes the current bot's gradient as the source; does nothing if there is no bot or it
        /// has no gradient.
        /// </summary>
        private unsafe void GetFromBot_MouseClick(object sender, MouseEventArgs e)
        {
            QObjectBlob bot = Module1.SelectedBlob((QDocumentBase*)m_docWnd.qDoc);
            if (bot == null || bot.gradient == null)
                return;
            void* bits = Module1.mhp(GRAD_BYTES);
            Marshal.Copy(bot.gradient, 0, (IntPtr)bits, GRAD_BYTES);
            SetSource(bits, GradConstants.GRAD_DISPLAY_WIDTH, GradConstants.GRAD_DISPLAY_HEIGHT);
        }

        private unsafe void UpdateBotGradient_MouseClick(object sender, MouseEventArgs e)
        {
            QObjectBlob bot = Module1.SelectedBlob((QDocumentBase*)m_docWnd.qDoc);
            if (bot == null)
                return;
            bot.gradient = new byte[GRAD_BYTES];
            Marshal.Copy((IntPtr)m_curGradBits, bot.gradient, 0, GRAD_BYTES);
            Module1.mce(m_docWnd.qView, true);
        }

        /// <summary>
        /// Saves the gradient as a .tif named from the file name box (any extension typed is
        /// replaced) in the user's gradients folder, and lists it in the gradient menu.
        /// </summary>
        private unsafe void SaveToGradFolder_MouseClick(object sender, MouseEventArgs e)
        {
            string name = Path.GetFileNameWithoutExtension(GradientFileNameBox.Text.Trim());
            if (name.Length == 0)
                return;
            string folder = Module1.GradientFolder(m_docWnd.qPrefs);
            Directory.CreateDirectory(folder);
            using (Bitmap bmp = GradImage(m_curGradBits))
                bmp.Save(Path.Combine(folder, name + ".tif"), ImageFormat.Tiff);
            ToadGradientMenu.Items.Clear();
            Module1.fno(ToadGradientMenu, m_docWnd.qPrefs, new EventHandler(ToadGradientMenuItem_Click), 16);
        }
    }
}
