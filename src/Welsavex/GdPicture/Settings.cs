/*
 * Property bags giving default values to Office conversion, signature detection and barcode
 * extraction settings; they hold only auto-properties, so whatever reads them decides what each
 * value does.
 */
using Welsavex.GdPictureWrapper.Utilities.Enums;
using Logging = Welsavex.Logging;

namespace Welsavex.GdPicture
{
    public class ConvertToOfficeSettings : ConversionSettings
    {
        public ConvertToOfficeSettings() { }

        /// <summary>
        /// Has no initializer, so it keeps the default OfficeTypes value unless a caller sets it.
        /// </summary>
        public OfficeTypes OutputFileType { get; set; }
        public bool ConvertEmailAttachmentsToOffice { get; set; } = false;
        /// <summary>
        /// Semicolon-separated entries, each a backslash-escaped dot followed by an image file
        /// extension.
        /// </summary>
        public string EmailAttachmentsFilter { get; set; } = "\\.tif;\\.tiff;\\.gif;\\.jpg;\\.jpeg;\\.bmp";
    }



    public class DetectSignaturesSettings
    {
        public string SignedFullPath { get; set; }
        public bool CreateSignedPath { get; set; } = true;
        public bool OverwriteSigned { get; set; } = true;
        public string SignedAction { get; set; } = "SIGNED";
        public bool AttachSignedDocToOutput { get; set; } = true;
    }


    public class ExtractByBarcodeSettings : SplitByBarcodeSettings
    {
        public ExtractByBarcodeSettings() { }

        /// <summary>
        /// By default, pages without a matching barcode are copied to the output rather than
        /// dropped.
        /// </summary>
        public BarcodeNoMatchOptions PagesWithNoMatch { get; set; } = BarcodeNoMatchOptions.CopyToOutput;
        public string NoBarcodeMatchTemplate { get; set; } = "no_barcode.tif";
        public bool CreateBarcodeList { get; set; } = false;
    }



    public class ExtractByMultiBarcodeSettings : MultiBarcodeSettings
    {
        public ExtractByMultiBarcodeSettings() { }

        public string NoFileTemplate { get; set; } = "no_barcode.tif";
    }


    public class ExtractMultiBarcodeValueSettings : MultiBarcodeSettings
    {
        public ExtractMultiBarcodeValueSettings() { }

        /// <summary>
        /// Brace-delimited tokens form the output file name pattern.
        /// </summary>
        public string OutputFormat { get; set; } = "{ORIGINALFILE}_{BARCODETEXT}.{EXT}";
    }
}
