// Stand-in for the native engine's movie settings (see QDocument.cs).

/// <summary>
/// A movie's frame rate and length (minutes, seconds and frames), and its video codec and quality.
/// </summary>
public struct AnimationSettings
{
    public double fps;
    public int minutes;
    public int seconds;
    public int frames;
    public int codec;
    public int quality;
}
