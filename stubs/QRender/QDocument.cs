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
    // Output window: the crop frame (its corners and size) and the document's changed flag
    public byte useCrop;
    public QCropPoint cropLower;
    public QCropPoint cropUpper;
    public int cropWidth;
    public int cropHeight;
    public int docDirtyFlag;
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

    // Output window: the output image size and the part of the scene it shows
    public int outputW;
    public int outputH;
    public double outputClipX0;
    public double outputClipX1;
    public double outputClipY0;
    public double outputClipY1;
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
    // Output window: the zoom, the preview's shading and the UniMesh settings
    public double zoom;
    public int shadingType;
    public int mapType;
    public int meshFlags;
    public float edgeCreaseWidth;
    public float fieldOffsetSlider;
    public int oddFieldOffset;
    public int longQuadMax;
    public QRenderViewData d;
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
