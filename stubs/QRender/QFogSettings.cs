// Stand-in for the native engine's fog settings of a document (see QDocument.cs).

/// <summary>
/// The depth fog band, from fogNear to fogFar, and two density fog layers: layer 1 is index 0,
/// layer 2 index 1.
/// </summary>
public unsafe struct QFogSettings
{
    public double fogNear;
    public double fogFar;
    public fixed bool layerOn[2];
    public fixed double aspect[2];
    public fixed double height[2];
    public fixed double gradient[2];
    public fixed double penet[2];
}
