// Stand-in for the native engine's view data (see QDocument.cs).

/// <summary>
/// What a view holds of its document: the UniMesh settings.
/// </summary>
public struct QRenderViewData
{
    public QUniMeshSettings doc;
}
