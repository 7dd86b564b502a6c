// Stand-in for the native engine's gradient and image functions (Module1), used by the
// GradientEditor. Images are held as native bits: 4 bytes a pixel in B, G, R, A order, rows from
// the top, the layout of GDI+ Format32bppArgb. A gradient is GRAD_W x GRAD_H pixels.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

public static unsafe partial class Module1
{
    const int GRAD_W = 94;
    const int GRAD_H = 16;
    const int GRAD_BLUR = 4;

    /// <summary>
    /// Allocates native memory, freed with DeAlloc.
    /// </summary>
    public static void* mhp(uint bytes)
    {
        return Alloc((int)bytes);
    }

    public static void DeAlloc(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Shows the open-file dialog for its owner.
    /// </summary>
    public static DialogResult foe(Form owner, OpenFileDialog dlg)
    {
        return dlg.ShowDialog(owner);
    }

    /// <summary>
    /// The user's gradients; the stock ones are in its read-only Standard subfolder.
    /// </summary>
    public static string GradientFolder(QPrefs* prefs)
    {
        return Path.Combine(DataFolder(prefs), "Gradients");
    }

    /// <summary>
    /// Reads a .tga (uncompressed true colour) or an image System.Drawing reads (.tif) into new
    /// bits; null if the file can't be read.
    /// </summary>
    public static void* GBLoadImage(string path, out int w, out int h)
    {
        w = h = 0;
        try
        {
            if (Path.GetExtension(path).ToLower() == ".tga")
                return LoadTarga(File.ReadAllBytes(path), out w, out h);
            using (Bitmap bmp = new Bitmap(path))
            {
                w = bmp.Width;
                h = bmp.Height;
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte* bits = (byte*)mhp((uint)(w * h * 4));
                for (int y = 0; y < h; y++)
                    Buffer.MemoryCopy((byte*)data.Scan0 + y * data.Stride, bits + y * w * 4, w * 4, w * 4);
                bmp.UnlockBits(data);
                return bits;
            }
        }
        catch (Exception)
        {
            return null;
        }
    }

    static void* LoadTarga(byte[] f, out int w, out int h)
    {
        w = f[12] | (f[13] << 8);
        h = f[14] | (f[15] << 8);
        int depth = f[16] / 8;
        // Type 2 is uncompressed true colour; its pixels are B, G, R (, A) already.
        if (f[1] != 0 || f[2] != 2 || (depth != 3 && depth != 4) || w == 0 || h == 0 || f.Length < 18 + f[0] + w * h * depth)
            return null;
        bool topDown = (f[17] & 0x20) != 0;
        byte* bits = (byte*)mhp((uint)(w * h * 4));
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                int s = 18 + f[0] + ((topDown ? y : h - 1 - y) * w + x) * depth;
                byte* d = bits + (y * w + x) * 4;
                d[0] = f[s];
                d[1] = f[s + 1];
                d[2] = f[s + 2];
                d[3] = depth == 4 ? f[s + 3] : (byte)255;
            }
        return bits;
    }

    /// <summary>
    /// A new gradient from a w x h image: mode 0 scales the image, 1 smears each column of it
    /// top to bottom (a constant gradient), 3 smears and then blurs across.
    /// </summary>
    public static void* GBNewGrad(byte* src, int w, int h, int mode)
    {
        byte* grad = (byte*)mhp(GRAD_W * GRAD_H * 4);
        for (int x = 0; x < GRAD_W; x++)
        {
            int sx = x * w / GRAD_W;
            for (int c = 0; c < 4; c++)
            {
                int sum = 0;
                for (int y = 0; y < h; y++)
                    sum += src[(y * w + sx) * 4 + c];
                for (int y = 0; y < GRAD_H; y++)
                    grad[(y * GRAD_W + x) * 4 + c] = mode == 0 ? src[((y * h / GRAD_H) * w + sx) * 4 + c] : (byte)(sum / h);
            }
        }
        if (mode == 3)
        {
            byte* row = stackalloc byte[GRAD_W * 4];
            Buffer.MemoryCopy(grad, row, GRAD_W * 4, GRAD_W * 4);
            for (int x = 0; x < GRAD_W; x++)
                for (int c = 0; c < 4; c++)
                {
                    int sum = 0, n = 0;
                    for (int i = Math.Max(0, x - GRAD_BLUR); i <= Math.Min(GRAD_W - 1, x + GRAD_BLUR); i++, n++)
                        sum += row[i * 4 + c];
                    for (int y = 0; y < GRAD_H; y++)
                        grad[(y * GRAD_W + x) * 4 + c] = (byte)(sum / n);
                }
        }
        return grad;
    }

    /// <summary>
    /// Fills the menu with the stock gradients, then the user's, each item showing its gradient
    /// size pixels high, its file in Tag. Returns the first one's image, or null if there is none.
    /// </summary>
    public static Image fno(ContextMenuStrip menu, QPrefs* prefs, EventHandler onClick, int size)
    {
        string folder = GradientFolder(prefs);
        foreach (string dir in new string[] { Path.Combine(folder, "Standard"), folder })
        {
            if (!Directory.Exists(dir))
                continue;
            string[] files = Directory.GetFiles(dir, "*.t*");
            Array.Sort(files);
            foreach (string file in files)
            {
                int w, h;
                byte* bits = (byte*)GBLoadImage(file, out w, out h);
                if (bits == null)
                    continue;
                ToolStripMenuItem item = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(file));
                using (Bitmap bmp = new Bitmap(w, h, w * 4, PixelFormat.Format32bppArgb, (IntPtr)bits))
                    item.Image = new Bitmap(bmp, Math.Max(1, w * size / h), size);
                DeAlloc(bits);
                item.ImageScaling = ToolStripItemImageScaling.None;
                item.Tag = file;
                item.Click += onClick;
                menu.Items.Add(item);
            }
        }
        return menu.Items.Count > 0 ? ((ToolStripMenuItem)menu.Items[0]).Image : null;
    }
}
