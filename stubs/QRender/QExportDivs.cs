// Stand-in for the native engine's part of an object (GBObject.m_blob) that OBJ export uses.
using GBGeometry;

/// <summary>
/// An object's PrimMesh subdivisions: along its length (2..1000) and around it (3..1000).
/// </summary>
public class QExportDivs : GBBlob
{
    public int lengthDivs = 8;
    public int radiusDivs = 12;
}
