/*
 * Tests drive the fog window the way a user reaches it: Open shows the main window, clicks the fog
 * item on the Tools menu and takes the main window's first owned form as the fog window. Document
 * fog values are set and read straight through the QDocumentBase pointer, and qView->redrawCount
 * tells each test how many of its actions redrew the scene. Private handlers such as
 * FogSetOn_Click and timer1_Tick are invoked through reflection, and button clicks go through
 * Control's protected OnMouseClick.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BraraFen;
using SharpLibrary.WinControls;
using Xunit;
using static Grobot.Tests.MainWindowTests;

namespace Grobot.Tests
{
    public unsafe class FogTests
    {
        /// <summary>
        /// Opens the fog window from the main window's Tools menu.
        /// </summary>
        private static GBFogWin Open(GBMainWnd wnd)
        {
            wnd.Show();
            ((ToolStripMenuItem)wnd.MainMenuStrip.Items[2]).DropDownItems["FogMenuItem"].PerformClick();
            // Assumes the fog window is the only owned form; a second Open returns this same
            // instance, which the Cancel test checks with Assert.Same.
            return (GBFogWin)wnd.OwnedForms[0];
        }

        private static void Call(object target, string method, EventArgs e)
        {
            // Handlers get the window itself as sender, fitting the usual (object, EventArgs)
            // handler shape; a renamed handler makes GetMethod return null and the call throw.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, e });
        }

        private static void MouseClick(Control c)
        {
            // OnMouseClick is protected, so reflection raises MouseClick here without a real
            // mouse: a left click at (1, 1).
            MethodInfo m = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        [Fact]
        public void OpensOnTheDocumentsFogAndDepthRangeWritingNothing()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QDocumentBase* doc = (QDocumentBase*)wnd.qDoc;
                // Values go in before Open, so the asserts below check what the window loads
                // rather than anything it writes later.
                doc->fog.fogNear = -200; doc->fog.fogFar = 300;
                doc->minZ = 10; doc->maxZ = 60;
                doc->fog.layerOn[1] = true; doc->fog.height[1] = 2.5;
                // Counted before opening, to show that opening alone draws nothing.
                int redraws = wnd.qView->redrawCount;
                GBFogWin fog = Open(wnd);

                FogControl band = Find<FogControl>(fog, "FogC");
                Assert.Equal(new[] { -200.0, 300.0 }, new[] { band.FogNear, band.FogFar });
                // The layer arrays are zero-based while the controls for layer index 1 carry the
                // suffix 2.
                Assert.True(Find<CheckBox>(fog, "FogSetOn2").Checked);
                Assert.Equal(2.5, Find<HFloatSkinnedSlider>(fog, "FogHeight2").FloatValue);
                // Layer 1's altitude of 0 shows at the slider's floor, and loading the sliders
                // wrote nothing back into the document and drew nothing.
                Assert.Equal(0.01, Find<HFloatSkinnedSlider>(fog, "FogHeight").FloatValue);
                // The slider shows 0.01 but the document keeps 0, which proves loading did not
                // write the clamped value back.
                Assert.Equal(0.0, doc->fog.height[0]);
                Assert.Equal(redraws, wnd.qView->redrawCount);

                // Fit sets the band to the scene's depth range.
                MouseClick(Find<ButtonEx>(fog, "FitFog"));
                // Fit copies minZ and maxZ, 10 and 60, into fogNear and fogFar and redraws once.
                Assert.Equal(new[] { 10.0, 60.0 }, new[] { doc->fog.fogNear, doc->fog.fogFar });
                Assert.Equal(redraws + 1, wnd.qView->redrawCount);
            }
        }

        [Fact]
        public void BandSlidersAndLayerSwitchesWriteTheDocumentAndCancelPutsItBack()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QDocumentBase* doc = (QDocumentBase*)wnd.qDoc;
                // Because the document is an unmanaged struct, this takes a by-value snapshot of
                // the fog settings that the edits below leave alone.
                QFogSettings opened = doc->fog;
                GBFogWin fog = Open(wnd);
                // Counted after opening, so only the three edits below add to it.
                int redraws = wnd.qView->redrawCount;

                Find<FogControl>(fog, "FogC").FogNear = 20;
                Assert.Equal(20.0, doc->fog.fogNear);
                Find<HFloatSkinnedSlider>(fog, "FogPenet2").FloatValue = 0.5;
                Assert.Equal(0.5, doc->fog.penet[1]);
                CheckBox layer1 = Find<CheckBox>(fog, "FogSetOn");
                layer1.Checked = true;
                // Setting Checked does not raise Click, so the Click handler is called by hand to
                // reach the document.
                Call(fog, "FogSetOn_Click", EventArgs.Empty);
                Assert.True(doc->fog.layerOn[0]);
                Assert.Equal(redraws + 3, wnd.qView->redrawCount);

                // Cancel restores the snapshot both in the document and in the window's controls.
                MouseClick(Find<Button>(fog, "Cancel"));
                Assert.Equal(opened.fogNear, doc->fog.fogNear);
                Assert.Equal(0.0, doc->fog.penet[1]);
                Assert.False(doc->fog.layerOn[0]);
                Assert.False(layer1.Checked);
                Assert.Equal(opened.fogNear, Find<FogControl>(fog, "FogC").FogNear);
                // Closing only hides the window, to be shown again from the menu.
                Assert.False(fog.Visible);
                Assert.False(fog.IsDisposed);
                Assert.Same(fog, Open(wnd));
                Assert.True(fog.Visible);
            }
        }

        [Fact]
        public void HeightIsHeldOnlyOnceOpenedAndFadingInMirrorsFadingOut()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                GBFogWin fog = Open(wnd);
                // Height is locked once the window is open: the attempt to grow it by 40 pixels is
                // undone.
                int h = fog.Height;
                fog.Height = h + 40;
                Assert.Equal(h, fog.Height);

                // With the cursor outside, four ticks fade it to half and no further; inside, four
                // ticks bring it back through the same steps.
                Point p = Cursor.Position;
                // Placing the window 50 pixels right of and below the cursor leaves the cursor
                // outside it.
                fog.Location = new Point(p.X + 50, p.Y + 50);
                double[] seen = new double[10];
                // Ticks 0 to 4 run with the cursor outside and ticks 5 to 9 with it inside, after
                // the move to 10 pixels above and left of the cursor.
                for (int i = 0; i < 10; i++)
                {
                    if (i == 5)
                        fog.Location = new Point(p.X - 10, p.Y - 10);
                    Call(fog, "timer1_Tick", EventArgs.Empty);
                    seen[i] = fog.Opacity;
                }
                Assert.True(1 > seen[0] && seen[0] > seen[1] && seen[1] > seen[2] && seen[2] > seen[3]);
                Assert.Equal(0.5, seen[3], 6);
                Assert.Equal(0.5, seen[4], 6);
                // The first tick inside steps up once from the 0.5 floor, so ticks 5 to 7 retrace
                // ticks 2, 1 and 0, and tick 8 is back at full opacity.
                Assert.Equal(seen[2], seen[5], 6);
                Assert.Equal(seen[1], seen[6], 6);
                Assert.Equal(seen[0], seen[7], 6);
                Assert.Equal(1.0, seen[8], 6);
            }
            // Made directly rather than through Open, so it has never been opened.
            using (GBFogWin unopened = new GBFogWin())
            {
                // Before it is opened the height is free.
                unopened.Height = 300;
                Assert.Equal(300, unopened.Height);
            }
        }
    }
}
