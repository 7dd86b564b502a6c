/*
 * Checks the colour filter dialog against the view it edits. Each test builds a main window, sets
 * or reads the filters through its view pointer, opens the dialog and drives its sliders and
 * buttons by control name, then compares the view's fields and redraw count. Opening must show the
 * filters as slider positions without writing them back, a slider move must write its filter and
 * redraw, Cancel must restore the starting filters, and the Zero buttons must make the filters
 * neutral.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static Grobot.Tests.MainWindowTests;

namespace Grobot.Tests
{
    public unsafe class ContrastTests
    {
        /// <summary>
        /// The dialog as the main window's menu item makes it, on its document and view, shown
        /// modelessly so the test can drive it.
        /// </summary>
        private static GBContrast Open(GBMainWnd wnd)
        {
            // The cast works because QDocument starts with its QDocumentBase, so the window's
            // document pointer also serves as the base pointer the dialog takes.
            GBContrast dlg = new GBContrast((QDocumentBase*)wnd.qDoc, wnd.qView);
            dlg.Show();
            return dlg;
        }

        [Fact]
        public void OpeningShowsTheViewsFiltersWithOneRedraw()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QRenderView* v = wnd.qView;
                Assert.Equal(1.0, v->contrast);     // a new view's filters are neutral
                // A contrast of 2.5 is above the designer's range of 100; the load's ranges let it in.
                v->contrast = 2.5; v->saturation = 0.5; v->brightness = -0.3; v->hue = Math.PI / 2;
                // Taken after the fields are written by hand, since plain struct writes cause no
                // redraw; the dialog's load must then add exactly one.
                int redraws = v->redrawCount;
                using (GBContrast dlg = Open(wnd))
                {
                    // The expected positions are contrast and saturation as (value − 1) × 100, so
                    // 2.5 gives 150 and 0.5 gives −50; brightness as value × 100, so −0.3 gives
                    // −30; hue in degrees, so π/2 gives 90.
                    Assert.Equal(150, Find<TrackBar>(dlg, "Contrast_Track").Value);
                    Assert.Equal(-50, Find<TrackBar>(dlg, "Saturation_Track").Value);
                    Assert.Equal(-30, Find<TrackBar>(dlg, "Bright_Track").Value);
                    Assert.Equal(90, Find<TrackBar>(dlg, "Hue_Track").Value);
                    Assert.Equal("-50", Find<Label>(dlg, "Sat_Label").Text);
                    // Hue sits at 90, not zero, so its label stays plain; bold marks a slider at
                    // zero.
                    Assert.False(Find<Label>(dlg, "Hue_Label").Font.Bold);
                    // Loading wrote nothing back and drew once.
                    Assert.Equal(2.5, v->contrast);
                    Assert.Equal(-0.3, v->brightness);
                    Assert.Equal(redraws + 1, v->redrawCount);
                }
            }
        }

        [Fact]
        public void MovingASliderWritesItsFilterAndRedrawsAndCancelPutsTheFiltersBack()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QRenderView* v = wnd.qView;
                using (GBContrast dlg = Open(wnd))
                {
                    int redraws = v->redrawCount;
                    Find<TrackBar>(dlg, "Contrast_Track").Value = 40;
                    // Position 40 maps back to 1 + 40/100 = 1.4; the comparison uses 12 decimal
                    // places because the division is inexact in binary.
                    Assert.Equal(1.4, v->contrast, 12);
                    Assert.Equal(redraws + 1, v->redrawCount);
                    Find<TrackBar>(dlg, "Hue_Track").Value = -5;
                    Assert.Equal(-5 * Math.PI / 180.0, v->hue, 12);
                    // The label pads to two digits after any sign, so −5 shows as "-05" and 0 as
                    // "00".
                    Assert.Equal("-05", Find<Label>(dlg, "Hue_Label").Text);
                    Assert.False(Find<Label>(dlg, "Hue_Label").Font.Bold);
                    Find<TrackBar>(dlg, "Hue_Track").Value = 0;
                    Assert.Equal("00", Find<Label>(dlg, "Hue_Label").Text);
                    Assert.True(Find<Label>(dlg, "Hue_Label").Font.Bold);
                    // Three redraws, one for each slider move: contrast to 40, hue to −5 and hue
                    // back to 0.
                    Assert.Equal(redraws + 3, v->redrawCount);
                }

                // Opened from the Tools menu, Cancel puts back the filters the view had, with a redraw.
                wnd.Show();
                // Saved before the menu opens the dialog, as the values Cancel must put back.
                double[] filters = { v->contrast, v->saturation, v->brightness, v->hue };
                int moved = 0;
                PrefsAndObjectDialogsTests.WhenShown("GBContrast", f =>
                {
                    Find<TrackBar>(f, "Bright_Track").Value = 33;
                    Find<TrackBar>(f, "Hue_Track").Value = 20;
                    // Recorded after both moves, so the check below counts only the redraw that
                    // Cancel causes.
                    moved = v->redrawCount;
                    Find<Button>(f, "Cancel_Button").PerformClick();
                });
                ((ToolStripMenuItem)wnd.MainMenuStrip.Items[2]).DropDownItems["ContrastMenuItem"].PerformClick();
                Assert.Equal(filters, new[] { v->contrast, v->saturation, v->brightness, v->hue });
                Assert.Equal(moved + 1, v->redrawCount);
            }
        }

        [Fact]
        public void ZeroButtonsMakeFiltersNeutralWithOneRedrawEach()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QRenderView* v = wnd.qView;
                // All four filters start away from neutral, so ZeroAll has each one to reset.
                v->contrast = 1.25; v->saturation = 0.5; v->brightness = -0.3; v->hue = 1.0;
                using (GBContrast dlg = Open(wnd))
                {
                    int redraws = v->redrawCount;
                    Find<Button>(dlg, "ZeroAll").PerformClick();
                    Assert.Equal(new[] { 1.0, 1.0, 0.0, 0.0 }, new[] { v->contrast, v->saturation, v->brightness, v->hue });
                    // A contrast multiplier of 1 puts its slider at 0, shown as "00".
                    Assert.Equal("00", Find<Label>(dlg, "Contrast_Label").Text);
                    // ZeroAll resets four filters yet redraws only once, not once for each slider.
                    Assert.Equal(redraws + 1, v->redrawCount);
                    // A slider already at zero raises no change, but its Zero button still redraws once.
                    Find<Button>(dlg, "ZeroHue").PerformClick();
                    Assert.Equal(redraws + 2, v->redrawCount);
                }
            }
        }
    }
}
