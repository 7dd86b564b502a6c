// Stand-in for the native engine's object group (see QDocument.cs).

/// <summary>
/// A named group of a document's objects; the document holds its groups as a list linked by next.
/// </summary>
public unsafe struct QGroup
{
    public fixed char name[64];
    public QGroup* next;
}
