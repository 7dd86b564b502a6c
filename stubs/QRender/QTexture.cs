// Stand-in for the native engine's texture (see QDocument.cs).

/// <summary>
/// A texture of a document: type 0 tiled and mapped, 1 built from the map at mapPath, 2 flat
/// colour. The document holds its textures as a list linked by next.
/// </summary>
public unsafe struct QTexture
{
    public fixed char name[64];
    public int type;
    public float tiles;
    public float period;
    public fixed char mapPath[260];
    public QTexture* next;
}
