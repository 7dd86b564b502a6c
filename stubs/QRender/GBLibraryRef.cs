// Stand-in for the native engine's GBLibraryRef (see QDocument.cs): the engine's reference to the
// library pane. The program only holds a pointer to it.

public struct GBLibraryRef
{
    public int unused;
}
