/*
 * Holds the barcode manager's log texts as constant strings. Texts with braces are string.Format
 * patterns whose numbered slots the caller fills.
 */
namespace Strings.Resources
{
    /// <summary>
    /// Log texts of the barcode manager; the name's suffix lists the format arguments.
    /// </summary>
    internal static class Strings
    {
        internal static string Debug_1020_NoBarcodeOnPageNo_pageNumber => "No barcode on page {0}.";
        internal static string Debug_1020_Total_count_barcode_found_on_the_page => "{0} barcode(s) found on the page.";
        internal static string ERROR_1131_FailedToRenderPageNo_pageNumber => "Failed to render page {0}.";
        internal static string ERROR_1131_FailedToSelectPageNo_pageNumber => "Failed to select page {0}.";
        internal static string ERROR_1131_InvalidRegularExpressionPattern => "The regular expression pattern is invalid.";
        internal static string ERROR_1131_NoBarcodeFound => "No barcode was found.";
        internal static string Info_1071_CheckPageNoForBarcode_pageNumber => "Checking page {0} for a barcode.";
        /// <summary>
        /// A single page: page 4 formats as "4".
        /// </summary>
        internal static string Info_1071_Page_pageNumber => "{0}";
        /// <summary>
        /// Same pattern as the next line, so pages 3 and 7 give "3-7".
        /// </summary>
        internal static string Info_1071_Page_pageNumber_to_pageCount => "{0}-{1}";
        internal static string Info_1071_Page_pageNumber_to_pageTo => "{0}-{1}";
        internal static string Info_1071_ScanningBarcode => "Scanning for barcodes.";
        /// <summary>
        /// Takes four arguments in the order left, top, width and height, for example 10, 20, 300,
        /// 40.
        /// </summary>
        internal static string Info_1071_SetROI_left_top_with_width_height => "Set the region of interest at {0},{1} with width {2} and height {3}.";
        /// <summary>
        /// Has no placeholder; the barcode text goes after the trailing space.
        /// </summary>
        internal static string ReplacingInvalidCharacter => "Replacing invalid characters in barcode ";
    }
}
