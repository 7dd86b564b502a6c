// Stand-in for the native engine's library functions (see Module1.cs): which files the library
// pane takes, and their thumbnails.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

public static unsafe partial class Module1
{
    /// <summary>
    /// Whether the library takes the file: maps (.tif, .tiff, .tga), textures (.gbt), bots (.gbtd)
    /// and objects (.gbr). The stand-in looks at the extension only; flags is not used.
    /// </summary>
    public static bool fna(string path, int flags)
    {
        string ext = Path.GetExtension(path).ToLower();
        return ext == ".tif" || ext == ".tiff" || ext == ".tga" || ext == ".gbt" || ext == ".gbtd" || ext == ".gbr";
    }

    /// <summary>
    /// Draws the file's thumbnail into bmp: a map (.tif, .tga) scaled into it, a blank one for the
    /// engine's own files. False when the map can't be read, as while it is still being written.
    /// </summary>
    public static bool LibraryThumbnail(Bitmap bmp, string path)
    {
        string ext = Path.GetExtension(path).ToLower();
        if (ext != ".tif" && ext != ".tiff" && ext != ".tga")
            return true;
        int w, h;
        void* bits = GBLoadImage(path, out w, out h);
        if (bits == null)
            return false;
        using (Bitmap image = new Bitmap(w, h, w * 4, PixelFormat.Format32bppArgb, (IntPtr)bits))
        using (Graphics g = Graphics.FromImage(bmp))
            g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
        DeAlloc(bits);
        return true;
    }
}
