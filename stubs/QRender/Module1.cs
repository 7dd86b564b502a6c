// Stand-in for the native engine's global functions (Module1). Each does the plainest thing its
// callers need; nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using GBGeometry;

public static unsafe partial class Module1
{
    /// <summary>
    /// Creates a document with its view.
    /// </summary>
    public static QDocument* NewDocument()
    {
        QDocument* doc = (QDocument*)Alloc(sizeof(QDocument));
        QRenderView* view = (QRenderView*)Alloc(sizeof(QRenderView));
        view->doc = (QDocumentBase*)doc;
        doc->renderView = view;
        doc->docBase.objects = GCHandle.ToIntPtr(GCHandle.Alloc(new List<GBObject>()));
        // Neutral colour filters; the scene's depth runs over 0..100, fogged from front to back.
        view->contrast = view->saturation = 1.0;
        doc->docBase.maxZ = doc->docBase.fog.fogFar = 100.0;
        return doc;
    }

    public static void DeleteDocument(QDocument* doc)
    {
        GCHandle.FromIntPtr(doc->docBase.objects).Free();
        DeleteGroupsAndTextures(&doc->docBase);
        delete(doc->renderView);
        delete(doc);
    }

    public static QPrefs* NewPrefs()
    {
        QPrefs* prefs = (QPrefs*)Alloc(sizeof(QPrefs));
        string folder = Environment.GetEnvironmentVariable("GROBOT_DATA");
        if (string.IsNullOrEmpty(folder))
            folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Grobot");
        CopyString(prefs->dataFolder, 260, folder);
        // The preferences saved by SavePrefs, when there are any.
        string file = Path.Combine(folder, PrefsFile);
        if (File.Exists(file))
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                prefs->ExcludeGeometry = r.ReadBoolean();
                prefs->bCheckUpdates = r.ReadBoolean();
                prefs->UseGDIList = r.ReadBoolean();
                prefs->UseTemplate = r.ReadBoolean();
            }
        }
        return prefs;
    }

    /// <summary>
    /// Copies s into a zeroed native buffer of size chars, leaving room for the closing zero.
    /// </summary>
    private static void CopyString(char* dst, int size, string s)
    {
        for (int i = 0; i < s.Length && i < size - 1; i++)
            dst[i] = s[i];
    }

    /// <summary>
    /// The folder of the user's files that the preferences name.
    /// </summary>
    public static string DataFolder(QPrefs* prefs)
    {
        return new string(prefs->dataFolder);
    }

    /// <summary>
    /// The objects in the document's scene.
    /// </summary>
    public static List<GBObject> DocumentObjects(QDocumentBase* doc)
    {
        return (List<GBObject>)GCHandle.FromIntPtr(doc->objects).Target;
    }

    public static void AddObject(QDocumentBase* doc, GBObject obj)
    {
        DocumentObjects(doc).Add(obj);
    }

    /// <summary>
    /// The object under a point of the view, with its surface normal. Nothing is rendered, so
    /// there is no surface to touch: no object is found.
    /// </summary>
    public static GBObject Pick(QDocumentBase* doc, System.Drawing.Point scrPt, ref GBMath.V3 normal)
    {
        return null;
    }

    /// <summary>
    /// Allocates zeroed native memory, freed with delete.
    /// </summary>
    public static void* Alloc(int size)
    {
        IntPtr p = Marshal.AllocHGlobal(size);
        byte* b = (byte*)p;
        for (int i = 0; i < size; i++)
            b[i] = 0;
        return (void*)p;
    }

    public static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Releases what a clip holds before it is deleted; the stand-in's clips hold nothing.
    /// </summary>
    public static void ebz(std.fo* clip)
    {
    }

    /// <summary>
    /// Redraws the view; the stand-in counts the redraws.
    /// </summary>
    public static void mce(QRenderView* view, bool draw)
    {
        view->redrawCount++;
    }

    public static uint timeBeginPeriod(uint period)
    {
        return 0;
    }

    public static uint timeEndPeriod(uint period)
    {
        return 0;
    }

    public static uint GetTickCount()
    {
        return (uint)Environment.TickCount;
    }
}
