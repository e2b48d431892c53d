// Part of the stand-in for the GdPicture.NET 14 SDK: the PDF reducer, with PDFsharp. It removes
// what the Remove* settings name, packs and compresses the streams, and recompresses (JPEG at the
// quality asked for) and downscales the images to the resolution asked for at the size they are
// drawn (PdfPig). MRC, JBIG2, JPEG 2000, colour detection and character repair have no served
// package: they are accepted and have no effect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ImageMagick;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace GdPicture14
{
    public class PDFReducerConfiguration
    {
        public PDFReducerPDFVersion OutputFormat { get; set; }
        public bool RemoveAnnotations { get; set; }
        public bool RemoveBlankPages { get; set; }
        public bool RemoveBookmarks { get; set; }
        public bool RemoveEmbeddedFiles { get; set; }
        public bool RemoveFormFields { get; set; }
        public bool RemoveHyperlinks { get; set; }
        public bool RemoveJavaScript { get; set; }
        public bool RemoveMetadata { get; set; }
        public bool RemovePageThumbnails { get; set; }
        public bool PackFonts { get; set; }
        public bool PackDocument { get; set; }
        public bool RecompressImages { get; set; }
        public bool EnableMRC { get; set; }
        public int DownscaleResolutionMRC { get; set; }
        public bool PreserveSmoothing { get; set; }
        public PDFReducerImageQuality ImageQuality { get; set; }
        public bool DownscaleImages { get; set; }
        public int DownscaleResolution { get; set; }
        public bool EnableColorDetection { get; set; }
        public bool EnableCharRepair { get; set; }
        public bool EnableJPEG2000 { get; set; }
        public bool EnableJBIG2 { get; set; }
        public float JBIG2PMSThreshold { get; set; }
    }

    public class GdPicturePDFReducer : IDisposable
    {
        public PDFReducerConfiguration PDFReducerConfiguration { get; } = new PDFReducerConfiguration();

        /// <summary>Holds nothing between calls: each ProcessDocument reads and writes its own files.</summary>
        public void Dispose()
        {
        }

        public GdPictureStatus ProcessDocument(string inputPath, string outputPath)
        {
            if (!File.Exists(inputPath))
            {
                return GdPictureStatus.FileNotFound;
            }
            PDFReducerConfiguration c = PDFReducerConfiguration;
            try
            {
                byte[] bytes = File.ReadAllBytes(inputPath);
                PdfDocument document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                PdfDictionary catalog = document.Internals.Catalog;
                Dictionary<(int, int, int), double> placed = c.RecompressImages || c.DownscaleImages ? PlacedWidths(bytes) : null;
                if (c.RemoveBlankPages)
                {
                    for (int page = document.PageCount; page >= 1 && document.PageCount > 1; page--)
                    {
                        if (IsBlank(bytes, page))
                        {
                            document.Pages.RemoveAt(page - 1);
                        }
                    }
                }
                if (c.RemoveBookmarks)
                {
                    document.Outlines.Clear();
                    catalog.Elements.Remove("/Outlines");
                }
                if (c.RemoveEmbeddedFiles)
                {
                    catalog.Elements.GetDictionary("/Names")?.Elements.Remove("/EmbeddedFiles");
                }
                if (c.RemoveFormFields)
                {
                    catalog.Elements.Remove("/AcroForm");
                }
                if (c.RemoveJavaScript)
                {
                    GdPicturePDF.RemoveJavaScript(document);
                }
                if (c.RemoveMetadata)
                {
                    catalog.Elements.Remove("/Metadata");
                    foreach (string key in document.Info.Elements.Keys.ToList())
                    {
                        document.Info.Elements.Remove(key);
                    }
                }
                foreach (PdfPage page in document.Pages)
                {
                    if (c.RemovePageThumbnails)
                    {
                        page.Elements.Remove("/Thumb");
                    }
                    RemoveAnnotations(page);
                    if (c.RecompressImages || c.DownscaleImages)
                    {
                        Recompress(page, placed);
                    }
                }
                document.Options.CompressContentStreams = true;
                document.Options.NoCompression = false;
                if (c.PackDocument || c.PackFonts)
                {
                    document.Options.UseFlateDecoderForJpegImages = PdfUseFlateDecoderForJpegImages.Automatic;
                }
                // OutputFormat is never read, so no PDF version is chosen from it; GdPicture
                // writes the version that setting names. PreserveSmoothing is likewise never read.
                document.Save(outputPath);
                return GdPictureStatus.OK;
            }
            catch (Exception)
            {
                return GdPictureStatus.GenericError;
            }
        }

        private void RemoveAnnotations(PdfPage page)
        {
            PdfArray annotations = page.Elements.GetArray("/Annots");
            if (annotations == null)
            {
                return;
            }
            PDFReducerConfiguration c = PDFReducerConfiguration;
            for (int i = annotations.Elements.Count - 1; i >= 0; i--)
            {
                PdfDictionary annotation = GdPicturePDF.Resolve(annotations.Elements[i]) as PdfDictionary;
                string subtype = annotation?.Elements.GetName("/Subtype");
                bool remove = subtype == "/Link" ? c.RemoveHyperlinks || c.RemoveAnnotations
                    : subtype == "/Widget" ? c.RemoveFormFields
                    : subtype == "/FileAttachment" ? c.RemoveEmbeddedFiles || c.RemoveAnnotations
                    : c.RemoveAnnotations;
                if (remove)
                {
                    annotations.Elements.RemoveAt(i);
                }
            }
            if (annotations.Elements.Count == 0)
            {
                page.Elements.Remove("/Annots");
            }
        }

        private static bool IsBlank(byte[] document, int pageNo)
        {
            using (SkiaSharp.SKBitmap bitmap = PDFtoImage.Conversion.ToImage(document, pageNo - 1, null, new PDFtoImage.RenderOptions(Dpi: 36)))
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        SkiaSharp.SKColor color = bitmap.GetPixel(x, y);
                        if (color.Red < 240 || color.Green < 240 || color.Blue < 240)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The widest size, in points, at which each image is drawn, by its width and height in
        /// samples and the length of its stream.
        /// </summary>
        private static Dictionary<(int, int, int), double> PlacedWidths(byte[] bytes)
        {
            Dictionary<(int, int, int), double> placed = new Dictionary<(int, int, int), double>();
            try
            {
                using (UglyToad.PdfPig.PdfDocument reader = UglyToad.PdfPig.PdfDocument.Open(bytes))
                {
                    foreach (UglyToad.PdfPig.Content.IPdfImage image in reader.GetPages().SelectMany(p => p.GetImages()))
                    {
                        (int, int, int) key = (image.WidthInSamples, image.HeightInSamples, image.RawMemory.Length);
                        placed[key] = Math.Max(placed.GetValueOrDefault(key), image.BoundingBox.Width);
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable or locked document: the page width stands in for the drawn size.
            }
            return placed;
        }

        /// <summary>A name, or the name a one-element array holds; else null.</summary>
        private static string Name(PdfItem item)
        {
            item = GdPicturePDF.Resolve(item);
            if (item is PdfArray array && array.Elements.Count == 1)
            {
                item = GdPicturePDF.Resolve(array.Elements[0]);
            }
            return (item as PdfName)?.Value;
        }

        /// <summary>DeviceRGB or DeviceGray, also for an ICCBased space of 3 or 1 components; else null.</summary>
        private static string ColorSpace(PdfItem item)
        {
            item = GdPicturePDF.Resolve(item);
            if (item is PdfArray array && array.Elements.Count == 2 && Name(array.Elements[0]) == "/ICCBased")
            {
                int components = (GdPicturePDF.Resolve(array.Elements[1]) as PdfDictionary)?.Elements.GetInteger("/N") ?? 0;
                return components == 3 ? "/DeviceRGB" : components == 1 ? "/DeviceGray" : null;
            }
            string name = Name(item);
            return name == "/DeviceRGB" || name == "/DeviceGray" ? name : null;
        }

        /// <summary>Re-encodes the page's 8-bit RGB and grey images as JPEG, downscaled to the resolution asked for.</summary>
        private void Recompress(PdfPage page, Dictionary<(int, int, int), double> placed)
        {
            PdfDictionary images = page.Elements.GetDictionary("/Resources")?.Elements.GetDictionary("/XObject");
            if (images == null)
            {
                return;
            }
            PDFReducerConfiguration c = PDFReducerConfiguration;
            int quality = c.ImageQuality switch
            {
                PDFReducerImageQuality.ImageQualityVeryLow => 20,
                PDFReducerImageQuality.ImageQualityLow => 35,
                PDFReducerImageQuality.ImageQualityMedium => 50,
                PDFReducerImageQuality.ImageQualityHigh => 75,
                PDFReducerImageQuality.ImageQualityVeryHigh => 90,
                _ => 60
            };
            foreach (string key in images.Elements.Keys.ToList())
            {
                if (!(GdPicturePDF.Resolve(images.Elements[key]) is PdfDictionary image)
                    || image.Elements.GetName("/Subtype") != "/Image" || image.Stream == null || image.Elements["/SMask"] != null || image.Elements.GetInteger("/BitsPerComponent") != 8)
                {
                    continue;
                }
                string colorSpace = ColorSpace(image.Elements["/ColorSpace"]);
                string filter = Name(image.Elements["/Filter"]);
                if (colorSpace == null || (filter == null && image.Elements["/Filter"] != null))
                {
                    continue;
                }
                int width = image.Elements.GetInteger("/Width"), height = image.Elements.GetInteger("/Height");
                double drawnWidth = placed.GetValueOrDefault((width, height, image.Stream.Length), page.Width.Point);
                MagickImage picture;
                if (filter == "/DCTDecode")
                {
                    picture = new MagickImage(image.Stream.Value);
                }
                else
                {
                    byte[] pixels = image.Stream.UnfilteredValue;
                    PixelReadSettings settings = new PixelReadSettings((uint)width, (uint)height, StorageType.Char, colorSpace == "/DeviceRGB" ? "RGB" : "R");
                    picture = new MagickImage();
                    picture.ReadPixels(pixels, settings);
                    if (colorSpace == "/DeviceGray")
                    {
                        picture.ColorType = ColorType.Grayscale;
                    }
                }
                using (picture)
                {
                    double dpi = width / (drawnWidth / 72.0);
                    if (c.DownscaleImages && c.DownscaleResolution > 0 && dpi > c.DownscaleResolution)
                    {
                        picture.Resize(new Percentage(100.0 * c.DownscaleResolution / dpi));
                    }
                    picture.Quality = (uint)quality;
                    byte[] jpeg = picture.ToByteArray(MagickFormat.Jpeg);
                    if (jpeg.Length >= image.Stream.Length && picture.Width == (uint)width)
                    {
                        continue;
                    }
                    image.Stream.Value = jpeg;
                    image.Elements["/Filter"] = new PdfName("/DCTDecode");
                    image.Elements.Remove("/DecodeParms");
                    image.Elements["/Width"] = new PdfInteger((int)picture.Width);
                    image.Elements["/Height"] = new PdfInteger((int)picture.Height);
                    image.Elements["/ColorSpace"] = new PdfName(picture.ChannelCount >= 3 ? "/DeviceRGB" : "/DeviceGray");
                }
            }
        }
    }
}
