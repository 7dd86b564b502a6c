// Stand-in for the native engine's output functions (see QDocument.cs): the view's zoom, still
// images and movie frames (blank images of the output size, written in the chosen format), video
// codecs, the wallpaper, and OBJ export of the document's objects. Nothing is rendered: each
// object is exported as an open tube of its subdivisions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using GBGeometry;

public static unsafe partial class Module1
{
    /// <summary>
    /// The UniMesh bitmap's file type (0 PNG, 1 TIFF) and value bits (0 8 bit, 1 16 bit).
    /// </summary>
    public static int bitMapFileType;
    public static int bitmapValBits;

    /// <summary>
    /// The desktop's wallpaper and its alignment (0 center, 1 stretch, 2 tile). There is no
    /// desktop here: they are kept.
    /// </summary>
    public static string wallpaperFile;
    public static int wallpaperAlignment;

    private static QRenderView s_copiedUniMesh;
    private static bool s_uniMeshCopied;

    /// <summary>
    /// The output settings of a new document: a 640x480 image, its crop frame, a UniMesh of 192
    /// rows grouped by patch, and movie settings of 10 seconds at 30 frames per second.
    /// </summary>
    public static AnimationSettings* NewOutputSettings(QDocument* doc)
    {
        doc->outputW = doc->docBase.cropWidth = 640;
        doc->outputH = doc->docBase.cropHeight = 480;
        doc->docBase.cropLower.x = 320;
        doc->docBase.cropLower.y = 240;
        doc->docBase.cropUpper.x = -320;
        doc->docBase.cropUpper.y = -240;
        doc->renderView->d.doc.womFlags = 0x100;
        doc->renderView->d.doc.density = 60;
        doc->renderView->d.doc.division = 192;
        doc->renderView->d.doc.creaseRadius = 100;
        AnimationSettings* anim = (AnimationSettings*)Alloc(sizeof(AnimationSettings));
        anim->fps = 30;
        anim->seconds = 10;
        anim->quality = 75;
        return anim;
    }

    public static void mcd(QRenderView* view, double zoom)
    {
        view->zoom = zoom;
    }

    /// <summary>
    /// Centres the view; the stand-in's view is never panned.
    /// </summary>
    public static void mcf(QRenderView* view, bool fit, double time)
    {
    }

    /// <summary>
    /// Redraws the crop frame; and mcj rebuilds the preview's shading. Nothing is drawn here.
    /// </summary>
    public static void mcg(QRenderView* view, bool draw)
    {
    }

    public static void mcj(QRenderView* view, bool draw)
    {
    }

    /// <summary>
    /// Tells the document's listeners of a command; the stand-in's document has none.
    /// </summary>
    public static void mbv(QDocumentBase* doc, QReferenceObject.QRefMessages msg, int cmd, int arg)
    {
    }

    public static void fnu(string file, int alignment)
    {
        wallpaperFile = file;
        wallpaperAlignment = alignment;
    }

    /// <summary>
    /// Scales every object's subdivisions.
    /// </summary>
    public static void hal(QDocumentBase* doc, float scale)
    {
        foreach (GBObject obj in DocumentObjects(doc))
        {
            QObjectBlob divs = ObjectBlob(obj);
            divs.lengthDivs = Math.Min(Math.Max((int)(divs.lengthDivs * scale + 0.5f), 2), 1000);
            divs.radiusDivs = Math.Min(Math.Max((int)(divs.radiusDivs * scale + 0.5f), 3), 1000);
        }
    }

    /// <summary>
    /// Sets every object's subdivisions to a preset: 0 low, 1 medium, 2 high.
    /// </summary>
    public static void SetExportPreset(QDocumentBase* doc, int level)
    {
        foreach (GBObject obj in DocumentObjects(doc))
        {
            ObjectBlob(obj).lengthDivs = 4 << level;
            ObjectBlob(obj).radiusDivs = 6 << level;
        }
    }

