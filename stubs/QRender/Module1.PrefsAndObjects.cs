// Stand-in for the native engine's functions on preferences, the template and the selected object
// (see Module1.cs).
using System.Collections.Generic;
using System.IO;
using GBGeometry;

public static unsafe partial class Module1
{
    /// <summary>
    /// The objects new documents start from, kept by UpdateTemplate; null until then.
    /// </summary>
    public static List<GBObject> templateObjects;

    /// <summary>
    /// The file in the data folder that keeps the preferences from one start to the next.
    /// </summary>
    private const string PrefsFile = "Prefs.dat";

    /// <summary>
    /// Saves the preferences in their data folder, where NewPrefs takes them at the next start.
    /// </summary>
    public static void SavePrefs(QPrefs* prefs)
    {
        using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(DataFolder(prefs), PrefsFile))))
        {
            w.Write(prefs->ExcludeGeometry);
            w.Write(prefs->bCheckUpdates);
            w.Write(prefs->UseGDIList);
            w.Write(prefs->UseTemplate);
        }
    }

    /// <summary>
    /// Makes the document the template for new documents; with ExcludeGeometry set its objects
    /// are left out.
    /// </summary>
    public static void UpdateTemplate(QDocumentBase* doc, QPrefs* prefs)
    {
        templateObjects = prefs->ExcludeGeometry ? new List<GBObject>() : new List<GBObject>(DocumentObjects(doc));
    }

    /// <summary>
    /// The engine data of the document's selected object, made when first asked for; null when the
    /// document is empty. The engine selects each object as it is added, so it is the last one.
    /// </summary>
    public static QObjectBlob SelectedBlob(QDocumentBase* doc)
    {
        List<GBObject> objects = DocumentObjects(doc);
        if (objects.Count == 0)
            return null;
        return ObjectBlob(objects[objects.Count - 1]);
    }

    /// <summary>
    /// An object's engine data, made when first asked for.
    /// </summary>
    public static QObjectBlob ObjectBlob(GBObject obj)
    {
        if (obj.m_blob == null)
            obj.m_blob = new QObjectBlob();
        return (QObjectBlob)obj.m_blob;
    }
}
