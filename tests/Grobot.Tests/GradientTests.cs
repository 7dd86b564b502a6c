/*
 * Tests run the gradient editor against a main window whose preferences name a fresh temporary
 * data folder, so saving and the saved-gradient menu see only files the test made. Private editor
 * members are reached by name: Call invokes handlers, Field reads controls and Pixel samples the
 * adjusted-gradient picture at column 10. One test follows a gradient from an image file through
 * brightness and hue changes, saving, and a trip to a bot and back into a second editor; the other
 * covers a file that is not an image, Targa row order, an update with no bot and the vertical
 * smear.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GBGeometry;
using Xunit;

namespace Grobot.Tests
{
    public unsafe class GradientTests
    {
        /// <summary>
        /// A main window whose preferences name a new, empty data folder.
        /// </summary>
        private static GBMainWnd Window(out string folder)
        {
            // A GUID in the name keeps each run's folder separate from earlier runs and from other
            // tests.
            folder = Path.Combine(Path.GetTempPath(), "GrobotGrad" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            GBMainWnd wnd = new GBMainWnd();
            // Runs to folder.Length inclusive so the fixed char buffer ends with '\0'; a
            // 20-character path writes 21 chars.
            for (int i = 0; i <= folder.Length; i++)
                wnd.qPrefs->dataFolder[i] = i < folder.Length ? folder[i] : '\0';
            return wnd;
        }

        private static object Call(GradientEditor ed, string method, params object[] args)
        {
            // Arguments are passed as given, so the mouse-click handlers below receive null for
            // both sender and event args.
            return typeof(GradientEditor).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ed, args);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static Color Pixel(GradientEditor ed, int y)
        {
            // Reads column 10 of the adjusted picture at row y, so the image must be at least 11
            // pixels wide.
            return ((Bitmap)Field<PictureBox>(ed, "AdjGradPicBox").Image).GetPixel(10, y);
        }

        [Fact]
        public void ImageFromMenuOpenedEditorGivesAGradientThatAdjustsSavesAndGoesToTheBot()
        {
            string folder;
            using (GBMainWnd wnd = Window(out folder))
            {
                ToolStripMenuItem tools = (ToolStripMenuItem)wnd.MainMenuStrip.Items[2];
                tools.DropDownItems["GradientsMenuItem"].PerformClick();
                // The menu stores its editor in this field; the Assert.Same below shows reopening
                // reuses it rather than making a new one.
                GradientEditor ed = Field<GradientEditor>(wnd, "m_gradientEditor");
                Assert.True(ed.Visible);
                ed.Close();                                         // only hides it
                tools.DropDownItems["GradientsMenuItem"].PerformClick();
                Assert.Same(ed, Field<GradientEditor>(wnd, "m_gradientEditor"));
                Assert.True(ed.Visible);

                string tif = Path.Combine(folder, "red.tif");
                // A solid 8 by 4 TIFF, so every sampled pixel should be the same colour.
                using (Bitmap bmp = new Bitmap(8, 4))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        g.Clear(Color.FromArgb(200, 40, 40));
                    bmp.Save(tif, ImageFormat.Tiff);
                }
                // LoadFile reports success as a bool, and a successful load enables the adjustment
                // group and the save control.
                Assert.True((bool)Call(ed, "LoadFile", tif));
                Assert.True(Field<GroupBox>(ed, "AdjGradientGroupBox").Enabled);
                Assert.True(Field<Control>(ed, "SaveToGradFolder").Enabled);
                Assert.Equal(Color.FromArgb(200, 40, 40), Pixel(ed, 8));

                // Brightness scales each channel: at 50 of 100, (200, 40, 40) becomes (100, 20,
                // 20).
                Field<TrackBar>(ed, "BrightnessTrackBar").Value = 50;   // half as bright
                Assert.Equal(Color.FromArgb(100, 20, 20), Pixel(ed, 8));
                // Put back to 100 so the hue change works on the original colour.
                Field<TrackBar>(ed, "BrightnessTrackBar").Value = 100;
                Field<TrackBar>(ed, "HueTrackBar").Value = 180;         // red turns to cyan
                Color cyan = Pixel(ed, 8);
                // Loose bounds, as rounding in the hue shift moves green and blue by a few units.
                Assert.True(cyan.R == 0 && cyan.G > 130 && cyan.B > 130);

                Field<TextBox>(ed, "GradientFileNameBox").Text = "cyan.tif";
                // Saving writes into a Gradients subfolder of the data folder and lists the file
                // in the menu without its extension.
                Call(ed, "SaveToGradFolder_MouseClick", null, null);
                Assert.True(File.Exists(Path.Combine(folder, "Gradients", "cyan.tif")));
                ToolStripItem item = Field<ContextMenuStrip>(ed, "ToadGradientMenu").Items[0];
                Assert.Equal("cyan", item.Text);

                // Adds a bot object, which gives the update below a target.
                Module1.AddObject((QDocumentBase*)wnd.qDoc, new GBObject());
                int redraws = wnd.qView->redrawCount;
                Call(ed, "UpdateBotGradient_MouseClick", null, null);
                Assert.Equal(redraws + 1, wnd.qView->redrawCount);
                // A second editor, made directly, reads the gradient back from the bot.
                using (GradientEditor other = new GradientEditor(wnd))
                {
                    Call(other, "GetFromBot_MouseClick", null, null);
                    Assert.Equal(cyan, Pixel(other, 8));
                    // The saved gradient, picked from the menu, is the source again, unadjusted.
                    Assert.Equal("cyan", Field<ContextMenuStrip>(other, "ToadGradientMenu").Items[0].Text);
                    Field<ContextMenuStrip>(other, "ToadGradientMenu").Items[0].PerformClick();
                    Assert.Equal(cyan, Pixel(other, 8));
                }
            }
        }

        [Fact]
        public void UnreadableFileIsRefusedAndTargaIsReadTopRowFirst()
        {
            string folder;
            using (GBMainWnd wnd = Window(out folder))
            using (GradientEditor ed = new GradientEditor(wnd))
            {
                string bad = Path.Combine(folder, "bad.tif");
                File.WriteAllText(bad, "not an image");
                // A file that is not an image makes LoadFile fail and leaves the adjustment group
                // disabled.
                Assert.False((bool)Call(ed, "LoadFile", bad));
                Assert.False(Field<GroupBox>(ed, "AdjGradientGroupBox").Enabled);

                // 1 x 2 uncompressed 24-bit Targa stored bottom row first: blue below, red above.
                byte[] tga = new byte[18 + 6];
                tga[2] = 2; tga[12] = 1; tga[14] = 2; tga[16] = 24;
                tga[18] = 255; tga[23] = 255;
                string file = Path.Combine(folder, "two.tga");
                File.WriteAllBytes(file, tga);
                Assert.True((bool)Call(ed, "LoadFile", file));
                // The two image rows fill the picture's height, so y 0 lands in the top, red row
                // and y 15 in the bottom, blue one.
                Assert.Equal(Color.FromArgb(255, 0, 0), Pixel(ed, 0));
                Assert.Equal(Color.FromArgb(0, 0, 255), Pixel(ed, 15));
                // With no bot in the document there is nothing to update.
                Call(ed, "UpdateBotGradient_MouseClick", null, null);
                // Nothing has redrawn since the window was made, so the count is still 0.
                Assert.Equal(0, wnd.qView->redrawCount);

                // Vertical smear: each column is the average of the image's, top to bottom.
                Field<RadioButton>(ed, "VertSmear").Checked = true;
                // Averaging the column's red (255, 0, 0) and blue (0, 0, 255) gives (127.5, 0,
                // 127.5), stored as 127.
                Assert.Equal(Color.FromArgb(127, 0, 127), Pixel(ed, 0));
                Assert.Equal(Color.FromArgb(127, 0, 127), Pixel(ed, 15));
            }
        }
    }
}