    /// <summary>
    /// Renders the document at its output size into an image file: format 0 TIFF (LZW when asked),
    /// 1 JPEG of the quality (0..100), 2 BMP.
    /// </summary>
    public static void RenderImage(QDocument* doc, string path, int format, int quality, bool lzw)
    {
        using (Bitmap image = new Bitmap(doc->outputW, doc->outputH))
        {
            if (format == 2)
            {
                image.Save(path, ImageFormat.Bmp);
                return;
            }
            Guid id = format == 0 ? ImageFormat.Tiff.Guid : ImageFormat.Jpeg.Guid;
            EncoderParameters options = new EncoderParameters(1);
            options.Param[0] = format == 1 ? new EncoderParameter(Encoder.Quality, (long)quality) : new EncoderParameter(
                Encoder.Compression, (long)(lzw ? EncoderValue.CompressionLZW : EncoderValue.CompressionNone));
            image.Save(path, Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == id), options);
        }
    }

    /// <summary>
    /// The number of frames of a movie.
    /// </summary>
    public static int MovieFrames(AnimationSettings* anim)
    {
        return (int)Math.Round((anim->minutes * 60 + anim->seconds) * anim->fps) + anim->frames;
    }

    /// <summary>
    /// Renders a movie's frames. File type 0 is an AVI made with a Windows video codec, which is
    /// not here (null is returned); 1, 2 and 3 are TIFF, JPEG and BMP sequences, numbered after
    /// the file's name (name0000.tif, ...). Returns the first frame's file.
    /// </summary>
    public static string SaveMovie(QDocument* doc, AnimationSettings* anim, string path, int fileType, int quality, bool lzw)
    {
        if (fileType == 0)
            return null;
        string name = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
        for (int i = 0; i < MovieFrames(anim); i++)
            RenderImage(doc, name + i.ToString("0000") + Path.GetExtension(path), fileType - 1, quality, lzw);
        return name + "0000" + Path.GetExtension(path);
    }

    /// <summary>
    /// The video codecs (name and FourCC) an AVI can be made with. These are Windows' own: here
    /// there are none.
    /// </summary>
    public static string[][] VideoCodecs()
    {
        return new string[0][];
    }

    /// <summary>
    /// Shows the chosen codec's own settings; there are no codecs here.
    /// </summary>
    public static void ConfigureCodec(AnimationSettings* anim)
    {
    }

    /// <summary>
    /// Writes the document's objects to an OBJ file as tubes of their subdivisions (of uniDivs
    /// each way when above 0), with normals when asked, grouped by grouping: 8 one group per
    /// object, 0x40 by type; the stand-in's objects have no groups, textures or branches, so the
    /// other choices give one group. Returns the number of polygons.
    /// </summary>
    public static int WriteOBJ(QDocumentBase* doc, string path, int grouping, bool normals, int uniDivs)
    {
        List<GBObject> objects = DocumentObjects(doc);
        int first = 1, polygons = 0;
        string group = null;
        using (StreamWriter w = new StreamWriter(path))
        {
            for (int i = 0; i < objects.Count; i++)
            {
                int rings = uniDivs > 0 ? uniDivs : ObjectBlob(objects[i]).lengthDivs;
                int sides = uniDivs > 0 ? uniDivs : ObjectBlob(objects[i]).radiusDivs;
                string name = grouping == 8 ? "Object" + (i + 1) : grouping == 0x40 ? objects[i].GetType().Name : "Grobot";
                if (name != group)
                    w.WriteLine("g " + (group = name));
                for (int r = 0; r < rings; r++)
                    for (int s = 0; s < sides; s++)
                    {
                        double a = 2 * Math.PI * s / sides;
                        w.WriteLine(string.Format(CultureInfo.InvariantCulture, "v {0:0.######} {1:0.######} {2:0.######}",
                            0.5 * Math.Cos(a), (double)r / (rings - 1), 0.5 * Math.Sin(a)));
                        if (normals)
                            w.WriteLine(string.Format(CultureInfo.InvariantCulture, "vn {0:0.######} 0 {1:0.######}", Math.Cos(a), Math.Sin(a)));
                    }
                for (int r = 0; r < rings - 1; r++, polygons += sides)
                    for (int s = 0; s < sides; s++)
                    {
                        int[] face = { r * sides + s, r * sides + (s + 1) % sides, (r + 1) * sides + (s + 1) % sides, (r + 1) * sides + s };
                        w.WriteLine("f " + string.Join(" ", Array.ConvertAll(face, v => normals ? (first + v) + "//" + (first + v) : (first + v).ToString())));
                    }
                first += rings * sides;
            }
        }
        return polygons;
    }

    /// <summary>
    /// The UniMesh's subdivisions each way: one for each 24 rows of density, at least 3.
    /// </summary>
    private static int UniMeshDivs(QRenderView* view)
    {
        return Math.Max(view->d.doc.division / 24, 3);
    }

    /// <summary>
    /// Makes the UniMesh for the preview and gives its number of polygons.
    /// </summary>
    public static int MakeUniMesh(QRenderView* view)
    {
        return DocumentObjects(view->doc).Count * (UniMeshDivs(view) - 1) * UniMeshDivs(view);
    }

    /// <summary>
    /// Makes the selected object (the last one added) the key of variable density and gives its
    /// 1-based index (0 when there is none).
    /// </summary>
    public static int SetKeyObject(QRenderView* view)
    {
        return view->d.doc.keyObject = DocumentObjects(view->doc).Count;
    }

    public static void ExportUniMesh(QRenderView* view, string path)
    {
        WriteOBJ(view->doc, path, 4, true, UniMeshDivs(view));
    }

    /// <summary>
    /// Copies the UniMesh settings of one view to another.
    /// </summary>
    public static void CopyUniMesh(QRenderView* from, QRenderView* to)
    {
        to->meshFlags = from->meshFlags;
        to->edgeCreaseWidth = from->edgeCreaseWidth;
        to->fieldOffsetSlider = from->fieldOffsetSlider;
        to->oddFieldOffset = from->oddFieldOffset;
        to->longQuadMax = from->longQuadMax;
        to->d = from->d;
    }

    /// <summary>
    /// Copy and Paste of the UniMesh settings; with nothing copied yet, Paste changes nothing.
    /// </summary>
    public static void CopyUniMeshSettings(QRenderView* view)
    {
        fixed (QRenderView* copy = &s_copiedUniMesh)
            CopyUniMesh(view, copy);
        s_uniMeshCopied = true;
    }

    public static void PasteUniMeshSettings(QRenderView* view)
    {
        if (!s_uniMeshCopied)
            return;
        fixed (QRenderView* copy = &s_copiedUniMesh)
            CopyUniMesh(copy, view);
    }

    /// <summary>
    /// Saves the document into a file; the stand-in's document file holds its view's settings.
    /// </summary>
    public static void SaveDocument(QDocumentBase* doc, string path)
    {
        byte[] bytes = new byte[sizeof(QRenderView)];
        fixed (byte* b = bytes)
            *(QRenderView*)b = *doc->renderView;
        File.WriteAllBytes(path, bytes);
    }

    /// <summary>
    /// Takes the UniMesh settings of a saved document.
    /// </summary>
    public static void LoadUniMeshSettings(QRenderView* view, string path)
    {
        byte[] bytes = File.ReadAllBytes(path);
        if (bytes.Length == sizeof(QRenderView))
            fixed (byte* b = bytes)
                CopyUniMesh((QRenderView*)b, view);
    }
}
