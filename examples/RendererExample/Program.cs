// An example for the docking renderer (006): it sets a global Krypton palette, creates the
// renderer and draws a title bar and a document strip with one tab into a bitmap, saved as a PNG
// (the file named on the command line, else renderer.png).
using System.Drawing;
using System.Drawing.Imaging;
using ComponentFactory.Krypton.Toolkit;
using KryptonSandDockRenderer;

namespace RendererExample
{
    static class Program
    {
        static void Main(string[] args)
        {
            KryptonPalette palette = new KryptonPalette();
            palette.ColorTable.ToolStripGradientBegin = Color.LightSteelBlue;
            palette.ColorTable.ToolStripGradientEnd = Color.SteelBlue;
            palette.ColorTable.ToolStripText = Color.Navy;
            palette.SetBorderColors(PaletteBorderStyle.ButtonForm, PaletteState.Tracking, Color.DarkBlue, Color.MidnightBlue);
            palette.SetBackColors(PaletteBackStyle.ControlRibbonAppMenuList, PaletteState.Disabled, Color.AliceBlue, Color.LightSkyBlue);
            KryptonManager.CurrentGlobalPalette = palette;

            SandDock2007Renderer renderer = new SandDock2007Renderer();

            using (Bitmap bmp = new Bitmap(240, 64))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                g.Clear(Color.White);
                renderer.DrawTitleBar(g, new Rectangle(0, 0, 240, 24), true, "Library", font);
                renderer.DrawDocumentStrip(g, new Rectangle(0, 28, 240, 36), new Rectangle(4, 34, 110, 26), "Document 1", font, true);
                bmp.Save(args.Length > 0 ? args[0] : "renderer.png", ImageFormat.Png);
            }
        }
    }
}
