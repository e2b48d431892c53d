// Part of the stand-in for the GdPicture.NET 14 SDK: its enumerations, with the members this program uses.
using System;

namespace GdPicture14
{
    public enum GdPictureStatus
    {
        OK = 0,
        GenericError = 1,
        InvalidParameter = 2,
        NotImplemented = 6,
        Aborted = 9,
        FileNotFound = 10,
        PropertyNotFound = 19,
        FileError = 22,
        UnableToDetectDocumentType = 30,
        FormatException = 31,
        IOerror = 32,
        IncorrectPassword = 33,
        NoDictionary = 34,
        OCRRequired = 35
    }

    public enum DocumentFormat
    {
        DocumentFormatUNKNOWN = 0,
        DocumentFormatPDF,
        DocumentFormatTXT,
        DocumentFormatMSG,
        DocumentFormatEML,
        DocumentFormatRTF,
        DocumentFormatHTML,
        DocumentFormatJPEG,
        DocumentFormatPNG,
        DocumentFormatTIFF,
        DocumentFormatBMP,
        DocumentFormatGIF,
        DocumentFormatDOCX,
        DocumentFormatXLSX,
        DocumentFormatPPTX,
        DocumentFormatSVG
    }

    public enum EmulationMedia
    {
        Screen = 1,
        Print = 2
    }

    public enum PdfCompression
    {
        PdfCompressionUnknown = -1,
        PdfCompressionNone = 0,
        PdfCompressionFlate = 1,
        PdfCompressionCCITT4 = 2,
        PdfCompressionJPEG = 3,
        PdfCompressionJBIG2 = 4,
        PdfCompressionJPEG2000 = 5
    }

    public enum TextAlignment
    {
        TextAlignmentNear = 0,
        TextAlignmentCenter = 1,
        TextAlignmentFar = 2
    }

    public enum TiffCompression
    {
        TiffCompressionAUTO = 0,
        TiffCompressionNONE = 1,
        TiffCompressionRLE = 2,
        TiffCompressionCCITT3 = 3,
        TiffCompressionCCITT4 = 4,
        TiffCompressionLZW = 5,
        TiffCompressionJPEG = 7,
        TiffCompressionZIP = 8
    }

    public enum PdfValidationConformance
    {
        PDF_A_1a = 0, PDF_A_1b = 1, PDF_A_2a = 2, PDF_A_2b = 3, PDF_A_2u = 4, PDF_A_3a = 5,
        PDF_A_3b = 6, PDF_A_3u = 7, PDF_A_4 = 8, PDF_A_4f = 9, PDF_A_4e = 10
    }

    public enum PdfConversionConformance
    {
        PDF_A_1a = 0, PDF_A_1b = 1, PDF_A_2a = 2, PDF_A_2b = 3, PDF_A_2u = 4, PDF_A_3a = 5,
        PDF_A_3b = 6, PDF_A_3u = 7, PDF_A_4 = 8, PDF_A_4f = 9, PDF_A_4e = 10
    }

    public enum PdfConformance
    {
        PDF = 0,
        PDF_A_1a, PDF_A_1b, PDF_A_2a, PDF_A_2b, PDF_A_2u, PDF_A_3a, PDF_A_3b, PDF_A_3u, PDF_A_4, PDF_A_4f, PDF_A_4e
    }

    public enum PdfPortFolioType
    {
        PortFolioOriginal = 0,
        PortFolioDetails = 1,
        PortFolioTile = 2
    }

    public enum PDFReducerImageQuality
    {
        ImageQualityAuto = -1,
        ImageQualityVeryLow = 0,
        ImageQualityLow = 1,
        ImageQualityMedium = 2,
        ImageQualityHigh = 3,
        ImageQualityVeryHigh = 4
    }

    public enum PDFReducerPDFVersion
    {
        Default = 0
    }

    public enum OCRStrategy
    {
        OCRStrategyNone = 0,
        OCRStrategyAuto = 1
    }

    public enum OCRMode
    {
        FavorSpeed = 0,
        FavorAccuracy = 1
    }

    public enum PdfPageSizes
    {
        PdfPageSizeA4 = 0
    }

    public enum LineRemoveOrientation
    {
        Horizontal = 1,
        Vertical = 2
    }

    public enum PdfDestinationType
    {
        PdfDestinationUnknown = 0,
        PdfDestinationXYZ = 1
    }

    public enum DataType
    {
        Text = 0,
        Number = 1,
        Date = 2,
        Currency = 3,
        Email = 4,
        Phone = 5,
        URL = 6
    }

    public enum OCRLanguage
    {
        Afrikaans, Albanian, Arabic, Basque, Belarusian, Bengali, Bosnian, Breton, Bulgarian, Burmese, Catalan,
        ChineseSimplified, ChineseTraditional, Corsican, Croatian, Czech, Danish, Dutch, English, Esperanto, Estonian,
        Faroese, Finnish, French, Frisian, Galician, Georgian, German, Greek, Hebrew, Hindi, Hungarian, Icelandic,
        Indonesian, Irish, Italian, ItalianOld, Japanese, Kannada, Korean, Latin, Latvian, Lithuanian, Luxembourgish,
        Macedonian, Malagasy, Malay, Malayalam, Maltese, Maori, Marathi, Mongolian, Montenegrin, Norwegian, Nynorsk,
        Occitan, Persian, Polish, Portuguese, Punjabi, Pashto, Romanian, Romansh, Russian, Serbian, Sindhi, Sinhala,
        Slovak, Slovenian, Spanish, SpanishOld, Swedish, Sundanese, Tamil, Tagalog, Tatar, Telugu, Thai, Turkish,
        Ukrainian, Urdu, Vietnamese, Welsh, Xhosa, Yiddish
    }

    [Flags]
    public enum Barcode1DReaderType
    {
        Barcode1DReaderNone = 0,
        Barcode1DReaderIndustrial2of5 = 1 << 0,
        Barcode1DReaderInverted2of5 = 1 << 1,
        Barcode1DReaderInterleaved2of5 = 1 << 2,
        Barcode1DReaderIata2of5 = 1 << 3,
        Barcode1DReaderMatrix2of5 = 1 << 4,
        Barcode1DReaderCode39 = 1 << 5,
        Barcode1DReaderCodabar = 1 << 6,
        Barcode1DReaderBcdMatrix = 1 << 7,
        Barcode1DReaderDataLogic2of5 = 1 << 8,
        Barcode1DReaderCode128 = 1 << 9,
        Barcode1DReaderCode93 = 1 << 10,
        Barcode1DReaderEAN13 = 1 << 11,
        Barcode1DReaderUPCA = 1 << 12,
        Barcode1DReaderEAN8 = 1 << 13,
        Barcode1DReaderUPCE = 1 << 14,
        Barcode1DReaderADD5 = 1 << 15,
        Barcode1DReaderADD2 = 1 << 16
    }

    public enum Barcode1DReaderScanMode { BestSpeed = 0, BestQuality = 1 }
    public enum BarcodeQRReaderScanMode { BestSpeed = 0, BestQuality = 1 }
    public enum BarcodeDataMatrixReaderScanMode { BestSpeed = 0, BestQuality = 1 }
    public enum BarcodeMaxiCodeReaderScanMode { BestSpeed = 0, BestQuality = 1 }
    public enum BarcodeAztecReaderScanMode { BestSpeed = 0, BestQuality = 1 }
    public enum BarcodePDF417ReaderScanMode { BestSpeed = 0, BestQuality = 1 }
}
