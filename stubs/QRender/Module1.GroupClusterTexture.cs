// Stand-in for the native engine's functions behind SelectionToGroup, DropCluster and
// GBNewTexture: the document's groups, dropped clusters and textures, held plainly.
using System;
using System.IO;
using System.Windows.Forms;

public static unsafe partial class Module1
{
    /// <summary>
    /// Fills the menu with one item per group of the document, its Tag the QGroup* as an IntPtr
    /// and its Click the handler. The stand-in's groups are one flat list; depth is not used.
    /// </summary>
    public static void fnp(QDocumentBase* doc, int depth, ContextMenuStrip menu, EventHandler onClick)
    {
        for (QGroup* group = doc->groups; group != null; group = group->next)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(new string(group->name));
            item.Tag = (IntPtr)group;
            item.Click += onClick;
            menu.Items.Add(item);
        }
    }

    /// <summary>
    /// Adds a group of that name to the document.
    /// </summary>
    public static QGroup* NewGroup(QDocumentBase* doc, string name)
    {
        QGroup* group = (QGroup*)Alloc(sizeof(QGroup));
        CopyString(group->name, 64, name);
        QGroup** last = &doc->groups;
        while (*last != null)
            last = &(*last)->next;
        *last = group;
        return group;
    }

    /// <summary>
    /// Places the selected objects in the group; null is the default group.
    /// </summary>
    public static void GroupSelection(QDocumentBase* doc, QGroup* group)
    {
        doc->selectionGroup = group;
    }

    /// <summary>
    /// Adds the dropped objects to the touched cluster with these settings; the stand-in keeps
    /// the settings of the last drop.
    /// </summary>
    public static void DropIntoCluster(QDocumentBase* doc, GBDropClusterSettings* settings)
    {
        doc->lastDrop = *settings;
    }

    /// <summary>
    /// Adds a texture to the document.
    /// </summary>
    public static QTexture* NewTexture(QDocumentBase* doc, string name, int type, float tiles, float period, string mapPath)
    {
        QTexture* tex = (QTexture*)Alloc(sizeof(QTexture));
        CopyString(tex->name, 64, name);
        tex->type = type;
        tex->tiles = tiles;
        tex->period = period;
        CopyString(tex->mapPath, 260, mapPath);
        tex->next = doc->textures;
        doc->textures = tex;
        return tex;
    }

    /// <summary>
    /// Fills the menu anew with one item per TIFF map in the Maps folder of the user's data
    /// folder (and its subfolders), its Tag the map's path and its Click the handler. The
    /// stand-in draws no thumbnails, so the size is not used.
    /// </summary>
    public static void BuildMapLibraryMenu(QDocumentBase* doc, ContextMenuStrip menu, QPrefs* prefs, EventHandler onClick, int size)
    {
        menu.Items.Clear();
        string dir = Path.Combine(DataFolder(prefs), "Maps");
        if (!Directory.Exists(dir))
            return;
        string[] files = Directory.GetFiles(dir, "*.tif*", SearchOption.AllDirectories);
        Array.Sort(files);
        foreach (string file in files)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(file));
            item.Tag = file;
            item.Click += onClick;
            menu.Items.Add(item);
        }
    }

    public static DialogResult ShowOpenFileDialog(IWin32Window owner, OpenFileDialog dlg)
    {
        return dlg.ShowDialog(owner);
    }

    private static void DeleteGroupsAndTextures(QDocumentBase* doc)
    {
        while (doc->groups != null)
        {
            QGroup* next = doc->groups->next;
            delete(doc->groups);
            doc->groups = next;
        }
        while (doc->textures != null)
        {
            QTexture* next = doc->textures->next;
            delete(doc->textures);
            doc->textures = next;
        }
    }
}
