/*
 * Tests give a GBLibrary a throwaway data folder through a QPrefs block of its own and check the
 * tree view it builds, how it follows changes on disk, renames through label edits and which nodes
 * may be edited or deleted. The root nodes sort as Bots, Maps, Objects, Textures, so tests reach
 * them as Nodes[0] to Nodes[3]. File changes reach the tree on the window's thread, so WaitFor
 * pumps the message loop until a condition holds. Several main-window menus are seeded with items
 * so a test can see which of them a change clears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using Xunit;

namespace Grobot.Tests
{
    public unsafe class LibraryTests
    {
        /// <summary>
        /// A data folder with a library: maps (one a real .tif, one unreadable, one read-only under
        /// Standard, one not a map), a texture, a bot and an object.
        /// </summary>
        private static string DataFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GrobotData" + Guid.NewGuid().ToString("N"));
            // Standard Maps holds a map the library may neither edit nor delete; Mine stays empty,
            // to test folders listed after files.
            Directory.CreateDirectory(Path.Combine(dir, "Maps", "Standard Maps"));
            Directory.CreateDirectory(Path.Combine(dir, "Maps", "Mine"));
            using (Bitmap bmp = new Bitmap(8, 8))
                bmp.Save(Path.Combine(dir, "Maps", "b.tif"), ImageFormat.Tiff);
            // bad.tif is not an image, so it has no thumbnail and stays out of the tree until it
            // becomes readable.
            File.WriteAllText(Path.Combine(dir, "Maps", "bad.tif"), "not an image");
            Tga(Path.Combine(dir, "Maps", "a.tga"));
            // A .txt under Maps is not a map and is never listed.
            File.WriteAllText(Path.Combine(dir, "Maps", "notes.txt"), "");
            Tga(Path.Combine(dir, "Maps", "Standard Maps", "s.tga"));
            Directory.CreateDirectory(Path.Combine(dir, "Textures"));
            File.WriteAllText(Path.Combine(dir, "Textures", "t.gbt"), "");
            Directory.CreateDirectory(Path.Combine(dir, "Bots"));
            File.WriteAllText(Path.Combine(dir, "Bots", "r.gbtd"), "");
            return dir;
        }

        // A one-pixel red .tga.
        private static void Tga(string path)
        {
            File.WriteAllBytes(path, new byte[] { 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 24, 0, 0, 0, 255 });
        }

        private static GBLibrary Library(GBMainWnd wnd, string dataFolder)
        {
            // A separate prefs block, so only the library sees this data folder; the main window's
            // own prefs are untouched.
            QPrefs* prefs = (QPrefs*)Module1.Alloc(sizeof(QPrefs));
            for (int i = 0; i < dataFolder.Length; i++)
                prefs->dataFolder[i] = dataFolder[i];
            GBLibrary library = new GBLibrary(wnd, wnd.qDoc, prefs);
            // The tree joins the shown window so its nodes get real on-screen bounds, used by the
            // right-click test.
            wnd.Controls.Add(library.GetSharpTV());
            wnd.Show();
            return library;
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            List<string> texts = new List<string>();
            foreach (TreeNode node in nodes)
                texts.Add(node.Text);
            return texts.ToArray();
        }

        private static void WaitFor(Func<bool> done)
        {
            // Up to 250 rounds of 20 ms, about five seconds, each pumping messages so queued
            // watcher events run; the final assert fails the test on a timeout.
            for (int i = 0; i < 250 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static bool Call(GBLibrary library, string name, params object[] args)
        {
            // Invokes a private method by name and unboxes its bool result, so it suits only
            // methods returning bool.
            return (bool)typeof(GBLibrary).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(library, args);
        }

        [Fact]
        public void TreeListsLibraryFilesBeforeFoldersEachByName()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            using (GBLibrary library = Library(wnd, DataFolder()))
            {
                TreeViewEx tv = library.GetSharpTV();
                // Root nodes are Bots, Maps, Objects and Textures in that order, and every test
                // indexes them by it.
                Assert.Equal(new[] { "Bots", "Maps", "Objects", "Textures" }, Texts(tv.Nodes));
                // The .txt is not a map, and bad.tif has no thumbnail to show.
                Assert.Equal(new[] { "a.tga", "b.tif", "Mine", "Standard Maps" }, Texts(tv.Nodes[1].Nodes));
                Assert.Equal(new[] { "s.tga" }, Texts(tv.Nodes[1].Nodes[3].Nodes));
                Assert.Equal(new[] { "t.gbt" }, Texts(tv.Nodes[3].Nodes));
                // Tags hold full paths: the Bots root carries its folder, and each file node that
                // folder joined with its name.
                Assert.Equal(Path.Combine((string)tv.Nodes[0].Tag, "r.gbtd"), tv.Nodes[0].Nodes[0].Tag);
                // The Mine folder node uses image 0, while b.tif gets a thumbnail at another
                // index.
                Assert.Equal(0, tv.Nodes[1].Nodes[2].ImageIndex);
                Assert.NotEqual(0, tv.Nodes[1].Nodes[1].ImageIndex);
            }
        }

        [Fact]
        public void FilesCreatedRenamedAndDeletedOnDiskFollowInTreeAndClearTheirMenus()
        {
            string dir = DataFolder();
            using (GBMainWnd wnd = new GBMainWnd())
            using (GBLibrary library = Library(wnd, dir))
            {
                TreeNode textures = library.GetSharpTV().Nodes[3];
                // One item in each menu, so the asserts below can tell which menus each kind of
                // change clears.
                wnd.TextureSelectMenu.Items.Add("t");
                wnd.SelectedObjsTextureMenu.Items.Add("t");
                wnd.TextureEditorMapSelectMenu.Items.Add("m");
                wnd.MorphBotSelectMenu.Items.Add("b");
                wnd.UserBotsMIList.Add(new ToolStripMenuItem("b"));

                string path = Path.Combine(dir, "Textures", "new.gbt");
                File.WriteAllText(path, "");
                // The watcher's events wait for the window's thread.
                Thread.Sleep(1000);
                // Without the message loop running, the new file has not reached the tree yet.
                Assert.Single(textures.Nodes);
                WaitFor(() => Texts(textures.Nodes).Length == 2);
                // A new texture clears the two texture menus but leaves the map menu and the bot
                // list alone.
                Assert.Equal(new[] { "new.gbt", "t.gbt" }, Texts(textures.Nodes));
                Assert.Empty(wnd.TextureSelectMenu.Items);
                Assert.Empty(wnd.SelectedObjsTextureMenu.Items);
                Assert.Single(wnd.TextureEditorMapSelectMenu.Items);
                Assert.Single(wnd.UserBotsMIList);

                Directory.CreateDirectory(Path.Combine(dir, "Textures", "Sub"));
                // The move shows as removal from Textures and addition under Sub; files sort
                // before folders, so Sub follows t.gbt.
                File.Move(path, Path.Combine(dir, "Textures", "Sub", "z.gbt"));
                WaitFor(() => Texts(textures.Nodes).Length == 2 && textures.Nodes[1].Nodes.Count == 1);
                Assert.Equal(new[] { "t.gbt", "Sub" }, Texts(textures.Nodes));
                Assert.Equal("z.gbt", textures.Nodes[1].Nodes[0].Text);

                File.Delete(Path.Combine(dir, "Textures", "Sub", "z.gbt"));
                WaitFor(() => textures.Nodes[1].Nodes.Count == 0);

                // A file the library doesn't take leaves tree and menus alone; a bot clears the bot menus.
                File.WriteAllText(Path.Combine(dir, "Bots", "x.txt"), "");
                // x.txt changes nothing; q.gbtd is a bot and empties the bot list and the bot
                // menu.
                File.WriteAllText(Path.Combine(dir, "Bots", "q.gbtd"), "");
                WaitFor(() => wnd.UserBotsMIList.Count == 0);
                Assert.Equal(new[] { "q.gbtd", "r.gbtd" }, Texts(library.GetSharpTV().Nodes[0].Nodes));
                Assert.Empty(wnd.MorphBotSelectMenu.Items);
                Assert.Single(wnd.TextureEditorMapSelectMenu.Items);

                // A map that couldn't be read shows once it changes into one that can.
                using (Bitmap bmp = new Bitmap(8, 8))
                    bmp.Save(Path.Combine(dir, "Maps", "bad.tif"), ImageFormat.Tiff);
                // Once bad.tif reads as an image it joins the tree, between b.tif and the folders,
                // and the map menu is cleared.
                WaitFor(() => wnd.TextureEditorMapSelectMenu.Items.Count == 0);
                Assert.Equal(new[] { "a.tga", "b.tif", "bad.tif", "Mine", "Standard Maps" }, Texts(library.GetSharpTV().Nodes[1].Nodes));
            }
        }

        [Fact]
        public void RenameThroughTheTreeRenamesTheFileAndATakenNameIsRefused()
        {
            string dir = DataFolder();
            using (GBMainWnd wnd = new GBMainWnd())
            using (GBLibrary library = Library(wnd, dir))
            {
                TreeNode maps = library.GetSharpTV().Nodes[1];
                // b.tif is taken, so the rename is refused and a.tga stays on disk.
                Assert.False(Call(library, "RenameNode", new NodeLabelEditEventArgs(maps.Nodes[0], "b.tif")));
                Assert.True(File.Exists(Path.Combine(dir, "Maps", "a.tga")));

                Assert.True(Call(library, "RenameNode", new NodeLabelEditEventArgs(maps.Nodes[0], "c.tga")));
                Assert.False(File.Exists(Path.Combine(dir, "Maps", "a.tga")));
                Assert.True(File.Exists(Path.Combine(dir, "Maps", "c.tga")));
                // The tree re-sorts after the rename, so c.tga moves behind b.tif to index 1 and
                // its Tag follows the new path.
                WaitFor(() => Texts(maps.Nodes)[1] == "c.tga");
                Assert.Equal(Path.Combine(dir, "Maps", "c.tga"), maps.Nodes[1].Tag);
            }
        }

        [Fact]
        public void StandardItemsCanNeitherBeEditedNorDeletedAndTheUsersCan()
        {
            string dir = DataFolder();
            using (GBMainWnd wnd = new GBMainWnd())
            using (GBLibrary library = Library(wnd, dir))
            {
                TreeViewEx tv = library.GetSharpTV();
                // The context menu's first item is Delete.
                ToolStripItem delete = tv.ContextMenuStrip.Items[0];
                tv.SelectedNode = tv.Nodes[1].Nodes[3].Nodes[0];
                Assert.Equal("s.tga", tv.SelectedNode.Text);
                Assert.False(tv.LabelEdit);
                // The standard map may not be deleted, and pressing Delete leaves its file in
                // place.
                Assert.False(library.SelectedNodeDeletable());
                delete.PerformClick();
                Assert.True(File.Exists(Path.Combine(dir, "Maps", "Standard Maps", "s.tga")));

                // Folders and the root folders are not either.
                tv.SelectedNode = tv.Nodes[1].Nodes[2];
                Assert.False(tv.LabelEdit);
                Assert.False(library.SelectedNodeDeletable());
                tv.SelectedNode = tv.Nodes[1];
                Assert.False(tv.LabelEdit);

                // The right button selects the item under it, which the menu then deletes.
                tv.SelectedNode = tv.Nodes[1].Nodes[1];
                // Selection starts on b.tif, and the right press lands one pixel inside a.tga's
                // bounds, so a.tga becomes selected and editable.
                Rectangle a = tv.Nodes[1].Nodes[0].Bounds;
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tv, new object[] { new MouseEventArgs(MouseButtons.Right, 1, a.X + 1, a.Y + 1, 0) });
                Assert.True(tv.LabelEdit);
                delete.PerformClick();
                Assert.False(File.Exists(Path.Combine(dir, "Maps", "a.tga")));
                Assert.True(File.Exists(Path.Combine(dir, "Maps", "b.tif")));
                // Only b.tif and the two folders remain under Maps once the deletion reaches the
                // tree.
                WaitFor(() => tv.Nodes[1].Nodes.Count == 3);
            }
        }
    }
}
