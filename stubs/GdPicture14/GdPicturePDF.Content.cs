// Part of the stand-in for the GdPicture.NET 14 SDK: GdPicturePDF's page content: text, search,
// redaction, rendering, OCR and PDF/A.
using System;

namespace GdPicture14
{
    public partial class GdPicturePDF
    {
        public delegate void OcrPagesProgressEventHandler(GdPictureStatus status, int pageNo, int processed, int count, ref bool cancel);

        public event OcrPagesProgressEventHandler OcrPagesProgress;

        public class SmartRedactionOptions
        {
            public string ResourcePath { get; set; }
            public string Dictionary { get; set; }
            public bool RedactCreditCardNumbers { get; set; }
            public bool RedactEmailAddresses { get; set; }
            public bool RedactPhoneNumbers { get; set; }
            public bool RedactVatIDs { get; set; }
            public bool RedactURIs { get; set; }
            public bool RedactIBANs { get; set; }
            public bool RedactVehicleIdentificationNumbers { get; set; }
            public bool RedactSocialSecurityNumbers { get; set; }
            public bool RedactPostalAddresses { get; set; }
            public bool RedactIPAddresses { get; set; }
            public Imaging.GdPictureColor MarkColor { get; set; }
            public bool DetectOrientation { get; set; }
            public string PageRange { get; set; }
            public int TimeoutMillisec { get; set; }
            public bool Immediate { get; set; }
            public int ThreadCount { get; set; }
            public OCRStrategy OCRStrategy { get; set; }
        }

        public bool PageHasText() { Status(GdPictureStatus.NotImplemented); return false; }
        public bool PageHasText(bool includeHiddenText) { Status(GdPictureStatus.NotImplemented); return false; }
        public string GetPageText() { Status(GdPictureStatus.NotImplemented); return string.Empty; }
        public GdPictureStatus RemoveHiddenText() { return Status(GdPictureStatus.NotImplemented); }
        public int GetPageImageCount() { Status(GdPictureStatus.NotImplemented); return 0; }
        public int RenderPageToGdPictureImageEx(float dpi) { Status(GdPictureStatus.NotImplemented); return 0; }
        public int RenderPageToGdPictureImageEx(float dpi, bool renderFormFields) { Status(GdPictureStatus.NotImplemented); return 0; }
        public int RenderPageToGdPictureImageEx(float dpi, bool renderFormFields, double timeoutMilliseconds) { Status(GdPictureStatus.NotImplemented); return 0; }
        public GdPictureStatus OcrPages(string pageRange, int threadCount, string dictionary, string dictionaryPath, string charWhitelist, float dpi, OCRMode ocrMode, double timeoutMilliseconds, bool immediate) { return Status(GdPictureStatus.NotImplemented); }
        public int GuessPageTextRotation() { Status(GdPictureStatus.NotImplemented); return 0; }
        public GdPictureStatus SmartRedaction(SmartRedactionOptions options) { return Status(GdPictureStatus.NotImplemented); }
        public GdPictureStatus SearchAndAddRedactionRegions(string text, bool caseSensitive, byte red, byte green, byte blue, byte alpha, ref int occurrences) { return Status(GdPictureStatus.NotImplemented); }
        public GdPictureStatus ApplyRedaction() { return Status(GdPictureStatus.NotImplemented); }
        public GdPictureStatus SearchAndHighlight(string text, bool caseSensitive, byte red, byte green, byte blue, byte alpha, ref int occurrences) { return Status(GdPictureStatus.NotImplemented); }
        public GdPictureStatus ConvertToPDFA(string filePath, PdfConversionConformance conformance, bool allowVectorization, bool allowRasterization) { return Status(GdPictureStatus.NotImplemented); }
        public PdfConformance GetPDFAConformance() { Status(GdPictureStatus.NotImplemented); return PdfConformance.PDF; }
        public bool CheckPDFAConformance(PdfValidationConformance conformance, ref string xmlReport) { Status(GdPictureStatus.NotImplemented); return false; }
    }
}
