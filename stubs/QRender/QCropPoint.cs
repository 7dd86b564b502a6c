// Stand-in for the native engine's crop frame corner (see QDocument.cs).

/// <summary>
/// A corner of the crop frame, in pixels from the view's centre.
/// </summary>
public struct QCropPoint
{
    public double x;
    public double y;
}
