// Stand-in for the native engine's document reference (see QDocument.cs).

/// <summary>
/// A reference to a document; the Output window keeps a pointer to one and never uses it.
/// </summary>
public struct QDocRefWrapper
{
    public int unused;
}
