/*
 * Holds the fixed texts of the GdPicture controller as read-only static properties, each returning
 * the same constant string on every call. Texts with {0} and {1} are composite-format patterns for
 * string.Format. Texts ending in "Status is " or ": " are prefixes that take a status or a path
 * appended after them.
 */
namespace GdPictureJobs.Resources
{
    /// <summary>
    /// Texts of the GdPicture controller. GdPictureLicense is the GdPicture.NET licence key, which is
    /// not part of this source and stays empty.
    /// </summary>
    internal static class GdPictureClient
    {
        internal static string AddTrialStampTo_Text => "TRIAL VERSION";
        internal static string AddTrialStampTo_TextAuthor => "Tordatia";
        /// <summary>
        /// Ends with a colon and a space so the missing directory's path can follow directly; the
        /// portfolio text below has the same shape.
        /// </summary>
        internal static string CombineAny_ErrorInputDirectoryNotFouund => "The input directory was not found: ";
        internal static string CreatePortfolio_ErrorInputDirectoryNotFouund => "The portfolio input directory was not found: ";
        internal static string DeleteFile_Failed => "The temporary file could not be deleted.";
        internal static string GdPictureLicense => "";
        /// <summary>
        /// It is a string rather than an int, so it can serve directly as a page-range text that
        /// names only the first page.
        /// </summary>
        internal static string PageRange_FirstPage => "1";
        internal static string PdfCompression_Exception => "An exception occurred while compressing the PDF:";
        /// <summary>
        /// Slot {0} takes the item being compressed and {1} the status, and the success text below
        /// uses the same two slots.
        /// </summary>
        internal static string PdfCompression_Failed => "Compression of '{0}' failed. Status is '{1}'.";
        internal static string PdfCompression_Success => "Compression of '{0}' succeeded. Status is '{1}'.";
        internal static string TrialStampCreated => "Trial stamp added to page {0}.";
        internal static string TrialStampCreation_FailedtoSave => "Failed to save the trial stamp annotation. Status is ";
        internal static string TrialStampException => "An unexpected error occurred while adding the trial stamp.";
        internal static string TrialStamp_FailedOnAnnotation => "Failed to add the trial stamp annotation. Status is ";
        internal static string TrialStamp_FailedToSave => "Failed to save the trial stamped document. Status is ";
        internal static string TrialStamping => "Adding the trial stamp.";
        internal static string TrialStamping_FailedOnInitialisation => "Failed to open the document for trial stamping. Status is ";
        internal static string TrialVersionAppended => "This text was extracted by a trial version; only the first page is included.";
        internal static string UnSupported_Gdpicture_Operation => "The operation '{0}' is not supported.";
        /// <summary>
        /// Joined with the next line's text, this reads as the target, then ", error: ", then the
        /// error text.
        /// </summary>
        internal static string ValidatePdfa_ErrorOutputting => "Error copying the validated file to ";
        internal static string ValidatePdfa_ErrorOutputting_Message => ", error: ";
        /// <summary>
        /// These three read as one sentence when joined in this order: "File ", the name, the
        /// "passed validation" text, the target, and the closing full stop.
        /// </summary>
        internal static string ValidatePdfa_SucessInfoMessage => "File ";
        internal static string ValidatePdfa_SucessInfoMessageCopied => ".";
        internal static string ValidatePdfa_SucessInfoMessageToFind => " passed validation and was copied to ";
        internal static string WarningLogMessage => "Running in trial mode: the output is stamped.";
    }
}
