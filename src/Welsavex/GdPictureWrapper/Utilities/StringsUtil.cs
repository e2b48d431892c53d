/*
 * Holds the split manager's messages, file extension and page-range defaults as constant strings.
 * Messages with a "Status is" slot are string.Format patterns whose last slot takes the status;
 * the others are prefixes or suffixes joined around a file name or a mode.
 */
namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// Texts and values of the split manager. ParameterNotSet is the value a missing page range
    /// is given ("*"); DefaultSplitIntoSinglesRange is the first single-page range, shifted by one
    /// page per part.
    /// </summary>
    internal static class StringsUtil
    {
        internal static string BarcodeSplitModeIsInvalid => "The barcode split mode is invalid.";
        /// <summary>
        /// A one-page bookmark range, so page 6 gives "6".
        /// </summary>
        internal static string BookmarksDictionaryAdd1 => "{0}";
        /// <summary>
        /// A multi-page bookmark range, so pages 2 and 5 give "2-5".
        /// </summary>
        internal static string BookmarksDictionaryAdd2 => "{0}-{1}";
        internal static string DefaultSplitIntoSinglesRange => "1";
        /// <summary>
        /// Slot {0} takes the page count and {1} the range text; for example, 3 and "1-5" report
        /// that 3 pages do not match '1-5'.
        /// </summary>
        internal static string DocmentIsInvalidLength => "The document has {0} pages and does not match the page range '{1}'.";
        /// <summary>
        /// Includes the leading dot, so it can be appended straight to a file name that has none.
        /// </summary>
        internal static string ExtPDF => ".pdf";
        internal static string ExtractPDFbyBarcodeText => "Extracting pages by barcode from ";
        internal static string FailedToGetSourcePDFMetadata => "Failed to get the source PDF metadata. Status is '{0}'.";
        internal static string FailedToGetTheSourcePageCount => "Failed to get the source page count. Status is '{0}'.";
        internal static string FailedToOpenPDF => "Failed to open the PDF '{0}'. Status is '{1}'.";
        internal static string FailedToSaveSplitFile => "Failed to save the split file '{0}'. Status is '{1}'.";
        internal static string FailedToSetTargetMetadata => "Failed to set the target metadata. Status is '{0}'.";
        internal static string FailedtoCopyPageToTargetPDF => "Failed to copy the page to the target PDF. Status is '{0}'.";
        internal static string FailedtoCreateANewTargetPDFPage => "Failed to create a new target PDF. Status is '{0}'.";
        internal static string FailtoRemoveReources => "Failed to remove the unused resources. Status is '{0}'.";
        /// <summary>
        /// Opens the "File ... has been created." message; the next line closes it, with the name
        /// placed between the two.
        /// </summary>
        internal static string FileString => "File ";
        internal static string HasBeenCreated => " has been created.";
        internal static string NoBarcodesFound => "No barcodes were found. Status is '{0}'.";
        internal static string NoBookmarksFound => "No bookmarks were found. Status is '{0}'.";
        internal static string PageRangeNotSet => "The page range is not set or is invalid.";
        internal static string ParameterNotSet => "*";
        internal static string RepeatByNotValid => "The repeat value must be greater than zero.";
        internal static string SplitIntoPageRanges => "Splitting into page ranges: ";
        internal static string SplitPDFbyBarcodeText => "Splitting by barcode: ";
        internal static string SplittingPDFstring => " (splitting PDF).";
        internal static string StartSpliByRepeatingRanges => "Splitting by repeating ranges: ";
        internal static string StartSplitIntoBookmarks => "Splitting by bookmarks: ";
        internal static string StartSplitIntoSingles => "Splitting into single pages: ";
        /// <summary>
        /// Begins with the quote that UnsupportedFileType leaves open, so the two texts joined
        /// around a type such as "pdf" give a complete message.
        /// </summary>
        internal static string SupportedFileTypes => "'. The supported types are csv, json, xml and txt.";
        internal static string UnableToExtractPageRange => "Unable to extract the page range '{0}'. Status is '{1}'.";
        internal static string UnableToExtractPageRangeFromPDF => "Unable to extract the page range '{0}' from the PDF. Status is '{1}'.";
        internal static string UnableToGetTheBarcodeCount => "Unable to get the barcode count. Status is '{0}'.";
        internal static string UnableToGetTheBookmarkCount => "Unable to get the bookmark count. Status is '{0}'.";
        /// <summary>
        /// Slot {0} takes the range text and {1} the status, the same order as in the
        /// start-of-range message below.
        /// </summary>
        internal static string UnableToParserTheEndRange => "Unable to parse the end of the range '{0}'. Status is '{1}'.";
        internal static string UnableToParserTheInitialRange => "Unable to parse the start of the range '{0}'. Status is '{1}'.";
        internal static string UnsupportedFileType => "Unsupported file type '";
    }
}
