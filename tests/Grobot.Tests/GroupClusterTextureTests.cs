/*
 * Tests drive the group, drop-cluster and new-texture dialogs and check what lands in the
 * document. Dialogs opened from the Edit menu block the menu click, so a callback is registered
 * first through PrefsAndObjectDialogsTests.WhenShown: it fills in the dialog and presses its
 * button, and once the click returns the test reads the result through the QDocumentBase pointer.
 * Dialogs made and shown directly are instead used without a callback, which lets a test try Close
 * several times. Button clicks that need MouseClick rather than Click go through Control's
 * protected OnMouseClick.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Grobot.Tests
{
    public unsafe class GroupClusterTextureTests
    {
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Matches the dialog by its type's name and casts it back, so the callback receives
            // the typed dialog.
            PrefsAndObjectDialogsTests.WhenShown(typeof(T).Name, f => act((T)f));
        }

        /// <summary>
        /// Closes the next message box, keeping its caption.
        /// </summary>
        private static void CloseMessage(string[] caption)
        {
            // A one-element array lets the callback hand the caption back to the test; it must be
            // registered before the Close that raises the message.
            PrefsAndObjectDialogsTests.WhenShown("MessageBoxForm", f => { caption[0] = f.Text; f.Close(); });
        }

        private static void MouseClick(Control c)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        private static ToolStripMenuItem EditItem(GBMainWnd wnd, string name)
        {
            // Items[1] is the Edit menu by position; reordering the menu bar breaks every lookup
            // here.
            return (ToolStripMenuItem)((ToolStripMenuItem)wnd.MainMenuStrip.Items[1]).DropDownItems[name];
        }

        /// <summary>
        /// Fills a menu as Select Group does, with the dialog's own handler, and picks the group.
        /// </summary>
        private static void PickGroup(SelectionToGroup dlg, QDocumentBase* doc, string name)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // CreateDelegate binds the dialog's handler by name, and throws if GroupMenuItem_Click
            // is missing or has another signature.
            Module1.fnp(doc, 0, menu, (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), dlg, "GroupMenuItem_Click"));
            // Every item whose text matches is clicked; if none matches, nothing is picked and the
            // dialog's option stays unsatisfied.
            foreach (ToolStripItem item in menu.Items)
                if (item.Text == name)
                    item.PerformClick();
        }

        [Fact]
        public void SelectionGoesIntoTheGroupPickedFromTheMenu()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QDocumentBase* doc = (QDocumentBase*)wnd.qDoc;
                // Trunk is made first and Leaves second; the last test in this method relies on
                // that list order.
                Module1.NewGroup(doc, "Trunk");
                QGroup* leaves = Module1.NewGroup(doc, "Leaves");
                wnd.Show();
                string label = null;
                // Registered before the menu click, because the dialog blocks that click until it
                // closes.
                WhenShown<SelectionToGroup>(dlg =>
                {
                    // Option 2 selects an existing group from the menu, and picking one also sets
                    // the label read below.
                    dlg.Option = 2;
                    PickGroup(dlg, doc, "Leaves");
                    label = MainWindowTests.Find<Label>(dlg, "SelectGroupLabel").Text;
                    MainWindowTests.Find<Button>(dlg, "Continue").PerformClick();
                });
                EditItem(wnd, "SelectionToGroupMenuItem").PerformClick();
                Assert.Equal("Leaves", label);
                // A pointer comparison: the document's selection group is the very Leaves record,
                // not a copy.
                Assert.True(doc->selectionGroup == leaves);

                WhenShown<SelectionToGroup>(dlg =>
                {
                    // Option 1 makes a new group from NewGroupName.
                    dlg.Option = 1;
                    dlg.NewGroupName = "Roots";
                    MainWindowTests.Find<Button>(dlg, "Continue").PerformClick();
                });
                EditItem(wnd, "SelectionToGroupMenuItem").PerformClick();
                Assert.Equal("Roots", new string(doc->selectionGroup->name));
                // The new group is linked in right after Leaves, the previous last group.
                Assert.True(leaves->next == doc->selectionGroup);
            }
        }

        [Fact]
        public void SelectionToGroupRefusesToCloseUntilItsOptionIsValid()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                QDocumentBase* doc = (QDocumentBase*)wnd.qDoc;
                Module1.NewGroup(doc, "Trunk");
                // Shown modeless rather than through the menu, so Close can be tried repeatedly
                // without a callback.
                SelectionToGroup dlg = new SelectionToGroup(doc);
                dlg.Show();
                string[] caption = { null };
                dlg.Option = 1;
                // Closing with an invalid option raises a message box, so its closer must be
                // registered before each Close.
                CloseMessage(caption);
                dlg.Close();
                Assert.Equal("Group Name Not Specified", caption[0]);
                // Not disposed, so the invalid close was refused and the dialog stays usable.
                Assert.False(dlg.IsDisposed);

                dlg.Option = 2;
                CloseMessage(caption);
                dlg.Close();
                Assert.Equal("Group Not Specified", caption[0]);
                Assert.False(dlg.IsDisposed);

                PickGroup(dlg, doc, "Trunk");
                dlg.Close();
                // With a group picked, Close goes through and disposes the modeless dialog.
                Assert.True(dlg.IsDisposed);
            }
        }

        [Fact]
        public void CustomDropReachesTheDocument()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                int items = 0;
                bool enabled = false;
                WhenShown<DropCluster>(dlg =>
                {
                    // Counted before any change, as the combined size of the two drop-down lists.
                    items = dlg.scaleDropDown.Items.Count + dlg.trimRoleDropDown.Items.Count;
                    // Choosing custom enables the scale drop-down and the location group, which
                    // the next line records.
                    dlg.customRadio.PerformClick();
                    enabled = dlg.scaleDropDown.Enabled && dlg.locationGroupBox.Enabled;
                    dlg.touchPointRadio.Checked = true;
                    dlg.alignObjCheck.Checked = true;
                    dlg.scaleDropDown.SelectedIndex = 1;
                    dlg.trimRoleDropDown.SelectedIndex = 1;
                    dlg.scaleSlider.Value = 120;
                    MainWindowTests.Find<Button>(dlg, "addButton").PerformClick();
                });
                EditItem(wnd, "DropClusterMenuItem").PerformClick();
                GBDropClusterSettings drop = ((QDocumentBase*)wnd.qDoc)->lastDrop;
                Assert.Equal(4, items);
                Assert.True(enabled);
                Assert.True(drop.custom && drop.alignToObject);
                // With these choices, location is 3, scale and trimRoles take the selected index
                // 1, and scalePercent takes the slider's 120.
                Assert.Equal(new[] { 3, 1, 120, 1 }, new[] { drop.location, drop.scale, drop.scalePercent, drop.trimRoles });
            }
        }

        [Fact]
        public void TextureBuiltFromALibraryMapReachesTheDocument()
        {
            // GROBOT_DATA points the program at this temporary data folder; an empty bark.tif
            // under Maps is enough for it to show in the library map menu.
            string data = Path.Combine(Path.GetTempPath(), "GrobotData" + Guid.NewGuid().ToString("N"));
            string map = Path.Combine(data, "Maps", "bark.tif");
            Directory.CreateDirectory(Path.GetDirectoryName(map));
            File.WriteAllText(map, "");
            Environment.SetEnvironmentVariable("GROBOT_DATA", data);
            try
            {
                using (GBMainWnd wnd = new GBMainWnd())
                {
                    wnd.Show();
                    string label = null;
                    WhenShown<GBNewTexture>(dlg =>
                    {
                        MouseClick(MainWindowTests.Find<Button>(dlg, "SelectLibraryMap"));
                        // Picks the first, and here only, map, then closes the menu so it does not
                        // stay open after the pick.
                        dlg.MapLibMenu.Items[0].PerformClick();
                        dlg.MapLibMenu.Close();
                        label = MainWindowTests.Find<Label>(dlg, "MapFilePath").Text;
                        MainWindowTests.Find<TextBox>(dlg, "TextureName").Text = "Bark";
                        MainWindowTests.Find<Button>(dlg, "OK").PerformClick();
                    });
                    EditItem(wnd, "NewTextureMenuItem").PerformClick();
                    // Reads the head of the document's texture list, which is the new texture
                    // since the document had none.
                    QTexture* tex = ((QDocumentBase*)wnd.qDoc)->textures;
                    Assert.Equal(map, label);
                    Assert.Equal("Bark", new string(tex->name));
                    Assert.Equal(map, new string(tex->mapPath));
                    // Built from a map, the texture gets type 1, one tile and a period of 2.5.
                    Assert.Equal(new[] { 1f, 1f, 2.5f }, new[] { tex->type, tex->tiles, tex->period });
                }
            }
            finally
            {
                // Cleared in finally so a failed assert cannot leave later tests pointed at this
                // folder.
                Environment.SetEnvironmentVariable("GROBOT_DATA", null);
            }
        }

        [Fact]
        public void TextureKindsGiveTypesAndDefaultsRestorePeriodAndTiles()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            using (GBNewTexture dlg = new GBNewTexture((QDocumentBase*)wnd.qDoc, wnd.qPrefs))
            {
                dlg.Show();
                int[] types = new int[3];
                string[] kinds = { "NewDefault", "NewBuildFromMap", "NewSimple" };
                for (int i = 0; i < 3; i++)
                {
                    // The three kinds map to texType 0, 1 and 2 in this order.
                    MainWindowTests.Find<RadioButton>(dlg, kinds[i]).Checked = true;
                    MainWindowTests.Find<Button>(dlg, "OK").PerformClick();
                    types[i] = dlg.texType;
                }
                Assert.Equal(new[] { 0, 1, 2 }, types);

                NumericUpDown period = MainWindowTests.Find<NumericUpDown>(dlg, "Period");
                NumericUpDown tiles = MainWindowTests.Find<NumericUpDown>(dlg, "Tiles");
                period.Value = 7;
                tiles.Value = 9;
                // Defaults reset the hand-set 7 and 9 to a period of 2.5 and 3 tiles.
                MouseClick(MainWindowTests.Find<Button>(dlg, "TilePeriodDefaults"));
                Assert.Equal(new[] { 2.5m, 3m }, new[] { period.Value, tiles.Value });
            }
        }
    }
}
