/*
 * Checks that the SandDock2007Renderer takes its document, tab and title-bar colours from
 * Krypton's global palette, follows a palette swapped in after it is built, and draws tabs and
 * title text in those colours. Each test builds a palette with Palette, makes it
 * KryptonManager.CurrentGlobalPalette, creates the renderer, then compares its colour properties
 * or pixels it drew into a bitmap.
 */
using System.Drawing;
using System.Drawing.Text;
using ComponentFactory.Krypton.Toolkit;
using KryptonSandDockRenderer;
using Xunit;

namespace Grobot.Tests
{
    // KryptonManager's palette is global, so these tests share one class and run one at a time.
    public class RendererTests
    {
        /// <summary>
        /// Each slot gets its own colour: red is the seed and blue numbers the slot from 1 to 10,
        /// so a renderer reading the wrong slot fails the comparison. With seed 40 the Tracking
        /// border colours are (40,0,1) and (40,0,2). The seed must lie in 0–255, or Color.FromArgb
        /// throws.
        /// </summary>
        private static KryptonPalette Palette(int seed)
        {
            KryptonPalette p = new KryptonPalette();
            p.SetBorderColors(PaletteBorderStyle.ButtonForm, PaletteState.Tracking, Color.FromArgb(seed, 0, 1), Color.FromArgb(seed, 0, 2));
            p.SetBorderColors(PaletteBorderStyle.ButtonForm, PaletteState.Disabled, Color.FromArgb(seed, 0, 3), Color.FromArgb(seed, 0, 4));
            p.SetBackColors(PaletteBackStyle.ControlButtonList, PaletteState.Disabled, Color.FromArgb(seed, 0, 5), Color.FromArgb(seed, 0, 6));
            p.SetBackColors(PaletteBackStyle.ControlRibbonAppMenuList, PaletteState.Disabled, Color.FromArgb(seed, 0, 7), Color.FromArgb(seed, 0, 8));
            p.ColorTable.ToolStripGradientBegin = Color.FromArgb(seed, 0, 9);
            // A fixed end colour lets the title-bar gradient be checked against a known value.
            p.ColorTable.ToolStripGradientEnd = Color.White;
            p.ColorTable.ToolStripText = Color.FromArgb(seed, 0, 10);
            return p;
        }

        [Fact]
        public void RendererTakesThePalettesColoursAndPaintsTabsInTheToolbarColour()
        {
            KryptonPalette p = Palette(40);
            // The palette is set before the renderer is constructed.
            KryptonManager.CurrentGlobalPalette = p;
            SandDock2007Renderer r = new SandDock2007Renderer();

            Assert.Equal(p.GetBorderColor1(PaletteBorderStyle.ButtonForm, PaletteState.Tracking), r.ActiveDocumentBorderColor);
            Assert.Equal(p.GetBorderColor2(PaletteBorderStyle.ButtonForm, PaletteState.Tracking), r.ActiveDocumentShadowColor);
            Assert.Equal(p.GetBorderColor1(PaletteBorderStyle.ButtonForm, PaletteState.Disabled), r.InactiveDocumentBorderColor);
            // This shadow colour comes from a back style, not from the ButtonForm borders, and
            // reads its second colour (40,0,6).
            Assert.Equal(p.GetBackColor2(PaletteBackStyle.ControlButtonList, PaletteState.Disabled), r.InactiveDocumentShadowColor);
            Assert.Equal(p.GetBackColor2(PaletteBackStyle.ControlRibbonAppMenuList, PaletteState.Disabled), r.DocumentStripBackgroundColor2);
            // Title bars run from a fixed silver to the theme's toolbar end colour.
            Assert.Equal(Color.Silver, r.InactiveTitleBarColor1);
            Assert.Equal(Color.White, r.ActiveTitleBarColor2);
            Assert.Equal(p.ColorTable.ToolStripText, r.WidgetColor);

            // The tab's background is the toolbar start colour whatever the docking window asks for.
            using (Bitmap bmp = new Bitmap(120, 40))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The text is empty, so a pixel inside the tab shows only its background. The tab
                // spans x 4–103 and y 4–33, so (50,20) lies inside it and (4,20) lies on its left
                // edge.
                r.DrawDocumentStrip(g, new Rectangle(0, 0, 120, 40), new Rectangle(4, 4, 100, 30), "", SystemFonts.DefaultFont, true);
                // ARGB values are compared because Color equality also weighs whether a colour is
                // named.
                Assert.Equal(p.ColorTable.ToolStripGradientBegin.ToArgb(), bmp.GetPixel(50, 20).ToArgb());
                Assert.Equal(r.ActiveDocumentBorderColor.ToArgb(), bmp.GetPixel(4, 20).ToArgb());
            }
        }

        [Fact]
        public void RendererTakesANewGlobalPaletteAndFollowsItsRepaints()
        {
            KryptonManager.CurrentGlobalPalette = Palette(60);
            SandDock2007Renderer r = new SandDock2007Renderer();

            // The renderer was built under seed 60. The asserts below expect seed-80 values, so it
            // must read the current global palette rather than the one it started with.
            KryptonPalette p = Palette(80);
            KryptonManager.CurrentGlobalPalette = p;
            Assert.Equal(p.GetBorderColor1(PaletteBorderStyle.ButtonForm, PaletteState.Tracking), r.ActiveDocumentBorderColor);
            Assert.Equal(p.GetBackColor1(PaletteBackStyle.ControlRibbonAppMenuList, PaletteState.Disabled), r.DocumentStripBackgroundColor1);

            // A repaint of the new palette reaches the renderer.
            p.SetBorderColors(PaletteBorderStyle.ButtonForm, PaletteState.Tracking, Color.Blue, Color.Green);
            // Changing the palette after the swap must show up on the next read.
            Assert.Equal(Color.Blue, r.ActiveDocumentBorderColor);
            Assert.Equal(Color.Green, r.ActiveDocumentShadowColor);
        }

        [Fact]
        public void TitleTextIsDrawnInThePalettesTextColour()
        {
            KryptonPalette p = Palette(100);
            // Pure red matches none of the seeded colours, so red pixels can only come from the
            // text.
            p.ColorTable.ToolStripText = Color.Red;
            KryptonManager.CurrentGlobalPalette = p;
            SandDock2007Renderer r = new SandDock2007Renderer();

            // An inactive title bar too: the text colour does not follow focus.
            using (Bitmap bmp = new Bitmap(120, 24))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            {
                // Grid-fit text without antialiasing keeps glyph pixels exactly red instead of
                // blending them into the background.
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                r.DrawTitleBar(g, new Rectangle(0, 0, 120, 24), false, "Title", font);
                int red = 0;
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                            red++;
                // The count only has to clear a small floor, which keeps the test from depending
                // on the exact font.
                Assert.True(red > 20, "title text pixels in the palette's text colour: " + red);
            }
        }
    }
}
