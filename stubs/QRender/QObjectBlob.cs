// Stand-in for the engine side of a scene object (GBObject.m_blob, "the C++ part of the object"):
// the data the object dialogs read and write, held plainly.
using GBGeometry;
using GBMath;

/// <summary>
/// A scene object's tag, position, rotation, ten parameters and strip scale (1 is unscaled).
/// </summary>
public class QObjectBlob : GBBlob
{
    public string tag = "";
    public V3 pos;
    public V3 rot;
    public double[] par = new double[10];
    public double stripScale = 1.0;
    // Gradients: the bot's gradient, in the GradientEditor's bits (Module1.Gradient.cs); null until one is set.
    public byte[] gradient;
    // Output window: the PrimMesh subdivisions, along the length (2..1000) and around (3..1000)
    public int lengthDivs = 8;
    public int radiusDivs = 12;
}
