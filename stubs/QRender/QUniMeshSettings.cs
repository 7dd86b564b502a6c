// Stand-in for the native engine's UniMesh settings (see QDocument.cs).

/// <summary>
/// The settings of the UniMesh, the one mesh made of all the document's objects. division is the
/// density in rows (density and minDensity hold the sliders' places); womFlags holds the OBJ
/// output's smoothing groups, UV map and don't unify / don't centre; keyObject is the 1-based
/// index of the object that variable density keys on (0: none).
/// </summary>
public struct QUniMeshSettings
{
    public int womFlags;
    public int division;
    public int wmType;
    public int wmVertsPerFace;
    public int densityType;
    public int density;
    public int minDensity;
    public int keyObject;
    public int variableDensity;
    public int useGroupSettings;
    public int surfaceRow;
    public int seamRows;
    public int seamWidth;
    public int hiCap;
    public int seamSmooth;
    public int borderSmooth;
    public int cubeSize;
    public int creaseRadius;
    public int riseSteepness;
    public int bitmapSize;
    public int bitmapQuality;
}
