/*
 * Keeps a tree view of library files in step with folders on disk and decides which of its nodes
 * may be renamed or deleted. BuildFileDirectoryNode fills the tree recursively, storing each
 * file's or folder's full path in the node's Tag; FindNodeByStringTag later finds nodes by that
 * path. File-system event handlers add, remove or update nodes, and when the tree changes they
 * clear the main-window menus tied to the affected file type. Selecting a node turns label editing
 * on or off through CanEdit, and a finished edit is cancelled when RenameNode fails.
 */
namespace Grobot
{
    using Microsoft.Win32;
    using SharpLibrary.WinControls;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class GBLibrary : IDisposable
    {
        public unsafe QDocument* qDoc;
        public unsafe QPrefs* gbAppPrefs;
        private GBMainWnd m_mainWnd;
        private ContextMenu SceneContextMenu;
        private MenuItem MoveTexToScene;
        private ImageListEx NodeImages;
        private TreeViewEx LibraryTreeView;
        private ImageList imageList1;
        private FileSystemWatcher mapsFileWatcher;
        private FileSystemWatcher botsFileWatcher;
        private FileSystemWatcher texturesFileWatcher;
        private FileSystemWatcher gbrObjectsFileWatcher;
        public unsafe GBLibraryRef* gbLibRef;

        /// <summary>
        /// The extension is taken from the new name, so a rename that changes the extension clears
        /// the menus for the new type only. The node update is skipped unless the new path is a
        /// directory or Module1.fna accepts it.
        /// </summary>
        private void OnUserFileRenamed(object src, RenamedEventArgs e)
        {
            string extension = Path.GetExtension(e.FullPath);
            extension = extension.ToLower();
            // The menus below are cleared only when NodesFileChanged reports that the tree
            // actually changed.
            if (Directory.Exists(e.FullPath) || Module1.fna(e.FullPath, 0x1388))
            {
                if (this.NodesFileChanged(e.OldFullPath, e.FullPath))
                {
                    if (extension.Equals(".tif") || extension.Equals(".tga") || extension.Equals(".tiff"))
                    {
                        this.m_mainWnd.TextureEditorMapSelectMenu.Items.Clear();
                    }
                    else if (extension.Equals(".gbtd"))
                    {
                        this.m_mainWnd.MorphBotSelectMenu.Items.Clear();
                        this.m_mainWnd.UserBotsMIList.Clear();
                    }
                    else if (extension.Equals(".gbt"))
                    {
                        this.m_mainWnd.ToadTextureMenu.Items.Clear();
                        this.m_mainWnd.TextureEditorAssignTilingMenu.Items.Clear();
                        this.m_mainWnd.TextureSelectMenu.Items.Clear();
                        this.m_mainWnd.SelectedObjsTextureMenu.Items.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Handles created, deleted and changed events in one method; the three outcomes all set
        /// treeChanged, which controls the shared menu clearing at the end.
        /// </summary>
        private void OnUserFileCreated(object src, FileSystemEventArgs e)
        {
            bool treeChanged = false;
            string extension = Path.GetExtension(e.FullPath);
            extension = extension.ToLower();
            if (e.ChangeType == WatcherChangeTypes.Created)
            {
                if (Directory.Exists(e.FullPath) || Module1.fna(e.FullPath, 0x1388))
                {
                    treeChanged = this.AddUserItemNodeFromFilePath(e.FullPath);
                }
            }
            else if (e.ChangeType == WatcherChangeTypes.Deleted)
            {
                // No existence check here, because a deleted path can no longer be tested on disk.
                treeChanged = this.RemoveUserItemNodeMatchingFilePath(e.FullPath);
            }
            else if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                // An empty extension lets paths without one, such as folders, through without the
                // Module1.fna check; old and new path are the same because nothing was renamed.
                if (string.IsNullOrEmpty(extension) || Module1.fna(e.FullPath, 0x1388))
                {
                    treeChanged = this.NodesFileChanged(e.FullPath, e.FullPath);
                }
            }
            if (treeChanged)
            {
                if (extension.Equals(".tif") || extension.Equals(".tga") || extension.Equals(".tiff"))
                {
                    this.m_mainWnd.TextureEditorMapSelectMenu.Items.Clear();
                }
                else if (extension.Equals(".gbtd"))
                {
                    this.m_mainWnd.MorphBotSelectMenu.Items.Clear();
                    this.m_mainWnd.UserBotsMIList.Clear();
                }
                else if (extension.Equals(".gbt"))
                {
                    this.m_mainWnd.ToadTextureMenu.Items.Clear();
                    this.m_mainWnd.TextureEditorAssignTilingMenu.Items.Clear();
                    this.m_mainWnd.TextureSelectMenu.Items.Clear();
                    this.m_mainWnd.SelectedObjsTextureMenu.Items.Clear();
                }
            }
        }

        public TreeViewEx GetSharpTV()
        {
            return this.LibraryTreeView;
        }

        public void Reload()
        {
            this.BuildTree(this.LibraryTreeView);
        }

        /// <summary>
        /// Builds a node labelled with the file name and tagged with the full path. Its thumbnail
        /// is drawn into a bitmap sized to the tree's image list.
        /// </summary>
        private void AddNodeFromFilePath(TreeNodeCollection nodes, string filePath)
        {
            TreeNode node = new TreeNode(Path.GetFileName(filePath))
            {
                Tag = filePath
            };
            Bitmap bitmap = new Bitmap(this.LibraryTreeView.ImageListEx.ImageSize.Width, this.LibraryTreeView.ImageListEx.ImageSize.Height, PixelFormat.Format32bppPArgb);

            // The node is added only when the thumbnail could be produced; otherwise the node is
            // dropped. Each accepted file appends a new image, so the image list grows with every
            // build.
            if (this.UpdateNodeBitmapForGrobotFile(bitmap, filePath))
            {
                int imageIndex = this.LibraryTreeView.ImageListEx.Images.Add(bitmap);
                node.SelectedImageIndex = imageIndex;
                node.ImageIndex = imageIndex;
                nodes.Add(node);
            }
        }

        /// <summary>
        /// Adds matching files first, then one child node per subdirectory, filled recursively.
        /// Folder nodes always use image 0 and are added even when they contain no matching files.
        /// </summary>
        private void BuildFileDirectoryNode(TreeNodeCollection nodes, string dirPath, string ext)
        {
            DirectoryInfo info = new DirectoryInfo(dirPath);
            FileInfo[] files = info.GetFiles();
            ArrayList matchingFiles = new ArrayList();
            // ext is a regular expression tested against FileInfo.Extension, which includes the
            // leading dot. It is unanchored and case-sensitive: the pattern "\.gbt" matches both
            // ".gbt" and ".gbtd" but not ".GBT".
            Regex regex = new Regex(ext);
            int i = 0;
            if (0 < files.Length)
            {
                do
                {
                    if (regex.IsMatch(files[i].Extension))
                    {
                        matchingFiles.Add(files[i].FullName);
                    }
                    i++;
                }
                while (i < files.Length);
            }
            i = 0;
            if (0 < matchingFiles.Count)
            {
                do
                {
                    this.AddNodeFromFilePath(nodes, (string)matchingFiles[i]);
                    i++;
                }
                while (i < matchingFiles.Count);
            }
            string[] directories = Directory.GetDirectories(dirPath);
            i = 0;
            if (0 < directories.Length)
            {
                do
                {
                    TreeNode node = new TreeNode(Path.GetFileName(directories[i]));
                    nodes.Add(node);
                    node.Tag = directories[i];
                    node.SelectedImageIndex = 0;
                    node.ImageIndex = 0;
                    this.BuildFileDirectoryNode(node.Nodes, directories[i], ext);
                    i++;
                }
                while (i < directories.Length);
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node whose string Tag equals tagStr, ignoring
        /// case under the current culture; it returns null when no node matches. Nodes whose Tag is
        /// not a string are skipped, but their children are still searched.
        /// </summary>
        public TreeNode FindNodeByStringTag(TreeNodeCollection nc, string tagStr)
        {
            TreeNode found = null;
            IEnumerator enumerator = nc.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    // A match found by the recursive call in the previous pass ends the loop here.
                    if (found != null)
                    {
                        break;
                    }
                    TreeNode current = enumerator.Current as TreeNode;
                    if (typeof(string).IsInstanceOfType(current.Tag) && ((string)current.Tag).Equals(tagStr, StringComparison.CurrentCultureIgnoreCase))
                    {
                        found = current;
                        break;
                    }
                    if (current.Nodes.Count > 0)
                    {
                        found = this.FindNodeByStringTag(current.Nodes, tagStr);
                    }
                }
                while (enumerator.MoveNext());
            }
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanEdit(TreeNode n)
        {
            string extension;
            bool editable = false;
            bool underStandard = false;
            if ((n.Tag != null) && (n.Parent != null))
            {
                if (typeof(string).IsInstanceOfType(n.Tag))
                {
                    TreeNode ancestor = n.Parent;
                    if (ancestor != null)
                    {
                        do
                        {
                            // Stops at the first ancestor marked "Standard"; the flag is tested
                            // before moving up.
                            if (underStandard)
                            {
                                break;
                            }
                            underStandard = ancestor.Text.Trim().StartsWith("Standard");
                            ancestor = ancestor.Parent;
                        }
                        while (ancestor != null);
                    }
                    if (!underStandard)
                    {
                        extension = Path.GetExtension((string)n.Tag);
                        extension = extension.ToLower();
                        if ((!extension.Equals(".gbr") && !extension.Equals(".gbt")) && ((!extension.Equals(".gbtd") && !extension.Equals(".tif")) && (!extension.Equals(".tiff") && !extension.Equals(".tga"))) && !extension.Equals(".psd"))
                        {
                            editable = false;
                        }
                        else
                        {
                            editable = true;
                        }
                    }
                }
                else if (typeof(IntPtr).IsInstanceOfType(n.Tag))
                {
                    editable = true;
                }
            }
            return editable;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SelectedNodeDeletable()
        {
            TreeNode selectedNode = this.LibraryTreeView.SelectedNode;
            bool deletable = false;
            if ((selectedNode != null) && (selectedNode.Tag != null))
            {
                if (typeof(IntPtr).IsInstanceOfType(selectedNode.Tag))
                {
                    return true;
                }
                if (typeof(string).IsInstanceOfType(selectedNode.Tag))
                {
                    if (selectedNode.Parent == null)
                    {
                        return false;
                    }
                    if (selectedNode.Parent.Text.Trim().StartsWith("Standard"))
                    {
                        return false;
                    }
                    if ((selectedNode.Parent.Parent != null) && selectedNode.Parent.Parent.Text.Trim().StartsWith("Standard"))
                    {
                        return false;
                    }
                    if ((selectedNode.Parent.Parent != null) && ((selectedNode.Parent.Parent.Parent != null) && selectedNode.Parent.Parent.Parent.Text.Trim().StartsWith("Standard")))
                    {
                        return false;
                    }
                    // File.Exists is false for folders, so folder nodes are never reported
                    // deletable.
                    if (System.IO.File.Exists((string)selectedNode.Tag))
                    {
                        deletable = true;
                    }
                }
            }
            return deletable;
        }

        /// <summary>
        /// LibraryTreeView is used directly here, so it must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.LibraryTreeView.StartWithRootNodeSelected = true;
            this.LibraryTreeView.TabIndex = 0;
            this.LibraryTreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(this.LibraryTreeView_BeforeLabelEdit);
            this.LibraryTreeView.KeyDown += new KeyEventHandler(this.LibraryTreeView_KeyDown);
            this.LibraryTreeView.AfterSelect += new TreeViewEventHandler(this.LibraryTreeView_AfterSelect);
            this.LibraryTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.LibraryTreeView_AfterLabelEdit);
            this.LibraryTreeView.ItemDrag += new ItemDragEventHandler(this.LibraryTreeView_ItemDrag);
            this.LibraryTreeView.NodeMouseHover += new TreeNodeMouseHoverEventHandler(this.LibraryTreeView_NodeHover);
            this.LibraryTreeView.MouseDoubleClick += new MouseEventHandler(this.LibraryTreeView_MouseDoubleClick);
        }

        private void LibraryTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
        }

        /// <summary>
        /// Label editing is switched per selection, so only nodes that CanEdit accepts can enter
        /// edit mode.
        /// </summary>
        private void LibraryTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.LibraryTreeView.BeginUpdate();
            this.LibraryTreeView.LabelEdit = this.CanEdit(e.Node);
            this.LibraryTreeView.EndUpdate();
        }

        private void LibraryTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Cancelling the edit restores the previous label when the rename is refused.
            if (!this.RenameNode(e))
            {
                e.CancelEdit = true;
            }
        }

        private void LibraryTreeView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void LibraryTreeView_DelNodeMenuClick(object sender, EventArgs e)
        {
            this.DeleteSelectedNode();
        }

        /// <summary>
        /// Runs the disposing path, then tells the garbage collector not to call a finalizer for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
