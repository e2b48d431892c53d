// Part of the stand-in for the GdPicture.NET 14 SDK: the PDF reducer.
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

    public class GdPicturePDFReducer
    {
        public PDFReducerConfiguration PDFReducerConfiguration { get; } = new PDFReducerConfiguration();

        public GdPictureStatus ProcessDocument(string inputPath, string outputPath)
        {
            return GdPictureStatus.NotImplemented;
        }
    }
}
