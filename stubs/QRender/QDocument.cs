// Stand-in for the program's native engine and renderer (the C++ side that Grobot.exe uses
// through pointers). Plain: unmanaged structs with just the fields the program reads and writes,
// allocated by Module1. Nothing is rendered.
using System;

/// <summary>
/// The part of a document that the tool windows work on.
/// </summary>
public unsafe struct QDocumentBase
{
    public QRenderView* renderView;
    /// <summary>
    /// A GCHandle to the managed list of the document's objects (see Module1.DocumentObjects).
    /// </summary>
    public IntPtr objects;
    // Groups, dropped clusters and textures (SelectionToGroup, DropCluster, GBNewTexture)
    public QGroup* groups;
    public QGroup* selectionGroup;
    public GBDropClusterSettings lastDrop;
    public QTexture* textures;
    // Fog (GBFogWin): the document's fog and the depth range of its scene
    public QFogSettings fog;
    public double minZ;
    public double maxZ;
}

/// <summary>
/// The whole document; it starts with its QDocumentBase, so a QDocument* is a QDocumentBase*.
/// </summary>
public unsafe struct QDocument
{
    public QDocumentBase docBase;

    public QRenderView* renderView
    {
        get { return docBase.renderView; }
        set { docBase.renderView = value; }
    }
}

/// <summary>
/// A view that shows a document. redrawCount counts the redraws asked for.
/// </summary>
public unsafe struct QRenderView
{
    public QDocumentBase* doc;
    public int redrawCount;
    // Colour filters (GBContrast): contrast and saturation are multipliers, brightness an
    // offset, hue an angle in radians
    public double contrast;
    public double saturation;
    public double brightness;
    public double hue;
}

public struct HWND__
{
    public int unused;
}

public struct QReferenceObject
{
    public enum QRefMessages
    {
        mjeDocCmd
    }

    public int unused;
}

public struct QReferenceTransPort
{
    public int unused;
}

public struct GBDropDataBase
{
    public int unused;
}

public struct GBObjectClip
{
    public int unused;
}

public struct GBDropBotCameraSettings
{
    public int unused;
}

public struct GBDropBotSettings
{
    public int unused;
}

namespace std
{
    public struct fo
    {
        public int unused;
    }
}
