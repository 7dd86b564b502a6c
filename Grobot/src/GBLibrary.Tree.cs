namespace Grobot
{
    using SharpLibrary.WinControls;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class GBLibrary
    {
        // The library's folders under the user's data folder, with the extensions each one lists
        // (see BuildFileDirectoryNode). Folders whose names start with "Standard" are read-only.
        private static readonly string[] m_folderNames = new string[] { "Maps", "Textures", "Bots", "Objects" };
        private static readonly string[] m_folderExts = new string[] { ".tif|.tga", ".gbt", ".gbtd", ".gbr" };

        /// <summary>
        /// Builds the tree of the library folders under the data folder the preferences name, and
        /// watches them. The watchers' events come on the tree's thread.
        /// </summary>
        public unsafe GBLibrary(GBMainWnd mainWnd, QDocument* doc, QPrefs* prefs)
        {
            this.m_mainWnd = mainWnd;
            this.qDoc = doc;
            this.gbAppPrefs = prefs;
            this.NodeImages = new ImageListEx();
            this.NodeImages.ImageSize = new Size(32, 32);
            // Image 0, the folder image, is a blank placeholder.
            this.NodeImages.Images.Add(new Bitmap(32, 32));
            this.LibraryTreeView = new TreeViewEx();
            this.LibraryTreeView.ImageListEx = this.NodeImages;
            this.LibraryTreeView.TreeViewNodeSorter = new GBLibrarySorter();
            this.LibraryTreeView.ContextMenuStrip = new ContextMenuStrip();
            this.LibraryTreeView.ContextMenuStrip.Items.Add("Delete", null, new EventHandler(this.LibraryTreeView_DelNodeMenuClick));
            this.LibraryTreeView.MouseDown += new MouseEventHandler(this.LibraryTreeView_MouseDown);
            this.InitializeComponent();

            string dataFolder = Module1.DataFolder(prefs);
            this.mapsFileWatcher = this.NewFileWatcher(Path.Combine(dataFolder, m_folderNames[0]));
            this.texturesFileWatcher = this.NewFileWatcher(Path.Combine(dataFolder, m_folderNames[1]));
            this.botsFileWatcher = this.NewFileWatcher(Path.Combine(dataFolder, m_folderNames[2]));
            this.gbrObjectsFileWatcher = this.NewFileWatcher(Path.Combine(dataFolder, m_folderNames[3]));
            this.BuildTree(this.LibraryTreeView);
        }

        private FileSystemWatcher NewFileWatcher(string path)
        {
            Directory.CreateDirectory(path);
            FileSystemWatcher watcher = new FileSystemWatcher(path);
            watcher.IncludeSubdirectories = true;
            watcher.SynchronizingObject = this.LibraryTreeView;
            watcher.Created += new FileSystemEventHandler(this.OnUserFileCreated);
            watcher.Deleted += new FileSystemEventHandler(this.OnUserFileCreated);
            watcher.Changed += new FileSystemEventHandler(this.OnUserFileCreated);
            watcher.Renamed += new RenamedEventHandler(this.OnUserFileRenamed);
            watcher.EnableRaisingEvents = true;
            return watcher;
        }

        /// <summary>
        /// One root node for each library folder, holding its files and subfolders.
        /// </summary>
        private void BuildTree(TreeViewEx tv)
        {
            FileSystemWatcher[] watchers = new FileSystemWatcher[] { this.mapsFileWatcher, this.texturesFileWatcher, this.botsFileWatcher, this.gbrObjectsFileWatcher };
            tv.BeginUpdate();
            tv.Nodes.Clear();
            for (int i = 0; i < watchers.Length; i++)
            {
                TreeNode node = new TreeNode(m_folderNames[i])
                {
                    Tag = watchers[i].Path
                };
                tv.Nodes.Add(node);
                this.BuildFileDirectoryNode(node.Nodes, watchers[i].Path, m_folderExts[i]);
            }
            tv.EndUpdate();
        }

        /// <summary>
        /// A file or folder that changed in place, or moved from oldPath to newPath: its node is
        /// made again from the disk. A folder that changed in place keeps its node.
        /// </summary>
        private bool NodesFileChanged(string oldPath, string newPath)
        {
            if (oldPath.Equals(newPath) && Directory.Exists(newPath))
            {
                return false;
            }
            bool removed = this.RemoveUserItemNodeMatchingFilePath(oldPath);
            return this.AddUserItemNodeFromFilePath(newPath) || removed;
        }

        /// <summary>
        /// Adds the node of a file or folder under the node of its folder, when the tree has that
        /// folder and not yet the path (a new file can come as Changed and as Created). A file is
        /// added only when its library folder lists its extension and a bitmap could be drawn for it.
        /// </summary>
        private bool AddUserItemNodeFromFilePath(string path)
        {
            TreeNode parent = this.FindNodeByStringTag(this.LibraryTreeView.Nodes, Path.GetDirectoryName(path));
            if ((parent == null) || (this.FindNodeByStringTag(parent.Nodes, path) != null))
            {
                return false;
            }
            TreeNode root = parent;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            string ext = m_folderExts[Array.IndexOf(m_folderNames, root.Text)];
            int count = parent.Nodes.Count;
            if (Directory.Exists(path))
            {
                TreeNode node = new TreeNode(Path.GetFileName(path))
                {
                    Tag = path
                };
                parent.Nodes.Add(node);
                this.BuildFileDirectoryNode(node.Nodes, path, ext);
            }
            else if (new Regex(ext).IsMatch(Path.GetExtension(path)))
            {
                this.AddNodeFromFilePath(parent.Nodes, path);
            }
            return parent.Nodes.Count > count;
        }

        private bool RemoveUserItemNodeMatchingFilePath(string path)
        {
            TreeNode node = this.FindNodeByStringTag(this.LibraryTreeView.Nodes, path);
            if (node == null)
            {
                return false;
            }
            node.Remove();
            return true;
        }

        private bool UpdateNodeBitmapForGrobotFile(Bitmap bmp, string path)
        {
            return Module1.LibraryThumbnail(bmp, path);
        }

        /// <summary>
        /// Renames the node's file on disk to the edited label; the watcher then moves the node.
        /// False when the file can't take that name.
        /// </summary>
        private bool RenameNode(NodeLabelEditEventArgs e)
        {
            // No label: the edit was left unchanged.
            if (e.Label == null)
            {
                return true;
            }
            string oldPath = (string)e.Node.Tag;
            try
            {
                File.Move(oldPath, Path.Combine(Path.GetDirectoryName(oldPath), e.Label));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the selected node's file when it may be deleted; the watcher then removes the
        /// node and clears the menus of its kind.
        /// </summary>
        private void DeleteSelectedNode()
        {
            if (this.SelectedNodeDeletable() && (this.LibraryTreeView.SelectedNode.Tag is string))
            {
                File.Delete((string)this.LibraryTreeView.SelectedNode.Tag);
            }
        }

        /// <summary>
        /// The right button selects the item under it, which the menu then acts on.
        /// </summary>
        private void LibraryTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.LibraryTreeView.SelectedNode = this.LibraryTreeView.GetNodeAt(e.Location);
            }
        }

        /// <summary>
        /// Drags the item's file, as a file dropped from outside would be (the gradient editor
        /// takes a map this way).
        /// </summary>
        private void LibraryTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Item;
            if (node.Tag is string)
            {
                this.LibraryTreeView.DoDragDrop(new DataObject(DataFormats.FileDrop, new string[] { (string)node.Tag }), DragDropEffects.Copy);
            }
        }

        private void LibraryTreeView_NodeHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
        }

        private void LibraryTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.mapsFileWatcher.Dispose();
                this.botsFileWatcher.Dispose();
                this.texturesFileWatcher.Dispose();
                this.gbrObjectsFileWatcher.Dispose();
            }
        }
    }
}
