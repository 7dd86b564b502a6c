/*
 * Opens the Edit menu's modal dialogs and the non-modal numeric input window, and checks what each
 * writes back to the preferences or to the selected objects. WhenShown arms a Windows Forms timer
 * whose ticks run inside the modal dialog's own message loop. It finds the dialog by type name and
 * acts on it once, so it must be armed before the menu click that blocks. AddSelected adds an
 * object and returns the document's selected blob, which the tests treat as the object just added.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GBGeometry;
using Xunit;

namespace Grobot.Tests
{
    public unsafe class PrefsAndObjectDialogsTests
    {
        /// <summary>
        /// Runs act, from a timer, on the first shown form whose type name is typeName, as a person
        /// would use a modal dialog once it is up. Dispose the timer when the dialog may not come.
        /// </summary>
        internal static Timer WhenShown(string typeName, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, so the act can touch controls
            // directly.
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        // Disposing the timer at the first match stops further ticks, so act runs
                        // only once even if the dialog stays open.
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        internal static void Menu(GBMainWnd wnd, string name)
        {
            ((ToolStripMenuItem)wnd.MainMenuStrip.Items[1]).DropDownItems[name].PerformClick();
        }

        // Check boxes are clicked through Control's protected OnClick, which toggles them.
        internal static void Click(Control c)
        {
            // Invoking Control's OnClick by reflection still dispatches to the CheckBox override,
            // so the box reacts as it does to a real click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        private static QObjectBlob AddSelected(GBMainWnd wnd)
        {
            Module1.AddObject((QDocumentBase*)wnd.qDoc, new GBObject());
            return Module1.SelectedBlob((QDocumentBase*)wnd.qDoc);
        }

        [Fact]
        public void PreferencesAreFilledFromThePrefsAndClicksAndOkWriteThem()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                wnd.qPrefs->UseGDIList = true;
                // filledUpdates starts true, so the false checked later proves the dialog really
                // filled it from the prefs.
                bool filledGL = false, filledUpdates = true;
                WhenShown("GBPrefs", f =>
                {
                    GBPrefs dlg = (GBPrefs)f;
                    filledGL = dlg.UseGLLists;
                    filledUpdates = dlg.CheckUpdates;
                    // Setting ExclGeom from code writes nothing. Only the later click sets
                    // ExcludeGeometry.
                    dlg.ExclGeom = true;        // set from code: no click, nothing written
                    dlg.ExclGeom = false;
                    Click(MainWindowTests.Find<CheckBox>(dlg, "ExcludeGeometry"));
                    Click(MainWindowTests.Find<CheckBox>(dlg, "UpdateCheck"));
                    dlg.UseTmpl = true;
                    MainWindowTests.Find<Button>(dlg, "OK").PerformClick();
                });
                Menu(wnd, "PrefsMenuItem");

                Assert.True(filledGL);
                // UpdateCheck was clicked once from its filled state of off, which is why
                // bCheckUpdates ends true.
                Assert.False(filledUpdates);    // update checks are off in new preferences
                Assert.True(wnd.qPrefs->ExcludeGeometry);
                Assert.True(wnd.qPrefs->bCheckUpdates);
                Assert.True(wnd.qPrefs->UseGDIList);
                Assert.True(wnd.qPrefs->UseTemplate);
            }
        }

        [Fact]
        public void CancelKeepsClickedPreferencesButNotUseTemplate()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                WhenShown("GBPrefs", f =>
                {
                    Click(MainWindowTests.Find<CheckBox>(f, "UpdateCheck"));
                    ((GBPrefs)f).UseTmpl = true;
                    MainWindowTests.Find<Button>(f, "Cancel").PerformClick();
                });
                Menu(wnd, "PrefsMenuItem");
                // The clicked check box was written at once, so Cancel does not undo it.
                // UseTemplate is written only by OK.
                Assert.True(wnd.qPrefs->bCheckUpdates);
                Assert.False(wnd.qPrefs->UseTemplate);
            }
        }

        [Fact]
        public void UpdateTemplateKeepsTheDocumentOrLeavesOutItsGeometry()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                AddSelected(wnd);
                string message = null;
                WhenShown("GBPrefs", f =>
                {
                    // Mono shows a message box as a form of its own.
                    WhenShown("MessageBoxForm", box => { message = box.Text; box.Close(); });
                    MainWindowTests.Find<Button>(f, "UpdateTemplate").PerformClick();
                    // PerformClick returns only after the message box closes, so the dialog is
                    // closed after that.
                    f.Close();
                });
                Menu(wnd, "PrefsMenuItem");
                Assert.Equal("Template Updated", message);
                // Assert.Equal compares the two collections element by element.
                Assert.Equal(Module1.DocumentObjects((QDocumentBase*)wnd.qDoc), Module1.templateObjects);

                wnd.qPrefs->ExcludeGeometry = true;
                wnd.UpdateTemplate();
                // Called directly, with no dialog. When geometry is excluded, the template holds
                // no objects.
                Assert.Empty(Module1.templateObjects);
            }
        }

        [Fact]
        public void ObjectTagIsEditedOnOkAndKeptOnCancel()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                // With no object there is nothing to tag: no dialog.
                bool shown = false;
                // The using disposes the timer, since this dialog never appears and the timer
                // would otherwise keep ticking into later steps.
                using (WhenShown("ObjectTagBox", f => { shown = true; f.Close(); }))
                {
                    Menu(wnd, "ObjectTagMenuItem");
                    Assert.False(shown);
                }

                QObjectBlob blob = AddSelected(wnd);
                blob.tag = "old";
                string filled = null;
                WhenShown("ObjectTagBox", f =>
                {
                    ObjectTagBox dlg = (ObjectTagBox)f;
                    filled = dlg.TagString;
                    // The tag may span lines, and the CR LF is kept as given.
                    dlg.TagString = "red\r\nbot";
                    MainWindowTests.Find<Button>(dlg, "OKButton").PerformClick();
                });
                Menu(wnd, "ObjectTagMenuItem");
                Assert.Equal("old", filled);
                Assert.Equal("red\r\nbot", blob.tag);

                WhenShown("ObjectTagBox", f =>
                {
                    ((ObjectTagBox)f).TagString = "lost";
                    MainWindowTests.Find<Button>(f, "CancelButton").PerformClick();
                });
                Menu(wnd, "ObjectTagMenuItem");
                Assert.Equal("red\r\nbot", blob.tag);
            }
        }

        [Fact]
        public void StripScaleMultipliesEveryObjectsScaleWithinItsBounds()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                QObjectBlob first = AddSelected(wnd);
                QObjectBlob blob = AddSelected(wnd);
                int filled = 0, redraws = wnd.qView->redrawCount;
                // Two OKs, at 250% and then 50%, give 2.5 × 0.5 = 1.25. They cover both objects,
                // not just the selected one, and cause one redraw each.
                foreach (int percent in new[] { 250, 50 })
                {
                    WhenShown("GBStripObjScale", f =>
                    {
                        GBStripObjScale dlg = (GBStripObjScale)f;
                        filled = dlg.PercentScale;
                        dlg.PercentScale = percent;
                        MainWindowTests.Find<Button>(dlg, "OK").PerformClick();
                    });
                    Menu(wnd, "StripScaleMenuItem");
                }
                // The dialog opens at 100 each time rather than at the last value entered.
                Assert.Equal(100, filled);
                Assert.Equal(1.25, blob.stripScale);
                Assert.Equal(1.25, first.stripScale);
                Assert.Equal(redraws + 2, wnd.qView->redrawCount);

                using (GBStripObjScale dlg = new GBStripObjScale())
                {
                    // A new dialog starts at 1. The valid range is 1 to 10000, and the value
                    // outside it throws and leaves 10000 in place.
                    Assert.Equal(1, dlg.PercentScale);
                    dlg.PercentScale = 10000;
                    Assert.Throws<ArgumentOutOfRangeException>(() => dlg.PercentScale = 0);
                    Assert.Throws<ArgumentOutOfRangeException>(() => dlg.PercentScale = 10001);
                    Assert.Equal(10000, dlg.PercentScale);
                }
            }
        }

        [Fact]
        public void NumericInputWritesEachNumberToTheObjectItWasFilledFrom()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                QObjectBlob first = AddSelected(wnd);
                first.par[9] = 7;
                Menu(wnd, "NumericInputMenuItem");
                // The numeric input window is a private field, read by reflection because it is
                // not modal.
                NumericInput n = (NumericInput)typeof(GBMainWnd)
                    .GetField("m_numericInput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                Assert.True(n.Visible);
                Assert.Equal(7m, n.par9.Value);

                int redraws = wnd.qView->redrawCount;
                n.posx.Value = 5;
                n.rotz.Value = -90.5m;
                n.par9.Value = 1000000;
                // NumericUpDown throws on a value above its Maximum, so this edit reaches neither
                // the object nor the redraw count.
                Assert.Throws<ArgumentOutOfRangeException>(() => n.posy.Value = 1000001);
                Assert.Equal(5, first.pos.m_x);
                Assert.Equal(-90.5, first.rot.m_z);
                Assert.Equal(1000000, first.par[9]);
                // The three edits that were accepted give three redraws.
                Assert.Equal(redraws + 3, wnd.qView->redrawCount);

                // Closing hides the window; reopened, it shows the new selection and filling it
                // leaves the first object as it was.
                n.Close();
                Assert.False(n.Visible);
                // Closing for the application's exit is let through.
                FormClosingEventArgs exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(n, new object[] { exit });
                // Closing with ApplicationExitCall is not cancelled, unlike the user's close
                // above, which only hid the window.
                Assert.False(exit.Cancel);
                QObjectBlob second = AddSelected(wnd);
                Menu(wnd, "NumericInputMenuItem");
                Assert.True(n.Visible);
                // Reopened, the window is filled from the second object, whose position is still
                // zero.
                Assert.Equal(0m, n.posx.Value);
                Assert.Equal(5, first.pos.m_x);
                n.posz.Value = 1;
                Assert.Equal(1, second.pos.m_z);
                // The edit goes only to the object the window was filled from.
                Assert.Equal(0, first.pos.m_z);
            }
        }
    }
}
