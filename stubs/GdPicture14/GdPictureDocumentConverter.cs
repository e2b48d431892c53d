// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureDocumentConverter.
using System;
using System.IO;

namespace GdPicture14
{
    public class GdPictureDocumentConverter : IDisposable
    {
        public string Author { get; set; }
        public int DocxImageQuality { get; set; }
        public bool DropGdPictureAnnotations { get; set; }
        public bool EmailInjectHeader { get; set; }
        public float EmailPageHeight { get; set; }
        public float EmailPageMarginBottom { get; set; }
        public float EmailPageMarginLeft { get; set; }
        public float EmailPageMarginRight { get; set; }
        public float EmailPageMarginTop { get; set; }
        public float EmailPageWidth { get; set; }
        public bool EmailPreferOnePage { get; set; }
        public bool EnableICC { get; set; }
        public EmulationMedia HtmlEmulationType { get; set; }
        public float HtmlPageHeight { get; set; }
        public float HtmlPageMarginBottom { get; set; }
        public float HtmlPageMarginLeft { get; set; }
        public float HtmlPageMarginRight { get; set; }
        public float HtmlPageMarginTop { get; set; }
        public float HtmlPageWidth { get; set; }
        public bool HtmlPreferCSSPageSize { get; set; }
        public bool HtmlPreferOnePage { get; set; }
        public float JBIG2PMSThreshold { get; set; }
        public string Keywords { get; set; }
        public bool LoadOnlyFirstPage { get; set; }
        public string Metadata { get; set; }
        public string PageRange { get; set; }
        public PdfCompression PdfBitonalImageCompression { get; set; }
        public PdfCompression PdfColorImageCompression { get; set; }
        public bool PdfEnableColorDetection { get; set; }
        public bool PdfEnableLinearization { get; set; }
        public int PdfForceImageDPI { get; set; }
        public int PdfImageQuality { get; set; }
        public bool PdfUseDeflateOnJPEG { get; set; }
        public string Producer { get; set; }
        public float RasterizationDPI { get; set; }
        public bool RenderSheetHeadersAndFooters { get; set; }
        public bool SplitExcelSheetsIntoPages { get; set; }
        public float? SpreadsheetBottomMarginOverride { get; set; }
        public float? SpreadsheetLeftMarginOverride { get; set; }
        public float SpreadsheetMaximumContentHeightPerSheet { get; set; }
        public float SpreadsheetMaximumContentWidthPerSheet { get; set; }
        public float? SpreadsheetPageHeightOverride { get; set; }
        public float? SpreadsheetPageWidthOverride { get; set; }
        public bool SpreadsheetRenderOnlyPrintArea { get; set; }
        public float? SpreadsheetRightMarginOverride { get; set; }
        public float? SpreadsheetTopMarginOverride { get; set; }
        public string Subject { get; set; }
        public bool TiffEnableExifRotate { get; set; }
        public int TimeoutMilliseconds { get; set; }
        public string Title { get; set; }
        public bool TxtFontBold { get; set; }
        public string TxtFontFamily { get; set; }
        public bool TxtFontItalic { get; set; }
        public float TxtFontSize { get; set; }
        public TextAlignment TxtHorizontalTextAlignment { get; set; }
        public float TxtPageHeight { get; set; }
        public float TxtPageMarginBottom { get; set; }
        public float TxtPageMarginLeft { get; set; }
        public float TxtPageMarginRight { get; set; }
        public float TxtPageMarginTop { get; set; }
        public float TxtPageWidth { get; set; }

        public void Dispose() { }
        public GdPictureStatus ConvertToPDF(Stream input, DocumentFormat inputFormat, Stream output, PdfConformance conformance) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus LoadFromFile(string filePath, DocumentFormat format) { return GdPictureStatus.NotImplemented; }
        public int GetPageCount() { return 0; }
        public GdPictureStatus SaveAsDOCX(string filePath) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus SaveAsPPTX(string filePath) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus SaveAsXLSX(string filePath) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus SaveAsSVG(string filePath) { return GdPictureStatus.NotImplemented; }
    }
}
