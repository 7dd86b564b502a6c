/*
 * Drives the Output settings window and the Temporal settings window the way a user would, and
 * checks the files and document values they produce. Raise calls a control's protected On… method
 * by reflection. Answer hooks Application.Idle so that, while a modal file dialog or message box
 * runs its own loop, the test fills in a path or closes the box. Answer must be called before the
 * click that opens the dialog, because the click does not return until the dialog closes. Open
 * shows the main window and picks a File menu item by name, then returns the single Output window
 * that these tests keep reusing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GBGeometry;
using Xunit;
using static Grobot.Tests.MainWindowTests;

namespace Grobot.Tests
{
    public unsafe class OutputTests
    {
        /// <summary>
        /// Raises a control's event as the user's action does, through its protected On method.
        /// </summary>
        private static void Raise(Component c, string onEvent, EventArgs e = null)
        {
            // A mouse click needs MouseEventArgs, here the left button, one click at (1,1). Every
            // other event uses EventArgs.Empty unless the caller passes its own arguments.
            e = e ?? (onEvent == "OnMouseClick" ? new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) : EventArgs.Empty);
            // The method is looked up by the exact runtime type of e, so the argument type must
            // match the On method's parameter.
            c.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Answers the next file dialog with the file, or the next message box by closing it.
        /// </summary>
        private static void Answer(string file, int[] messages = null)
        {
            // Declared before being assigned, so the handler can remove itself by name.
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The file dialog and the message box are found by type name, DialogForm and
                    // MessageBoxForm. Forms that are hidden, or of the other kind, are skipped.
                    if (!form.Visible || form.GetType().Name != (file != null ? "DialogForm" : "MessageBoxForm"))
                        continue;
                    // Unhooking at the first match means each Answer call handles one dialog. Two
                    // calls can wait side by side, each for its own kind.
                    Application.Idle -= idle;
                    if (file == null)
                    {
                        messages[0]++;
                        form.Close();
                        return;
                    }
                    // The file name box is the last control whose type is exactly ComboBox.
                    // Subclasses are left out by the type test.
                    form.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
                    // Whichever of Save or Open the dialog shows is clicked. This closes the
                    // dialog and lets the raising call return.
                    form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    return;
                }
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// A new, empty folder per test, so file counts and name matches see only this test's
        /// output.
        /// </summary>
        private static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GrobotOutput" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static GBAnimOutSettings Open(GBMainWnd wnd, string item)
        {
            wnd.Show();
            ((ToolStripMenuItem)wnd.MainMenuStrip.Items[0]).DropDownItems[item].PerformClick();
            return wnd.OutPutSettingsDlg;
        }

        [Fact]
        public void MenuItemsShowTheOutputWindowForImageMovieOrUniMesh()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                string[] items = { "OutputImageMenuItem", "OutputMovieMenuItem", "OutputUniMeshMenuItem" };
                // Each row gives the expected tabIOType and tabIOSettings indexes for the item at
                // the same index. For example, UniMesh selects type tab 2 and settings tab 3.
                int[,] tabs = { { 0, 0 }, { 0, 1 }, { 2, 3 } };
                for (int i = 0; i < 3; i++)
                {
                    GBAnimOutSettings dlg = Open(wnd, items[i]);
                    Assert.True(dlg.Visible);
                    Assert.Equal(tabs[i, 0], Find<TabControl>(dlg, "tabIOType").SelectedIndex);
                    Assert.Equal(tabs[i, 1], Find<TabControl>(dlg, "tabIOSettings").SelectedIndex);
                }
                // Closing only hides it.
                wnd.OutPutSettingsDlg.Close();
                // After Close the window is neither disposed nor visible, so the same instance can
                // be opened again.
                Assert.False(wnd.OutPutSettingsDlg.IsDisposed || wnd.OutPutSettingsDlg.Visible);
            }
        }

        [Fact]
        public void RenderedStillHasTheSetSizeInEachFormatAndBmpBecomesTheWallpaper()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                GBAnimOutSettings dlg = Open(wnd, "OutputImageMenuItem");
                string dir = Folder();
                Find<NumericUpDown>(dlg, "ImageW").Value = 320;
                Find<NumericUpDown>(dlg, "ImageH").Value = 200;
                // Changing the width writes straight through to the document's output width, with
                // no OK step.
                Assert.Equal(320, wnd.qDoc->outputW);
                Assert.Equal("250 KB", Find<Label>(dlg, "RawImageSizeString").Text);

                // The file names and the expected formats line up with format select indexes 0, 1
                // and 2.
                string[] files = { "a.tif", "b.jpg", "c.bmp" };
                ImageFormat[] formats = { ImageFormat.Tiff, ImageFormat.Jpeg, ImageFormat.Bmp };
                for (int i = 0; i < 3; i++)
                {
                    Find<ComboBox>(dlg, "RenderImageFormatSelect").SelectedIndex = i;
                    // Answer is armed before the click, because the render button opens a modal
                    // save dialog.
                    Answer(Path.Combine(dir, files[i]));
                    Raise(Find<Button>(dlg, "RenderImageButton"), "OnClick");
                    using (Image image = Image.FromFile(Path.Combine(dir, files[i])))
                    {
                        Assert.Equal(new Size(320, 200), image.Size);
                        // Proves the written file's real format, not just its extension.
                        Assert.Equal(formats[i], image.RawFormat);
                    }
                }
                Find<ComboBox>(dlg, "WallpaperAlignmentDropDown").SelectedIndex = 2;
                Raise(Find<Button>(dlg, "MakeWallpaper"), "OnClick");
                // The wallpaper is the last image rendered, c.bmp.
                Assert.Equal(Path.Combine(dir, "c.bmp"), Module1.wallpaperFile);
                Assert.Equal(2, Module1.wallpaperAlignment);
            }
        }

        [Fact]
        public void SavedMovieHasTheFramesOfItsRateAndLengthAndAnAviHasNoCodec()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                GBAnimOutSettings dlg = Open(wnd, "OutputMovieMenuItem");
                string dir = Folder();
                ComboBox format = Find<ComboBox>(dlg, "MovieFormatSelect");
                // Setting SelectedIndex alone does not raise SelectionChangeCommitted, so the
                // committed event is raised by hand to make the window act on the choice.
                format.SelectedIndex = 2;
                Raise(format, "OnSelectionChangeCommitted");
                Assert.Equal(2, dlg.FileFormat);
                Find<NumericUpDown>(dlg, "Fps").Value = 12;
                Find<NumericUpDown>(dlg, "Sec").Value = 1;
                Find<NumericUpDown>(dlg, "Frames").Value = 3;
                Assert.Equal("Total Frames: 15", Find<Label>(dlg, "TotalFramesString").Text);

                Answer(Path.Combine(dir, "m.jpg"));
                Raise(Find<Button>(dlg, "SaveMovie"), "OnClick");
                Assert.Equal(15, Directory.GetFiles(dir, "m*.jpg").Length);
                // m0014.jpg shows that each frame's number is written as four digits after the
                // name's stem.
                Assert.True(File.Exists(Path.Combine(dir, "m0014.jpg")));

                // An AVI needs a Windows video codec: there is none, nothing is written.
                format.SelectedIndex = 0;
                Raise(format, "OnSelectionChangeCommitted");
                int[] messages = { 0 };
                Answer(Path.Combine(dir, "n.avi"));
                // Both answers wait together. The file dialog is answered first, then the message
                // box that reports the missing codec is closed and counted.
                Answer(null, messages);
                Raise(Find<Button>(dlg, "SaveMovie"), "OnClick");
                Assert.Equal(1, messages[0]);
                // No file starting with "n" may be left behind after the failed AVI save.
                Assert.Empty(Directory.GetFiles(dir, "n*"));
            }
        }

        /// <summary>
        /// Picks the grouping radio button and the normals box, arms the save dialog, clicks
        /// Export, and returns the written OBJ text.
        /// </summary>
        private static string Export(GBAnimOutSettings dlg, string dir, string name, string grouping, bool normals)
        {
            Find<RadioButton>(dlg, grouping).Checked = true;
            Find<CheckBox>(dlg, "OBJSaveNormals").Checked = normals;
            Answer(Path.Combine(dir, name));
            // The export button reacts to a mouse click, so OnMouseClick is raised rather than
            // OnClick.
            Raise(Find<Button>(dlg, "ExportOBJ"), "OnMouseClick");
            return File.ReadAllText(Path.Combine(dir, name));
        }

        [Fact]
        public void ObjExportHonoursGroupingAndNormals()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                Module1.AddObject((QDocumentBase*)wnd.qDoc, new GBObject());
                Module1.AddObject((QDocumentBase*)wnd.qDoc, new GBObject());
                GBAnimOutSettings dlg = Open(wnd, "OutputImageMenuItem");
                string dir = Folder();

                string obj = Export(dlg, dir, "a.obj", "OBJ_Group_OnePer", false);
                string[] lines = obj.Split('\n');
                Assert.Equal(new[] { "g Object1", "g Object2" }, lines.Where(l => l.StartsWith("g ")).ToArray());
                Assert.DoesNotContain("vn ", obj);
                Assert.DoesNotContain("//", obj);
                // 8 rings of 12 sides: 96 points and 84 faces each
                Assert.Equal(192, lines.Count(l => l.StartsWith("v ")));
                Assert.Equal(168, lines.Count(l => l.StartsWith("f ")));
                // OBJ indexes are global and start at 1, so the second object starts at vertex 97.
                // Its first quad joins 97 and 98 with the points 12 further on, 110 and 109.
                Assert.Contains("f 97 98 110 109", lines.Select(l => l.TrimEnd()));

                lines = Export(dlg, dir, "b.obj", "OBJ_Group_AllOne", true).Split('\n');
                Assert.Single(lines, l => l.StartsWith("g "));
                Assert.Equal(192, lines.Count(l => l.StartsWith("vn ")));
                // With normals, each face corner is written as v//vn with the normal index equal
                // to the vertex index.
                Assert.Contains("f 1//1 2//2 14//14 13//13", lines.Select(l => l.TrimEnd()));
            }
        }

        [Fact]
        public void SubdivisionRowsFollowAdjustAllPresetsAndEdits()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                GBObject obj = new GBObject();
                Module1.AddObject((QDocumentBase*)wnd.qDoc, obj);
                GBAnimOutSettings dlg = Open(wnd, "OutputImageMenuItem");
                Control panel = Find<FlowLayoutPanel>(dlg, "ExportLayoutPanel");
                // The panel must hold exactly one row, one per object. Single throws otherwise.
                Func<PolyExportControl> row = () => (PolyExportControl)panel.Controls.Cast<Control>().Single();
                Assert.Equal(8, row().LengthDivs);
                Assert.Equal(12, row().RadiusDivs);

                Raise(Find<Button>(dlg, "IncreaseExportDivs"), "OnMouseClick");
                Assert.Equal(new[] { 12, 18 }, new[] { row().LengthDivs, row().RadiusDivs });
                Raise(Find<Button>(dlg, "DecreaseExportDivs"), "OnMouseClick");
                Assert.Equal(new[] { 8, 12 }, new[] { row().LengthDivs, row().RadiusDivs });
                for (int i = 0; i < 4; i++)
                    Raise(Find<Button>(dlg, "DecreaseExportDivs"), "OnMouseClick");
                // never below the least a tube has
                Assert.Equal(new[] { 2, 3 }, new[] { row().LengthDivs, row().RadiusDivs });

                ContextMenuStrip presets = (ContextMenuStrip)dlg.GetType()
                    .GetField("ExportPresetsStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                // Preset item 2 sets 16 and 24.
                Raise(presets, "OnItemClicked", new ToolStripItemClickedEventArgs(presets.Items[2]));
                Assert.Equal(new[] { 16, 24 }, new[] { row().LengthDivs, row().RadiusDivs });

                row().LengthDivs = 40;
                // A row edit is written straight into the object's blob.
                Assert.Equal(40, Module1.ObjectBlob(obj).lengthDivs);
            }
        }

        [Fact]
        public void UniMeshControlsSetTheirDocumentFlagsAndPreviewCountsPolygons()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                Module1.AddObject((QDocumentBase*)wnd.qDoc, new GBObject());
                GBAnimOutSettings dlg = Open(wnd, "OutputUniMeshMenuItem");
                QRenderView* view = wnd.qView;
                Assert.True(Find<RadioButton>(dlg, "GroupPatchRadio").Checked);

                Raise(Find<RadioButton>(dlg, "GroupGrobRadio"), "OnClick");
                // Only the bits under mask 0xF00 are compared, so other womFlags bits do not
                // affect the check.
                Assert.Equal(0x400, view->d.doc.womFlags & 0xF00);
                Raise(Find<CheckBox>(dlg, "mirrorXcheck"), "OnClick");
                Assert.Equal(0x10000, view->meshFlags);

                TrackBar density = Find<TrackBar>(dlg, "DensitySlider");
                density.Value = 120;
                Raise(density, "OnScroll");
                Assert.Equal(1536, view->d.doc.division);
                Assert.Equal("1536", Find<Label>(dlg, "DensityNumLabel").Text);

                // Paste with nothing copied changes nothing; after Copy it puts the copy back.
                Button paste = Find<Button>(dlg, "pasteSettingsButton");
                paste.PerformClick();
                // A paste before any copy leaves both the mesh flags and the division as they
                // were.
                Assert.Equal(0x10000, view->meshFlags);
                Assert.Equal(1536, view->d.doc.division);
                Find<Button>(dlg, "copySetttingsButton").PerformClick();
                Raise(Find<CheckBox>(dlg, "mirrorXcheck"), "OnClick");
                // Clicking mirror X again clears the flag, so the later paste has a visible change
                // to restore.
                Assert.Equal(0, view->meshFlags);
                paste.PerformClick();
                Assert.Equal(0x10000, view->meshFlags);

                // The preview counts the UniMesh's polygons: 64 rings of 64 sides.
                Raise(Find<CheckBox>(dlg, "autoFileSaveCheck"), "OnClick");
                Raise(Find<CheckBox>(dlg, "PreviewCheck"), "OnClick");
                // 64 rings of 64 sides give 63 × 64 = 4032 quads, the same count as the 7 × 12
                // faces per tube above.
                Assert.Equal("Polygons: 4032", Find<Label>(dlg, "PolygonsLabel").Text);
            }
        }

        [Fact]
        public void FilterAlphaAndTheOutputAlphaModeFollowEachOther()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                ComboBox filterAlpha = Find<ComboBox>(wnd.TemporalSettingsDlg, "FilterAlpha");
                filterAlpha.SelectedIndex = 2;
                Raise(filterAlpha, "OnSelectionChangeCommitted");
                // Setting Filter Alpha in the Temporal window moves the Output window's alpha
                // mode.
                Assert.Equal(2, wnd.OutPutSettingsDlg.AlphaCompositeModeIndex);

                ComboBox alpha = Find<ComboBox>(wnd.OutPutSettingsDlg, "AlphaSelect");
                alpha.SelectedIndex = 3;
                Raise(alpha, "OnSelectionChangeCommitted");
                // The link works in both directions: Output's alpha select sets Filter Alpha back.
                Assert.Equal(3, wnd.TemporalSettingsDlg.FilterAlphaValue);
            }
        }

        [Fact]
        public void TemporalSettingsSavedThenLoadedComeBack()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                TemporalSettings ts = wnd.TemporalSettingsDlg;
                ts.Show(wnd);
                ts.FilterOn = true;
                ts.BlendModeValue = 5;
                ts.Amp = 7.5;
                ts.TrailFade = 12;
                ts.NoiseTypeValue = 1;
                ts.FilterAlphaValue = 1;
                // LeadPower is captured before saving and changed later, so the load must restore
                // the saved value.
                double lead = ts.LeadPower;
                string file = Path.Combine(Folder(), "t.txt");
                Answer(file);
                Raise(Find<Button>(ts, "SaveSettings"), "OnClick");

                ts.FilterOn = false;
                ts.BlendModeValue = 0;
                ts.Amp = 1;
                ts.TrailFade = 1;
                ts.NoiseTypeValue = 4;
                ts.LeadPower = 3;
                ts.FilterAlphaValue = 0;
                Answer(file);
                Raise(Find<Button>(ts, "LoadSettings"), "OnClick");
                Assert.True(ts.FilterOn);
                Assert.Equal(5, ts.BlendModeValue);
                Assert.Equal(7.5, ts.Amp);
                // TrailFade is compared to six decimal places.
                Assert.Equal(12, ts.TrailFade, 6);
                Assert.Equal(1, ts.NoiseTypeValue);
                Assert.Equal(lead, ts.LeadPower);
                // and the Output window's alpha mode follows the loaded Filter Alpha
                Assert.Equal(1, wnd.OutPutSettingsDlg.AlphaCompositeModeIndex);
            }
        }

        [Fact]
        public void WithCropOnAndKeepRatioTheOtherSideFollowsTheCropAspect()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                GBAnimOutSettings dlg = Open(wnd, "OutputImageMenuItem");
                CheckBox keep = Find<CheckBox>(dlg, "KeepAspect");
                NumericUpDown w = Find<NumericUpDown>(dlg, "ImageW"), h = Find<NumericUpDown>(dlg, "ImageH");
                // Without the crop the ratio isn't kept.
                keep.Checked = true;
                w.Value = 400;
                // With no crop, keep ratio stays disabled and a width of 400 leaves the height at
                // 480.
                Assert.Equal(480, h.Value);
                Assert.False(keep.Enabled);

                Raise(Find<CheckBox>(dlg, "UseCropCheck"), "OnClick");
                Assert.Equal(1, wnd.qDoc->docBase.useCrop);
                Assert.True(keep.Enabled);
                // Turning crop on enables keep ratio and takes the aspect 640 / 480 = 4 / 3.
                Assert.Equal(640.0 / 480, dlg.m_curAspect);
                w.Value = 800;
                // 800 / (4/3) = 600, and for the reverse edit 300 × 4/3 = 400.
                Assert.Equal(600, h.Value);
                h.Value = 300;
                Assert.Equal(400, w.Value);
                Assert.Equal(new[] { 400, 300 }, new[] { wnd.qDoc->outputW, wnd.qDoc->outputH });
            }
        }
    }
}
