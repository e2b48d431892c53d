/*
 * Converts e-mails and other files to PDF and handles their attachments. It also moves and copies
 * files, expands page ranges and file-name templates, copies settings objects onto GdPicture
 * converters, reducers and imaging, and writes result lists as text, JSON, XML or CSV. The
 * attachment path works as a chain: ProcessEmailAttachments converts the source to a temporary PDF
 * with ConvertToPDF, then passes it to AttachAttachmentsAsPdf, MergeAttachmentsAsPdf or
 * RemoveAttachments. Each of these three deletes that temporary file. The first two get their
 * attachment PDFs from ConvertAttachmentsToPdf, which extracts embedded files into a temporary
 * folder and checks each path with IsPathInsideFolder. The conversion and file methods report
 * failures mainly as GdPictureStatus values logged through an optional logger, while the
 * page-range, template and output helpers let exceptions through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Welsavex.GdPicture;
using Welsavex.GdPictureWrapper.Utilities.Enums;
using Welsavex.Logging.Abstractions;
using GdPicture14;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// Every member is static and the class holds no fields, so no call depends on an earlier one.
    /// Temporary files and folders are named with fresh GUIDs under the system temp path, so
    /// parallel calls do not collide on names.
    /// </summary>
    internal static class Utilities
    {
        #region AnyfileToPdf methods
        /// <summary>
        /// Converts source to a PDF at a GUID-named temp path, then builds target from it. With
        /// ConvertEmailAttachments on, the attachments become either embedded PDF files or PDF
        /// pages appended after the body, depending on AttachEmailAttachmentsToPdf. With it off,
        /// the attachments are stripped. The result is the status of the first failing step, or of
        /// the last step when all succeed.
        /// </summary>
        public static GdPictureStatus ProcessEmailAttachments(
            string source,
            string target,
            AnyfileToPdfSettings settings,
            DocumentFormat sourceDocumentFormat,
            IWelsavexLogger logger = null)
        {
            // This method never deletes the temp PDF itself, because the next step owns it.
            // ConvertToPDF deletes it when conversion fails. AttachAttachmentsAsPdf,
            // MergeAttachmentsAsPdf and RemoveAttachments each delete their source before they
            // return.
            var tempGuid = Guid.NewGuid();
            string targetFileName = Path.Combine(Path.GetTempPath(), tempGuid + ".pdf");

            GdPictureStatus ret = ConvertToPDF(source, targetFileName, settings, sourceDocumentFormat, logger);
            if (ret != GdPictureStatus.OK)
            {
                // GetDocumentFormat is called again here only for the log text; the conversion
                // used the sourceDocumentFormat passed in by the caller.
                logger?.LogError($"Failed to convert source file '{source}' to image-based PDF with error '{ret}'. Source document format is '{GdPictureDocumentUtilities.GetDocumentFormat(source)}'.");
                return ret;
            }

            if (settings.ConvertEmailAttachments)
            {
                // Both branches read the temp PDF, which still holds the attachments as embedded
                // files, and write the finished document to target.
                if (settings.AttachEmailAttachmentsToPdf)
                {
                    logger?.LogDebug("Attaching email attachments (as file embeds) to the document.");
                    ret = AttachAttachmentsAsPdf(targetFileName, target, settings, logger);
                }
                else
                {
                    logger?.LogDebug("Merging email attachments (converted to PDF) at the end of the document.");
                    ret = MergeAttachmentsAsPdf(targetFileName, target, settings, logger);
                }

                if (ret != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to process email attachments and produce email PDF with error '{ret}'.");
                }
                else
                {
                    logger?.LogDebug("Successfully processed email attachments.");
                }
            }
            else
            {
                // With attachment conversion off, the embedded files are removed, so target is the
                // converted document without attachments.
                logger?.LogDebug("Removing email attachments.");
                ret = RemoveAttachments(targetFileName, target, logger);
                if (ret != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to remove email attachments with error '{ret}'.");
                }
                else
                {
                    logger?.LogDebug("Successfully removed email attachments.");
                }
            }

            return ret;
        }
        #endregion

        #region AnyfileToOffice methods
        /// <summary>
        /// Converts the e-mail at source to a PDF only to reach its attachments. Each attachment
        /// whose name matches EmailAttachmentsFilter is then converted to the Office type in
        /// OutputFileType, and the results are moved into targetDirectory. The e-mail body itself
        /// is not written there. Returns OK when there are no attachments, and otherwise the first
        /// failing status or FileError on an exception.
        /// </summary>
        public static GdPictureStatus ConvertAttachmentsToOffice(
            string source,
            string targetDirectory,
            ConvertToOfficeSettings settings,
            IWelsavexLogger logger = null)
        {
            // The attachments are the embedded files of the PDF converted from the e-mail.
            string emailPdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            using (Stream emailStream = File.OpenRead(source))
            using (Stream pdfStream = File.Create(emailPdf))
            using (var converter = new GdPictureDocumentConverter())
            {
                // The caller's converter options, such as e-mail page size and margins, apply to
                // this intermediate PDF as well.
                SetGdPictureDocumentConverterSettings(settings, converter);
                converter.ConvertToPDF(emailStream, GdPictureDocumentUtilities.GetDocumentFormat(source), pdfStream, PdfConformance.PDF);
            }
            var doc = new GdPicturePDF();
            // The temporary e-mail PDF is deleted right after loading; everything below reads from
            // doc.
            doc.LoadFromFile(emailPdf, true);
            Delete(emailPdf);

            // The attachment count is read before the status check, because GetStat reports on the
            // last GdPicture call made on doc.
            int attachmentCount = doc.GetEmbeddedFileCount();

            GdPictureStatus status = doc.GetStat();
            if (status != GdPictureStatus.OK)
            {
                logger?.LogError($"Failed to process email attachments. Failed to load email with error '{status}'.");
                return status;
            }

            // No attachments is a success, and targetDirectory is left untouched.
            if (attachmentCount == 0)
            {
                logger?.LogInformation("No attachments found.");
                return GdPictureStatus.OK;
            }

            // Work happens under a fresh GUID folder. Extracted attachments go to 'sent',
            // converted output goes to 'converted', and the finally block below removes the whole
            // tree.
            var tempGuid = Guid.NewGuid();
            string tempDir = Path.GetTempPath();
            string tempFolder = Path.Combine(tempDir, tempGuid.ToString());
            string sentFolder = Path.Combine(tempFolder, "sent");
            string outputFolder = Path.Combine(tempFolder, "converted");
            try
            {
                Directory.CreateDirectory(sentFolder);
                Directory.CreateDirectory(outputFolder);
            }
            catch (System.Exception e)
            {
                logger?.LogInformation($"Failed to create email attachment processing folders with error '{e.Message}'.");
                return GdPictureStatus.FileError;
            }

            try
            {
                // Attachments are handled strictly one at a time. Any failure returns at once, so
                // later attachments are not processed and nothing is moved yet.
                for (int i = 0; i < attachmentCount; i++)
                {
                    string fileName = doc.GetEmbeddedFileName(i);
                    // The filter is a regular expression that may match anywhere in the name,
                    // since it is not anchored. The filter 'pdf' matches both 'a.pdf' and
                    // 'pdfnotes.txt'. A null filter throws, and the catch below turns that into
                    // FileError.
                    if (!Regex.IsMatch(fileName, settings.EmailAttachmentsFilter))
                    {
                        logger?.LogInformation($"Skipping attachment file '{fileName}'. File does not match attachment filter.");
                         continue;
                    }

                    // Nothing has called doc since GetEmbeddedFileName, so this reads the status
                    // of that name lookup for index i.
                    status = doc.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError($"Failed to process email attachments. Failed to read attachment '{fileName}' with error '{status}'.");
                        return status;
                    }

                    // The size is read separately from the name and checked on its own, because
                    // GetStat only ever reflects the most recent call.
                    int fileSize = doc.GetEmbeddedFileSize(i);
                    status = doc.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError($"Failed to process email attachments. Failed to read attachment '{fileName}' size with error '{status}'.");
                        return status;
                    }

                    byte[] data = new byte[fileSize + 1];

                    // ExtractEmbeddedFile fills the buffer passed by ref and returns its own
                    // status, so GetStat is not needed for this step.
                    status = doc.ExtractEmbeddedFile(i, ref data);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError($"Failed to process email attachments. Failed to extract email attachment '{fileName}' with error '{status}'.");
                        return status;
                    }

                    // Attachment names come from the e-mail. A name such as '..\x.exe' or a rooted
                    // path would place the file outside 'sent', so such names are skipped rather
                    // than written.
                    string sourcePath = Path.Combine(sentFolder, fileName);
                    if (!IsPathInsideFolder(sentFolder, sourcePath))
                    {
                        logger?.LogInformation($"Skipping attachment file '{fileName}'. File name does not resolve inside the processing folder.");
                        continue;
                    }

                    logger?.LogDebug($"Saving email attachment '{fileName}'.");
                    // The file is written and closed before conversion so the converter below can
                    // open it from sourcePath.
                    FileStream stream = null;
                    stream = new FileStream(sourcePath, FileMode.Create);
                    stream.Write(data, 0, data.Length);
                    stream.Close();

                    // The output keeps the attachment's base name and takes the lowercased output
                    // type as its extension. For example, 'report.pdf' with XLSX becomes
                    // 'report.xlsx' in the 'converted' folder.
                    string targetPath = Path.Combine(outputFolder, Path.ChangeExtension(fileName, "." + settings.OutputFileType.ToString().ToLower()));
                    GdPictureLibrary library = new GdPictureLibrary("AnyfileToPdfLibrary");

                    // The conversion gets a copy with ConvertEmailAttachmentsToOffice set to
                    // false. This stops converting the attachment from asking for attachment
                    // processing again, and leaves the caller's settings object unchanged.
                    ConvertToOfficeSettings newSettings = CopyConvertToOfficeSettings(settings);
                    newSettings.ConvertEmailAttachmentsToOffice = false;

                    status = library.AnyfileToOffice(
                        sourcePath,
                        targetPath,
                        newSettings,
                        logger);
                    // A failed attachment conversion ends the whole call. The finally block still
                    // removes the temp tree, so no partial results reach targetDirectory.
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError($"Failed to process email attachments. Failed to convert email attachment '{Path.GetFileName(sourcePath)}' with error '{status}'.");
                        return status;
                    }

                    logger?.LogDebug($"Generated email attachment '{targetPath}' of type '{settings.OutputFileType.ToString().ToLower()}'.");

                    logger?.LogDebug($"Deleting original email attachment '{sourcePath}'.");
                    logger?.LogInformation($"Successfully processed email attachment '{fileName}'.");
                }

                // Results are moved only after every matching attachment has converted. A file of
                // the same name already in targetDirectory is replaced, because MoveFile is called
                // with overwrite true.
                var files = Directory.EnumerateFiles(outputFolder);
                foreach (var file in files)
                {
                    // Only the file name is kept, so the layout of the 'converted' folder does not
                    // carry over into targetDirectory.
                    var targetFilePath = Path.Combine(targetDirectory, Path.GetFileName(file));
                    logger?.LogDebug($"Moving generated file '{file}' to target path '{targetFilePath}'.");
                    status = MoveFile(file, targetFilePath, true, logger);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError($"Failed to process email attachments. Failed to move generated file with error '{status}'.");
                        return status;
                    }
                    logger?.LogDebug("Moved generated file.");
                }
            }
            catch (Exception e)
            {
                logger?.LogError("Failed to process email attachments with error: " + e.Message);
                return GdPictureStatus.FileError;
            }
            finally
            {
                logger?.LogDebug("Deleting processing temp folder.");
                Directory.Delete(tempFolder, true);
                logger?.LogDebug("Deleted processing temp folder.");
            }

            doc.Dispose();
            logger?.LogInformation("Successfully processed email attachments.");

            // Every failure has already returned, so status is OK here. That holds even when every
            // attachment was filtered out, because status still comes from the check after
            // loading.
            return status;
        }
        #endregion

        #region GdPicture methods
        /// <summary>
        /// Converts source to a PDF at target, using the format given by the caller and the
        /// converter options in settings; a partly written target is deleted on failure. Returns
        /// the converter's status, FileError when creating target or converting throws, and the
        /// status cast from 504 when the source cannot be opened.
        /// </summary>
        public static GdPictureStatus ConvertToPDF(
            string source,
            string target,
            AnyfileToPdfSettings settings,
            DocumentFormat sourceDocumentFormat,
            IWelsavexLogger logger = null)
        {
            // ret starts as OK, so the finally below can tell success from a status or exception
            // set along the way.
            GdPictureStatus ret = GdPictureStatus.OK;

            try
            {
                // Opening the source sits outside the inner try. An unreadable source therefore
                // goes straight to the outer catch, and no target file is created or deleted.
                using (Stream sourceStream = File.OpenRead(source))
                {
                    try
                    {
                        using (Stream targetStream = File.Create(target))
                        using (var converter = new GdPictureDocumentConverter())
                        {
                            // Options are copied onto the converter before the conversion call,
                            // because the converter reads them during conversion.
                            SetGdPictureDocumentConverterSettings(settings, converter);
                            logger?.LogDebug($"Converting source {source} to PDF.");
                            ret = converter.ConvertToPDF(
                                sourceStream,
                                sourceDocumentFormat,
                                targetStream,
                                PdfConformance.PDF);
                        }
                    }
                    catch (System.Exception e)
                    {
                        logger?.LogError("Failed to convert document to PDF: " + e.Message);
                        ret = GdPictureStatus.FileError;
                    }
                    finally
                    {
                        // The using blocks have already closed the target stream when this finally
                        // runs, so Delete can remove the partial file.
                        if (ret != GdPictureStatus.OK)
                        {
                            logger?.LogError($"Failed to convert '{source}' to PDF with error '{ret}'");
                            Delete(target);
                        }
                        else
                        {
                            logger?.LogInformation($"Successfully converted '{source}' to PDF");
                        }
                    }

                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                logger?.LogError("Failed to read source document: " + ex.Message);
                return (GdPictureStatus)504;
            }
        }

        /// <summary>
        /// Builds target as the body PDF followed by each attachment converted to PDF, body first.
        /// The body's embedded files are removed, each converted attachment is loaded, and all
        /// documents are merged in order. Attachments that failed to convert are left out, because
        /// ConvertAttachmentsToPdf returns only those that succeeded.
        /// </summary>
        public static GdPictureStatus MergeAttachmentsAsPdf(
            string source,
            string target,
            AnyfileToPdfSettings settings,
            IWelsavexLogger logger = null)
        {
            var sourceDocument = new GdPicturePDF();
            var tempGuid = Guid.NewGuid();
            string tempDir = Path.GetTempPath();
            string tempFolder = Path.Combine(tempDir, tempGuid.ToString());
            List<string> attachments;

            GdPictureStatus ret = GdPictureStatus.OK;

            try
            {
                // Loaded with false as the second argument, the same value used when loading the
                // attachment PDFs below.
                sourceDocument.LoadFromFile(source, false);

                Directory.CreateDirectory(tempFolder);

                // ConvertAttachmentsToPdf opens source on its own and writes its PDFs into
                // tempFolder, so the folder must exist first.
                attachments = ConvertAttachmentsToPdf(source, tempFolder, settings, logger);

                // Slot 0 holds the body and slots 1 to n hold the attachments in list order. Two
                // attachments give an array of three.
                GdPicturePDF[] documents = new GdPicturePDF[attachments.Count + 1];

                int attachmentCount = sourceDocument.GetEmbeddedFileCount();
                // Deleting from the last index down keeps the remaining indices valid. Deleting
                // upward would shift later files onto indices the loop has already passed.
                for (int i = attachmentCount - 1; i >= 0; i--)
                {
                    sourceDocument.DeleteEmbeddedFile(i);
                }

                documents[0] = sourceDocument;

                for (int i = 1; i < documents.Length; i++)
                {
                    documents[i] = new GdPicturePDF();
                    // attachments[i - 1] fills slot i, which keeps the attachments after the body
                    // in the order ConvertAttachmentsToPdf returned them.
                    documents[i].LoadFromFile(attachments[i - 1], false);
                }

                GdPicturePDF mergedDocument;
                // MergeDocuments returns a new document. Its save status becomes the result, so a
                // failed save is reported even though nothing throws.
                mergedDocument = documents[0].MergeDocuments(documents);
                ret = mergedDocument.SaveToFile(target);

                mergedDocument.CloseDocument();

                foreach (var document in documents)
                {
                    document.CloseDocument();
                }

                sourceDocument.CloseDocument();
                // The temp folder of extracted and converted attachments is removed only after the
                // documents loaded from those files have been closed.
                Directory.Delete(tempFolder, true);
                sourceDocument.Dispose();
            }
            catch (System.Exception e)
            {
                logger?.LogError("Failed to process attachments: " + e.Message);
                // A non-OK save status is kept. Only an exception while ret is still OK is
                // reported as GenericError.
                if (ret == GdPictureStatus.OK)
                {
                    ret = GdPictureStatus.GenericError;
                }
            }
            finally
            {
                // The source, meaning the temporary body PDF, is deleted on both success and
                // failure. ret holds the save's status, or GenericError when an exception occurs.
                Delete(source, logger);
            }

            return ret;
        }

        /// <summary>
        /// Builds target as the body PDF with its original embedded files replaced by the
        /// attachments converted to PDF. Embedding stops at the first failure, and target is saved
        /// only when every embed succeeded. The temporary body PDF at source is deleted in all
        /// cases.
        /// </summary>
        public static GdPictureStatus AttachAttachmentsAsPdf(
            string source,
            string target,
            AnyfileToPdfSettings settings,
            IWelsavexLogger logger = null)
        {
            var sourceDocument = new GdPicturePDF();
            var tempGuid = Guid.NewGuid();
            GdPictureStatus ret = GdPictureStatus.OK;

            try
            {
                // The body is loaded before the temp folder is created. A load failure shows up
                // later as a failed save or an exception, not here.
                sourceDocument.LoadFromFile(source, false);

                string tempDir = Path.GetTempPath();
                string tempFolder = Path.Combine(tempDir, tempGuid.ToString());

                Directory.CreateDirectory(tempFolder);

                // ConvertAttachmentsToPdf reads the original embedded files from source on disk.
                // It therefore still sees them after they are deleted from sourceDocument in
                // memory below.
                var attachments = ConvertAttachmentsToPdf(source, tempFolder, settings, logger);

                int attachmentCount = sourceDocument.GetEmbeddedFileCount();
                // Removed from the last index down so that each deletion leaves the lower indices
                // unchanged.
                for (int i = attachmentCount - 1; i >= 0; i--)
                {
                    // Delete embedded files from the document
                    sourceDocument.DeleteEmbeddedFile(i);
                }

                foreach (var attachment in attachments)
                {
                    // Embed the converted attachments in the source document
                    ret = sourceDocument.EmbedFile(attachment, String.Empty);
                    if (ret != GdPictureStatus.OK) break;
                }

                Directory.Delete(tempFolder, true);

                // The save runs only when every embed returned OK, so a partial set of attachments
                // is never written to target.
                if (ret == GdPictureStatus.OK) ret = sourceDocument.SaveToFile(target);

                sourceDocument.Dispose();
            }
            catch (System.Exception e)
            {
                logger?.LogError("Failed to process attachments: " + e.Message);
                if (ret == GdPictureStatus.OK)
                {
                    ret = GdPictureStatus.GenericError;
                }
            }
            finally
            {
                // source is the temporary body PDF from ProcessEmailAttachments and is deleted
                // whether or not the save happened.
                Delete(source, logger);
            }

            return ret;
        }

        /// <summary>
        /// Extracts each embedded file of the PDF at source into targetDirectory and returns the
        /// paths of PDF versions. PDFs are listed as written, and other files are converted next to
        /// themselves with a .pdf extension. A failure with one attachment is logged and that
        /// attachment is left out. If the document cannot be read, the list is empty. Extracted
        /// originals stay in targetDirectory for the caller to remove with the folder.
        /// </summary>
        public static List<string> ConvertAttachmentsToPdf(
            string source,
            string targetDirectory,
            AnyfileToPdfSettings settings,
            IWelsavexLogger logger = null)
        {
            List<string> result = new List<string>();
            var doc = new GdPicturePDF();
            doc.LoadFromFile(source, false);

            int embedCount = doc.GetEmbeddedFileCount();

            // GetStat here reflects GetEmbeddedFileCount. On an error nothing is extracted and an
            // empty list is returned.
            if (doc.GetStat() == GdPictureStatus.OK)
            {
                if (embedCount == 0)
                {
                    logger?.LogInformation("No attachments found.");
                }
                else
                {
                    for (int i = 0; i < embedCount; i++)
                    {
                        string fileName = doc.GetEmbeddedFileName(i);

                        // Each step's status is checked before the next one. A failed name or size
                        // read skips the attachment without a log entry.
                        if (doc.GetStat() == GdPictureStatus.OK)
                        {
                            int fileSize = doc.GetEmbeddedFileSize(i);

                            if (doc.GetStat() == GdPictureStatus.OK)
                            {
                                byte[] data = new byte[fileSize + 1];

                                var status = doc.ExtractEmbeddedFile(i, ref data);

                                if (status == GdPictureStatus.OK)
                                {
                                    logger?.LogInformation("Found attachment.");
                                    FileStream stream = null;
                                    // Names come from the document, so paths that resolve outside
                                    // targetDirectory, through '..' or a rooted name, are skipped.
                                    string sourcePath = Path.Combine(targetDirectory, fileName);
                                    if (!IsPathInsideFolder(targetDirectory, sourcePath))
                                    {
                                        logger?.LogInformation($"Skipping attachment '{fileName}'. File name does not resolve inside the target directory.");
                                        continue;
                                    }
                                    // The original is written to disk before the type check
                                    // because both branches need it there: a PDF is listed
                                    // directly, and any other file is the input of the conversion.
                                    stream = new FileStream(sourcePath, FileMode.Create);
                                    stream.Write(data, 0, data.Length);
                                    stream.Close();

                                    // Check if the attachment is a PDF already. Is so, don't convert.
                                    if (sourcePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Add the attachment to the list as is.
                                        result.Add(sourcePath);
                                    }
                                    else
                                    {
                                        // Convert the attachment as PDF
                                        string targetPath = Path.ChangeExtension(sourcePath, ".pdf");
                                        // For example, 'scan.tiff' is written to targetDirectory
                                        // and converted to 'scan.pdf' beside it, while 'Memo.PDF'
                                        // passes the case-insensitive .pdf test and is listed
                                        // without conversion.
                                        GdPictureLibrary library = new GdPictureLibrary("AnyfileToPdfLibrary");
                                        // Each attachment is converted with the same settings
                                        // object that was used for the e-mail itself.
                                        status = library.AnyfileToPdf(
                                            sourcePath,
                                            targetPath,
                                            settings,
                                            logger);
                                        // A failed conversion drops only this attachment, and the
                                        // loop carries on with the next one.
                                        if (status != GdPictureStatus.OK)
                                        {
                                            logger?.LogInformation("Failed to convert attachment with error " + status.ToString());
                                            continue;
                                        }

                                        logger?.LogDebug($"Generated PDF version of attachment '{sourcePath}'.");
                                        // The PDF path, not the extracted original, goes into the
                                        // result, so callers only ever receive PDF files.
                                        result.Add(targetPath);
                                    }

                                    logger?.LogDebug($"Deleting original email attachment '{sourcePath}'.");
                                    logger?.LogInformation("Processed attachment.");
                                }
                                else
                                {
                                    logger?.LogInformation("Failed to extract attachment with error " + status.ToString());
                                }
                            }
                        }

                    }
                }
            }

            doc.Dispose();

            return result;
        }
        #endregion

        #region RemoveAttachments methods
        /// <summary>
        /// Saves the PDF at source to target without its embedded files, and deletes source on each
        /// path that returns. If the document cannot be read, nothing is saved and the read status
        /// is returned.
        /// </summary>
        public static GdPictureStatus RemoveAttachments(
            string source,
            string target,
            IWelsavexLogger logger = null)
        {
            var doc = new GdPicturePDF();
            doc.LoadFromFile(source, false);

            int embedCount = doc.GetEmbeddedFileCount();
            GdPictureStatus status = doc.GetStat();
            if (status == GdPictureStatus.OK)
            {
                if (embedCount == 0)
                {
                    logger?.LogInformation("No attachments found.");
                }
                else
                {
                    // Counting down and deleting index i - 1 removes the last file first, so the
                    // lower indices stay valid. With three files it deletes indices 2, 1 and then
                    // 0.
                    for (int i = embedCount; i > 0; i--)
                    {
                        string fileName = doc.GetEmbeddedFileName(i - 1);
                        logger?.LogDebug($"Removing attachment '{fileName}'.");
                        status = doc.DeleteEmbeddedFile(i - 1);
                        // When a deletion fails, the document is discarded, source is deleted and
                        // target is left unwritten.
                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError($"Attachment '{fileName}' removal failed.");
                            doc.Dispose();
                            Delete(source);
                            return status;
                        }
                    }
                }

                // status is OK here both when there were no attachments and when every deletion
                // succeeded.
                if (status == GdPictureStatus.OK)
                {
                    logger?.LogDebug("Saving document.");
                    status = doc.SaveToFile(target);
                }
            }
            doc.Dispose();
            Delete(source);
            return status;
        }
        #endregion

        #region File Access Methods
        /// <summary>
        /// Wraps File.Copy and turns any exception into FileError. Examples are a missing source,
        /// or an existing target when overwrite is false.
        /// </summary>
        public static GdPictureStatus CopyFile(
            string source,
            string target,
            bool overwrite,
            IWelsavexLogger logger = null)
        {
            try
            {
                File.Copy(source, target, overwrite);
                logger?.LogDebug($"Copied file '{source}' to '{target}'.");
                return GdPictureStatus.OK;
            }
            catch (System.Exception e)
            {
                logger?.LogError($"Failed to copy file to path '{target}' with error: " + e.Message);
                return GdPictureStatus.FileError;
            }
        }

        /// <summary>
        /// A missing file counts as success; only a failed deletion of an existing file returns
        /// GenericError. The methods above use this as cleanup and do not read the result.
        /// </summary>
        public static GdPictureStatus Delete(
            string target,
            IWelsavexLogger logger = null)
        {
            if (File.Exists(target))
            {
                try
                {
                    File.Delete(target);
                    logger?.LogDebug($"Deleted file '{target}'.");
                }
                catch (System.Exception e)
                {
                    logger?.LogError($"Failed to delete file '{target}' with error: " + e.Message);
                    return GdPictureStatus.GenericError;
                }
            }
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// With overwrite true, an existing target is deleted before the move. With overwrite
        /// false, an existing target makes File.Move throw, and that is returned as FileError.
        /// </summary>
        public static GdPictureStatus MoveFile(
            string source,
            string target,
            bool overwrite,
            IWelsavexLogger logger = null)
        {
            try
            {
                bool deleteFile = File.Exists(target) && overwrite;
                if (deleteFile)
                {
                    logger?.LogDebug($"Deleting existing '{target}'");
                    File.Delete(target);
                }

                File.Move(source, target);
                logger?.LogDebug($"Moved file '{source}' to '{target}'.");
                return GdPictureStatus.OK;
            }
            catch (System.Exception e)
            {
                logger?.LogError($"Failed to move file to path '{target}' with error: " + e.Message);
                return GdPictureStatus.FileError;
            }
        }

        /// <summary>
        /// Returns null for a missing or unreadable file. FormatRegex and ListRegex test the result
        /// with IsNullOrWhiteSpace, so null, empty and whitespace-only text are handled alike.
        /// </summary>
        public static string GetTextFromFile(
            string source,
            IWelsavexLogger logger = null)
        {
            string text;
            try
            {
                if (!File.Exists(source))
                {
                    logger?.LogError($"Verifying file exists '{source}'");
                    return null;
                }

                logger?.LogDebug($"Retrieving text from input file '{source}'");
                text = File.ReadAllText(source);
            }
            catch (System.Exception e)
            {
                logger?.LogError($"Failed to read text from '{source}' with error: " + e.Message);
                return null;
            }
            return text;
        }

        /// <summary>
        /// An existing directory counts as success; Directory.CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        public static GdPictureStatus CreateDirectory(
            string target,
            IWelsavexLogger logger = null)
        {
            try
            {
                if (!Directory.Exists(target))
                {
                    Directory.CreateDirectory(target);
                    logger?.LogDebug($"Created directory '{target}'.");
                }

                return GdPictureStatus.OK;
            }
            catch (System.Exception e)
            {
                logger?.LogError($"Failed to create directory at path '{target}' with error: " + e.Message);
                return GdPictureStatus.FileError;
            }
        }

        /// <summary>
        /// Both paths are made absolute so that '..' segments are resolved before comparing. The
        /// comparison ignores case.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            // The folder gets exactly one trailing separator. That way 'C:\temp\a' does not count
            // 'C:\temp\ab\x' as inside it, and the folder itself is not counted as inside either.
            string folderFull = Path.GetFullPath(folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string pathFull = Path.GetFullPath(path);
            return pathFull.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Document Splitting methods

        /// <summary>
        /// Gets a document name including values for pagecount.
        /// </summary>
        /// <param name="inputTemplate">The input template.</param>
        /// <param name="uniqueID">The unique ID.</param>
        /// <param name="specifiedPageNumber">The PageNumber.</param>
        /// <returns>Returns string.</returns>
        public static string GetMultifileName(string inputTemplate, int uniqueID, int specifiedPageNumber)
        {
            // Example: the template 'part_###<PageNumber>_<uniqueid>.pdf' with uniqueID 12 and
            // page 4 gives 'part_004_12.pdf'. Tag matching ignores case, and the matches are found
            // once on the original template.
            var s = inputTemplate;

            // Support zero filling the page and/or uniqueid by specifying ##
            // E.g. if you want pagenumber to be 3 digits, then specify ###. 
            // Note that the uniqueid may look different to the pagenumber if the page
            // that was split isn't the same as the pagenumber. We are splitting
            // documents as a whole, so they will be uneven. 
            
            foreach (Match m in Regex.Matches(s, @"(?<Tag>#*)(?<uniqueid><uniqueid>|<pagenumber>)",
                RegexOptions.IgnoreCase))
            {
                // The tag text picks the value: a <pagenumber> match uses specifiedPageNumber, and
                // a <uniqueid> match uses uniqueID.
                var val = (m.Groups["uniqueid"].Value
                          .ToLowerInvariant().StartsWith("<pagenumber") ? specifiedPageNumber : uniqueID);

                int width;
                // The count of '#' is the field width. The matched text serves as the pattern in
                // ReplaceIgnoreCase, so every occurrence of that exact tag text is replaced at
                // once. '#' and the angle brackets have no special meaning in a default regex.
                if ((width = m.Groups["Tag"].Length) > 0) s = ReplaceIgnoreCase(s, m.Value, ToLZ(val, width));
                else s = ReplaceIgnoreCase(s, m.Value, Convert.ToString(val));
            }

            return s;
        }

        /// <summary>
        /// Replaces every '&lt;bookmark&gt;' in the template, ignoring case, with the bookmark name
        /// inserted literally, '$' included.
        /// </summary>
        public static string GetBookmarkName(string inputTemplate, string bookmarkName)
        {
            var s = inputTemplate;
            s = ReplaceIgnoreCase(s, @"<bookmark>", bookmarkName); // <bookmark> MUST have a value.
            return s;
        }

        /// <summary>
        /// Same as GetBookmarkName, but for the '&lt;Barcode&gt;' tag, matched in any case.
        /// </summary>
        public static string GetBarcodeName(string inputTemplate, string barcodeName)
        {
            var s = inputTemplate;
            s = ReplaceIgnoreCase(s, @"<Barcode>", barcodeName); // <barcode> MUST have a value.
            return s;
        }

        /// <summary>
        /// Replaces Ignore case.
        /// </summary>
        /// <param name="original">The original.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        /// <returns>A string.</returns>
        public static string ReplaceIgnoreCase(string original, string oldValue, string newValue)
        {
            // '$' starts a substitution in a .NET replacement string, so it is doubled to insert
            // the text literally: 'a$1' is inserted as 'a$1', not as group 1. oldValue is still
            // read as a regex pattern.
            newValue = newValue.Replace("$", "$$");
            return Regex.Replace(original, oldValue, newValue, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// To LZs.
        /// </summary>
        /// <param name="integerValue">The integer value.</param>
        /// <param name="returnStringLength">Length of the return string.</param>
        /// <returns>A string.</returns>
        private static string ToLZ(int integerValue, int returnStringLength)
        {
            // Pads with leading zeros or cuts to exactly returnStringLength characters. 7 with
            // length 3 gives '007', 42 with 2 gives '42', and 1234 with 2 keeps the first two
            // characters, '12'.
            var val = Convert.ToString(integerValue);
            return val.Length > returnStringLength
                ? val.Substring(0, returnStringLength)
                : val.Length < returnStringLength
                    ? new string('0', returnStringLength).Substring(0, returnStringLength - val.Length) + val
                    : val;
        }

        /// <summary>
        /// Is the page range valid.
        /// </summary>
        /// <param name="pageRange">The page range.</param>
        /// <returns>A bool.</returns>
        public static bool IsPageRangeValid(string pageRange)
        {
            // '*' stands for all pages. Otherwise only digits, '-' and ',' are allowed, and each
            // 'from-to' segment needs both numbers with from below to. '1-3,5' is valid, while
            // '3-3', '5-2', '-4' and 'a' are not.
            if (pageRange == "*")
            {
                return true;
            }

            bool isValid = false;
            if (Regex.IsMatch(pageRange, "^[0-9-,]*$"))
            {
                isValid = true;
                string[] segments = pageRange.Split(",".ToCharArray());

                string[] bounds;
                for (int i = 0; i < segments.Length; i++)
                {
                    string pageToParse = segments[i];
                    bounds = pageToParse.Split("-".ToCharArray());

                    // The empty-bound checks run before int.Parse. A segment like '4-' is
                    // therefore rejected by the short-circuit instead of throwing.
                    if (bounds.Length == 2 && (bounds[0] == "" || bounds[1] == "" || int.Parse(bounds[0]) >= int.Parse(bounds[1])))
                    {
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Whether or not the pageRange is a subset of the document's pageCount.
        /// </summary>
        /// <param name="totalPages">Count of total pages in document.</param>
        /// <param name="pageRange">The page range.</param>
        /// <returns>A bool if the document needs to be split anymore.</returns>
        public static bool IsDocInPageRange(int totalPages, string pageRange)
        {
            // Returns true when any segment reaches pages 1 to totalPages. With totalPages 5,
            // '7,4-9' is true through '4-9', while '7-9' and '0' are false. A non-numeric segment
            // makes int.Parse throw, so the range should first pass IsPageRangeValid.
            bool docInPageRange = false;
            if (pageRange == "*")
            {
                docInPageRange = true;
            }
            else
            {
                string[] pageArray = pageRange.Split(",".ToCharArray());
                foreach (string pageToParse in pageArray)
                {
                    string[] bounds = pageToParse.Split("-".ToCharArray());

                    // if x contains one input - eg (3)
                    if (bounds.Length == 1)
                    {
                        if (int.Parse(pageToParse) >= 1 && int.Parse(pageToParse) <= totalPages)
                        {
                            docInPageRange = true;
                        }
                    }

                    // if x contains two inputs - eg (3-6)
                    if (bounds.Length == 2)
                    {
                        // A range counts when it overlaps the document at all; it does not have to
                        // lie entirely inside it.
                        if (int.Parse(bounds[0]) <= totalPages && int.Parse(bounds[1]) >= 1)
                        {
                            docInPageRange = true;
                        }
                    }
                }
            }

            return docInPageRange;
        }

        /// <summary>
        /// Determines whether a page is in the given page range.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="pageRange">The page range.</param>
        /// <returns>bool if the page is in page range.</returns>
        public static bool IsPageInPageRange(int page, string pageRange)
        {
            // With page 4, '1-3,4' and '2-6' give true and '5-9' gives false. Every segment is
            // parsed even after a match, so a bad later segment still throws.
            bool pageInPageRange = false;
            if (pageRange == "*")
            {
                pageInPageRange = true;
            }
            else
            {
                string[] pageArray = pageRange.Split(",".ToCharArray());
                foreach (string pageToParse in pageArray)
                {
                    string[] bounds = pageToParse.Split("-".ToCharArray());

                    // if x contains one input - eg (3)
                    if (bounds.Length == 1)
                    {
                        if (int.Parse(pageToParse) == page) pageInPageRange = true;
                    }

                    // if x contains two inputs - eg (3-6)
                    if (bounds.Length == 2)
                    {
                        if (int.Parse(bounds[0]) <= page && int.Parse(bounds[1]) >= page) pageInPageRange = true;
                    }
                }
            }

            return pageInPageRange;
        }

        /// <summary>
        /// Updates the document range by adding a certain value.
        /// </summary>
        /// <param name="pageRange">The page range.</param>
        /// <param name="factor">The amount to update each page by.</param>
        /// <returns>An updated string.</returns>
        public static string UpdatePageRangeByAddition(string pageRange, int factor)
        {
            // Shifts every bound by factor. '1-3,5' with factor 2 gives '3-5,7', and with factor
            // -1 gives '0-2,4'. Each segment must start with a number for int.Parse, so '*' throws
            // here.
            string newPageRange = string.Empty;
            string[] pageArray = pageRange.Split(",".ToCharArray());
            foreach (string pageToParse in pageArray)
            {
                // A comma goes in before every segment except the first, so the output uses the
                // same separators as the input.
                if (newPageRange != string.Empty) newPageRange += ",";
                string[] bounds = pageToParse.Split("-".ToCharArray());
                newPageRange += (factor + int.Parse(bounds[0])).ToString();
                if (bounds.Length == 2)
                {
                    newPageRange += "-" + (factor + int.Parse(bounds[1])).ToString();
                }
            }

            return newPageRange;
        }

        /// <summary>
        /// Creates a dictionary of pages with the pages inside a certain Document's range.
        /// </summary>
        /// <param name="pageRange">The page range.</param>
        /// <param name="pageCount">The number of pages in the document.</param>
        /// <returns>A dictionary.</returns>
        public static Dictionary<int, bool> CreateDictionaryFromPageRange(string pageRange, int pageCount)
        {
            // Every value is true, and the keys are the selected pages. '*' gives 1 to pageCount,
            // for example 1, 2, 3 for pageCount 3. Otherwise pageCount is not consulted, so '2,8'
            // on a three-page document still yields keys 2 and 8.
            Dictionary<int, bool> pageDictionary;
            if (pageRange == "*")
            {
                pageDictionary = Enumerable.Range(1, pageCount).ToDictionary(x => x, y => true);
            }
            else
            {
                var pageList = new List<int>();
                string[] pageArray = pageRange.Split(",".ToCharArray());
                foreach (string pageToParse in pageArray)
                {
                    string[] bounds = pageToParse.Split("-".ToCharArray()); // format: int-int

                    int pageFrom = int.Parse(bounds[0]);

                    if (bounds.Length == 1)
                    {
                        pageList.Add(pageFrom);
                    }

                    // Enumerable.Range takes a start and a count. '3-6' gives count 6 - 3 + 1 = 4,
                    // which is pages 3, 4, 5 and 6. A reversed range such as '6-3' gives a
                    // negative count, and Enumerable.Range throws.
                    if (bounds.Length == 2)
                    {
                        // get the value of the second number as an integer
                        int pageTo = int.Parse(bounds[1]);

                        // add all numbers between the two numbers (inclusive).
                        pageList.AddRange(Enumerable.Range(pageFrom, (pageTo - pageFrom) + 1));
                    }
                }

                // A page that appears twice, as page 2 in "1-3,2", is kept once.
                pageDictionary = pageList.Distinct().ToDictionary(x => x, y => true);
            }

            return pageDictionary;
        }

        #endregion

        #region CheckSpelling methods
        /// <summary>
        /// Accepts dictionary names separated by ',' or '+', each naming a file '&lt;name&gt;.dct'
        /// in dictionaryFolder. 'eng,fra+deu' checks eng.dct, fra.dct and deu.dct, and returns
        /// NoDictionary at the first one missing. Names are used as given, so spaces around a
        /// separator become part of the file name.
        /// </summary>
        public static GdPictureStatus IsDictionaryValid(
            string dictionaries,
            string dictionaryFolder,
            IWelsavexLogger logger)
        {
            string dictionaryPath;

            if (string.IsNullOrWhiteSpace(dictionaries))
            {
                logger?.LogError($"Failed to check spelling. No dictionaries supplied.");
                return GdPictureStatus.NoDictionary;
            }

            string[] dictionaryList = dictionaries.Replace(',', '+').Split('+');
            foreach (var dictionary in dictionaryList)
            {
                dictionaryPath = Path.Combine(dictionaryFolder, dictionary + ".dct");

                if (!File.Exists(dictionaryPath))
                {
                    logger?.LogError($"Failed to check spelling. Dictionary '{dictionaryPath}' not found.");
                    return GdPictureStatus.NoDictionary;
                }
            }

            return GdPictureStatus.OK;
        }
        #endregion

        #region PDF Optimization methods
        /// <summary>
        /// Copies each reduction option from settings onto the reducer's configuration one to one,
        /// without range checks. Only the output PDF version does not come from settings; it is
        /// reset to the default.
        /// </summary>
        public static void SetGdPictureCompressPdfSettings(
            CompressPdfSettings settings,
            GdPicturePDFReducer reducer)
        {
            // Set OutputFormat to default.
            reducer.PDFReducerConfiguration.OutputFormat = PDFReducerPDFVersion.Default;
            reducer.PDFReducerConfiguration.RemoveAnnotations = settings.RemoveAnnotations;
            reducer.PDFReducerConfiguration.RemoveBlankPages = settings.RemoveBlankPages;
            reducer.PDFReducerConfiguration.RemoveBookmarks = settings.RemoveBookmarks;
            reducer.PDFReducerConfiguration.RemoveEmbeddedFiles = settings.RemoveEmbeddedFiles;
            reducer.PDFReducerConfiguration.RemoveFormFields = settings.RemoveFormFields;
            reducer.PDFReducerConfiguration.RemoveHyperlinks = settings.RemoveHyperlinks;
            reducer.PDFReducerConfiguration.RemoveJavaScript = settings.RemoveJavaScript;
            reducer.PDFReducerConfiguration.RemoveMetadata = settings.RemoveMetadata;
            reducer.PDFReducerConfiguration.RemovePageThumbnails = settings.RemovePageThumbnails;
            reducer.PDFReducerConfiguration.PackFonts = settings.PackFonts;
            reducer.PDFReducerConfiguration.PackDocument = settings.PackDocument;
            reducer.PDFReducerConfiguration.RecompressImages = settings.RecompressImages;
            reducer.PDFReducerConfiguration.EnableMRC = settings.EnableMRC;
            reducer.PDFReducerConfiguration.DownscaleResolutionMRC = settings.DownscaleResolutionMRC;
            reducer.PDFReducerConfiguration.PreserveSmoothing = settings.PreserveSmoothing;
            reducer.PDFReducerConfiguration.ImageQuality = settings.ImageQuality;
            reducer.PDFReducerConfiguration.DownscaleImages = settings.DownscaleImages;
            reducer.PDFReducerConfiguration.DownscaleResolution = settings.DownscaleResolution;
            reducer.PDFReducerConfiguration.EnableColorDetection = settings.EnableColorDetection;
            reducer.PDFReducerConfiguration.EnableCharRepair = settings.EnableCharRepair;
            reducer.PDFReducerConfiguration.EnableJPEG2000 = settings.EnableJPEG2000;
            reducer.PDFReducerConfiguration.EnableJBIG2 = settings.EnableJBIG2;
            reducer.PDFReducerConfiguration.JBIG2PMSThreshold = settings.JBIG2PMSThreshold;
        }
        #endregion

        #region Conversion methods
        /// <summary>
        /// Copies the shared conversion options onto a converter before a Convert call.
        /// ConvertToPDF and ConvertAttachmentsToOffice pass their own settings types here. Values
        /// are assigned as they are, with no validation.
        /// </summary>
        public static void SetGdPictureDocumentConverterSettings(
            ConversionSettings settings,
            GdPictureDocumentConverter converter)
        {
            converter.Author = settings.Author;
            converter.DocxImageQuality = settings.DocxImageQuality;
            converter.DropGdPictureAnnotations = settings.DropGdPictureAnnotations;
            converter.EmailInjectHeader = settings.EmailInjectHeader;
            converter.EmailPageHeight = settings.EmailPageHeight;
            converter.EmailPageMarginBottom = settings.EmailPageMarginBottom;
            converter.EmailPageMarginLeft = settings.EmailPageMarginLeft;
            converter.EmailPageMarginRight = settings.EmailPageMarginRight;
            converter.EmailPageMarginTop = settings.EmailPageMarginTop;
            converter.EmailPageWidth = settings.EmailPageWidth;
            converter.EmailPreferOnePage = settings.EmailPreferOnePage;
            converter.EnableICC = settings.EnableICC;
            converter.HtmlEmulationType = settings.HtmlEmulationType;
            converter.HtmlPageHeight = settings.HtmlPageHeight;
            converter.HtmlPageMarginBottom = settings.HtmlPageMarginBottom;
            converter.HtmlPageMarginLeft = settings.HtmlPageMarginLeft;
            converter.HtmlPageMarginRight = settings.HtmlPageMarginRight;
            converter.HtmlPageMarginTop = settings.HtmlPageMarginTop;
            converter.HtmlPageWidth = settings.HtmlPageWidth;
            converter.HtmlPreferCSSPageSize = settings.HtmlPreferCSSPageSize;
            converter.HtmlPreferOnePage = settings.HtmlPreferOnePage;
            converter.JBIG2PMSThreshold = settings.JBIG2PMSThreshold;
            converter.Keywords = settings.Keywords;
            converter.LoadOnlyFirstPage = settings.LoadOnlyFirstPage;
            converter.Metadata = settings.Metadata;
            converter.PageRange = settings.PageRange;
            converter.PdfBitonalImageCompression = settings.PdfBitonalImageCompression;
            converter.PdfColorImageCompression = settings.PdfColorImageCompression;
            converter.PdfEnableColorDetection = settings.PdfEnableColorDetection;
            converter.PdfEnableLinearization = settings.PdfEnableLinearization;
            converter.PdfForceImageDPI = settings.PdfForceImageDPI;
            converter.PdfImageQuality = settings.PdfImageQuality;
            converter.PdfUseDeflateOnJPEG = settings.PdfUseDeflateOnJPEG;
            converter.Producer = settings.Producer;
            converter.RasterizationDPI = settings.RasterizationDPI;
            converter.RenderSheetHeadersAndFooters = settings.RenderSheetHeadersAndFooters;
            converter.SplitExcelSheetsIntoPages = settings.SplitExcelSheetsIntoPages;
            converter.SpreadsheetBottomMarginOverride = settings.SpreadsheetBottomMarginOverride;
            converter.SpreadsheetLeftMarginOverride = settings.SpreadsheetLeftMarginOverride;
            converter.SpreadsheetMaximumContentHeightPerSheet = settings.SpreadsheetMaximumContentHeightPerSheet;
            converter.SpreadsheetMaximumContentWidthPerSheet = settings.SpreadsheetMaximumContentWidthPerSheet;
            converter.SpreadsheetPageHeightOverride = settings.SpreadsheetPageHeightOverride;
            converter.SpreadsheetPageWidthOverride = settings.SpreadsheetPageWidthOverride;
            converter.SpreadsheetRenderOnlyPrintArea = settings.SpreadsheetRenderOnlyPrintArea;
            converter.SpreadsheetRightMarginOverride = settings.SpreadsheetRightMarginOverride;
            converter.SpreadsheetTopMarginOverride = settings.SpreadsheetTopMarginOverride;
            converter.Subject = settings.Subject;
            converter.TiffEnableExifRotate = settings.TiffEnableExifRotate;
            converter.TimeoutMilliseconds = settings.TimeoutMilliseconds;
            converter.Title = settings.Title;
            converter.TxtFontBold = settings.TxtFontBold;
            converter.TxtFontFamily = settings.TxtFontFamily;
            converter.TxtFontItalic = settings.TxtFontItalic;
            converter.TxtFontSize = settings.TxtFontSize;
            converter.TxtHorizontalTextAlignment = settings.TxtHorizontalTextAlignment;
            converter.TxtPageHeight = settings.TxtPageHeight;
            converter.TxtPageMarginBottom = settings.TxtPageMarginBottom;
            converter.TxtPageMarginLeft = settings.TxtPageMarginLeft;
            converter.TxtPageMarginRight = settings.TxtPageMarginRight;
            converter.TxtPageMarginTop = settings.TxtPageMarginTop;
            converter.TxtPageWidth = settings.TxtPageWidth;
        }
        #endregion

        #region Imaging methods
        /// <summary>
        /// Applies the adjustments to image imageId in a fixed order: colour balance, deskew, ICM,
        /// line and hole-punch removal, rotation, resize, despeckle, crop, black-border crop, then
        /// 1-bpp conversion. The order matters, because crop coordinates refer to the image after
        /// rotation and resize, and the threshold runs on the final image.
        /// </summary>
        public static void SetGdPictureImagingSettings(
            PdfToImageSettings settings,
            GdPictureImaging imaging,
            int imageId)
        {
            // Each of brightness, contrast, saturation and gamma falls back to 0 when it is
            // outside -100 to 100. A value of 150 becomes 0, not 100.
            var brightness = settings.Brightness >= -100 && settings.Brightness <= 100
                ? settings.Brightness
                : 0;
            var contrast = settings.Contrast >= -100 && settings.Contrast <= 100
                ? settings.Contrast
                : 0;
            var saturation = settings.Saturation >= -100 && settings.Saturation <= 100
                ? settings.Saturation
                : 0;
            var gamma = settings.Gamma >= -100 && settings.Gamma <= 100
                ? settings.Gamma
                : 0;

            // All four values go in one call, so an out-of-range value resets only its own
            // adjustment, not the others.
            imaging.SetBCSG(imageId, brightness, contrast, saturation, gamma);

            if (settings.AutoDeskew) imaging.AutoDeskew(imageId);
            // EnableICM is set on the imaging object as a whole, not on imageId, and it is called
            // whether the flag is true or false.
            imaging.EnableICM(settings.EnableICM);
            // Only 1 and 2 are cast to LineRemoveOrientation; any other value, 0 included, skips
            // line removal.
            if (settings.RemoveLines <= 2 && settings.RemoveLines >= 1) imaging.RemoveLines(
                imageId,
                (LineRemoveOrientation)settings.RemoveLines);
            if (settings.RemoveHolePunch) imaging.RemoveHolePunch(imageId);

            // Rotation by angle takes precedence. RotationType is applied only when RotateByAngle
            // is false and RotationType is not the no-op value.
            if (settings.RotateByAngle) imaging.RotateAngle(imageId, settings.RotationAngle);
            else if (settings.RotationType != System.Drawing.RotateFlipType.RotateNoneFlipNone)
                imaging.Rotate(imageId, settings.RotationType);

            // Resizing needs both a positive width and a positive height; if either is 0 or less,
            // it is skipped.
            if (settings.ResizeNewHeight > 0 && settings.ResizeNewWidth > 0)
                imaging.Resize(
                    imageId,
                    settings.ResizeNewWidth,
                    settings.ResizeNewHeight,
                    settings.ResizeInterpolationMode);

            if (settings.Despeckle) imaging.FxDespeckle(imageId);
            if (settings.DespeckleMore) imaging.FxDespeckleMore(imageId);

            // Cropping happens only when all four values are 0 or more, so setting any one of them
            // to -1 turns it off.
            if (settings.CropHeight > -1 && settings.CropLeft > -1 && settings.CropTop > -1 &&
                settings.CropWidth > -1) imaging.Crop(
                imageId,
                settings.CropLeft,
                settings.CropTop,
                settings.CropWidth,
                settings.CropHeight);

            if (settings.CropBlackBorders) imaging.CropBlackBorders(imageId);
            if (settings.CropBlackBordersEx) imaging.CropBlackBordersEx(imageId);

            // Values from 0 to 255 become the byte threshold for the 1-bpp conversion; a value
            // such as -1 or 256 skips the conversion.
            if (settings.Threshold1Bpp >= 0 && settings.Threshold1Bpp <= 255)
                imaging.ConvertTo1Bpp(imageId, (byte)settings.Threshold1Bpp);
        }
        #endregion

        #region AnyfileToPdf methods
        /// <summary>
        /// Writes the document-information fields from settings into pdf. Any value that is null,
        /// empty or whitespace is skipped, so the PDF keeps its existing value for that field.
        /// </summary>
        public static void GetPDFWithAnyfileSettings(
            GdPicturePDF pdf,
            AnyfileToPdfSettings settings,
            IWelsavexLogger logger)
        {
            if (!string.IsNullOrWhiteSpace(settings.Author))
                pdf.SetAuthor(settings.Author);

            if (!string.IsNullOrWhiteSpace(settings.Title))
                pdf.SetTitle(settings.Title);

            if (!string.IsNullOrWhiteSpace(settings.Subject))
                pdf.SetSubject(settings.Subject);

            if (!string.IsNullOrWhiteSpace(settings.Keywords))
                pdf.SetKeywords(settings.Keywords);

            if (!string.IsNullOrWhiteSpace(settings.Producer))
                pdf.SetProducer(settings.Producer);

            if (!string.IsNullOrWhiteSpace(settings.Metadata))
                pdf.SetMetadata(settings.Metadata);
        }
        #endregion

        #region CheckRedact methods
        /// <summary>
        /// Writes one line per item using the item's ToString, and a null item gives an empty line.
        /// An existing file is replaced.
        /// </summary>
        public static void OutputText<T>(string outputPath, IEnumerable<T> list, IWelsavexLogger logger)
        {
            logger?.LogInformation("Generating text file: " + outputPath);
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append(item).AppendLine();
            }
            File.WriteAllText(outputPath, sb.ToString());
            logger?.LogInformation("Done generating text file.");
        }

        /// <summary>
        /// Each entry becomes '[key] [v1,v2]'. Page '2' with barcodes 'A' and 'B' gives '[2]
        /// [A,B]', and an empty list gives '[2] []'.
        /// </summary>
        public static void OutputTextForBarcodeList(
            string outputPath,
            Dictionary<string, List<string>> list,
            IWelsavexLogger logger)
        {
            logger?.LogInformation("Generating text file: " + outputPath);
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append("[" + item.Key + "] [" + string.Join(",", item.Value) + "]").AppendLine();
            }
            File.WriteAllText(outputPath, sb.ToString());
            logger?.LogInformation("Done generating text file.");
        }

        /// <summary>
        /// StringEnumConverter writes enum values as names instead of numbers. The whole list
        /// becomes one indented JSON array.
        /// </summary>
        public static void OutputJSON<T>(string outputPath, IEnumerable<T> list, IWelsavexLogger logger)
        {
            logger?.LogInformation("Generating JSON file: " + outputPath);
            string json = JsonConvert.SerializeObject(
                list,
                Newtonsoft.Json.Formatting.Indented,
                new StringEnumConverter());
            File.WriteAllText(outputPath, json);
            logger?.LogInformation("Done generating JSON file.");
        }

        public static void OutputXML<T>(string outputPath, IEnumerable<T> list, IWelsavexLogger logger)
        {
            logger?.LogInformation("Generating XML file: " + outputPath);

            // The serializer is built for List<T>, so the object passed in must be a List<T> at
            // run time. The StreamWriter overwrites outputPath.
            var serializer = new XmlSerializer(typeof(List<T>));
            using (TextWriter textWriter = new StreamWriter(outputPath))
            {
                serializer.Serialize(textWriter, list);
            }

            logger?.LogInformation("Done generating XML file.");
        }

        /// <summary>
        /// Maps the count dictionary onto DocInformation and serializes it as a single XML element.
        /// </summary>
        public static void OutputXMLForDictionary(
            string outputPath,
            Dictionary<string, int> list,
            IWelsavexLogger logger)
        {
            // A missing key leaves its count at 0, because TryGetValue sets the out value to its
            // default. For example, TotalPageCount 10 and NoTextOnlyPageCount 3 give PageCount 10,
            // ImagePages 3 and 0 for the other three counts.
            list.TryGetValue("TotalPageCount", out var pageCount);
            list.TryGetValue("TextDocPageCount", out var searchableTextPages);
            list.TryGetValue("NoTextPageCount", out var hiddenTextPages);
            list.TryGetValue("TextOnlyPageCount", out var visibleTextPages);
            list.TryGetValue("NoTextOnlyPageCount", out var imagePages);

            var l = new DocInformation
            {
                PageCount = pageCount,
                SearchableTextPages = searchableTextPages,
                HiddenTextPages = hiddenTextPages,
                VisibleTextPages = visibleTextPages,
                ImagePages = imagePages
            };

            logger?.LogInformation("Generating XML file: " + outputPath);

            var serializer = new XmlSerializer(typeof(DocInformation));
            using (TextWriter textWriter = new StreamWriter(outputPath))
            {
                serializer.Serialize(textWriter, l);
            }

            logger?.LogInformation("Done generating XML file.");
        }

        /// <summary>
        /// Outputs an XML file from Barcode List dictionary.
        /// </summary>
        /// <param name="outputPath">The output path.</param>
        /// <param name="list">The list as a dictionary.</param>
        /// <param name="logger"></param>
        public static void OutputXMLForBarcodeList(
            string outputPath,
            Dictionary<string, List<string>> list,
            IWelsavexLogger logger)
        {
            // The document is empty here, so DocumentElement is null. InsertBefore with a null
            // reference node appends the declaration as the first node. The output shape is
            // <docBarcodeList><page PageNumber="2"><barcode
            // barcodeValue="A"/></page></docBarcodeList>.
            var doc = new XmlDocument();
            var xmlDeclaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            var root = doc.DocumentElement;
            doc.InsertBefore(xmlDeclaration, root);

            var docBarcodeList = doc.CreateElement(string.Empty,
                "docBarcodeList",
                string.Empty);
            doc.AppendChild(docBarcodeList);

            foreach (var item in list)
            {
                // Page numbers and barcode values are written as attributes, so characters such as
                // '<' or '&' are escaped on save rather than parsed.
                var page = AddElement(doc, docBarcodeList, "page", null, logger);
                AddAttribute(doc, page, "PageNumber", item.Key, logger);
                foreach (var val in item.Value)
                {
                    var barcode = AddElement(doc, page, "barcode", null, logger);
                    AddAttribute(doc, barcode, "barcodeValue", val, logger);
                }
            }

            doc.Save(outputPath);
            logger?.LogInformation("Done generating XML file.");
        }

        /// <summary>
        /// A non-empty value would be assigned as InnerXml and parsed as markup. The callers here
        /// pass null, so the elements stay empty.
        /// </summary>
        private static XmlNode AddElement(XmlDocument xmlDoc, XmlNode node, string name, string value, IWelsavexLogger logger)
        {
            var result = xmlDoc.CreateElement(name);
            if (!string.IsNullOrEmpty(value))
            {
                result.InnerXml = value;
            }
            node.AppendChild(result);
            return result;
        }

        /// <summary>
        /// Value holds plain text, which XmlDocument escapes when it writes the file.
        /// </summary>
        private static XmlAttribute AddAttribute(XmlDocument xmlDoc, XmlNode node, string name, string value, IWelsavexLogger logger)
        {
            var result = xmlDoc.CreateAttribute(name);
            result.Value = value;
            node.Attributes.Append(result);
            return result;
        }

        /// <summary>
        /// Writes the lines from ToCsv in UTF-8, with a byte-order mark from Encoding.UTF8. Any
        /// ':,:' in a line is replaced by ',' first, so 'a:,:b' becomes 'a,b'. With the default
        /// header, an empty list makes ToCsv throw.
        /// </summary>
        public static void OutputCsv<T>(string outputPath, IEnumerable<T> list, IWelsavexLogger logger)
        {
            logger?.LogInformation("Generating CSV file: " + outputPath);
            var lines = ToCsv(list);
            using (var csvFinal = new StreamWriter(outputPath, false, Encoding.UTF8))
            {
                foreach (var line in lines)
                {
                    var cleaned = Regex.Replace(line, ":,:", ",");
                    csvFinal.WriteLine(cleaned);
                }
            }

            logger?.LogInformation("Done generating CSV file.");
        }

        public static void OutputCsvForBarcodeList(
            string outputPath,
            Dictionary<string, List<string>> list,
            IWelsavexLogger logger)
        {
            logger?.LogInformation("Generating CSV file: " + outputPath);
            // Each entry becomes a KeyValuePair, so the header is 'Key,Value' from its two
            // properties. Key '3' with values '123' and '456' gives the row "3","[123,456]". The
            // key is quoted because it starts with a digit, and the value because it contains a
            // comma.
            var lines = ToCsv(list.Select(x =>
                new KeyValuePair<string, string>(x.Key, "[" + string.Join(",", x.Value) + "]")));
            using (var csvFinal = new StreamWriter(outputPath, false, Encoding.UTF8))
            {
                foreach (var line in lines)
                {
                    var cleaned = Regex.Replace(line, ":,:", ",");
                    csvFinal.WriteLine(cleaned);
                }
            }

            logger?.LogInformation("Done generating CSV file.");
        }

        /// <summary>
        /// Builds CSV lines lazily from the public fields and then the public properties of T, read
        /// by reflection. The first line holds the names, then there is one line per object.
        /// Nothing runs until the result is enumerated, and objectlist is enumerated twice, once by
        /// First and once by the loop. With header false, no property is dropped.
        /// </summary>
        public static IEnumerable<string> ToCsv<T>(IEnumerable<T> objectlist, string separator = ",", bool header = true)
        {
            // The column order is whatever reflection returns for these calls, and fields always
            // come before properties.
            FieldInfo[] fields = typeof(T).GetFields();
            PropertyInfo[] properties = typeof(T).GetProperties();

            if (header)
            {
                // First throws on an empty list, so with header true the list must hold at least
                // one item.
                var sample = objectlist.First();
                var fieldCells = fields.Select(f => f.Name);
                // Rows then leave out the same properties as the header.
                properties = properties.Where(f => f.GetValue(sample) != null).ToArray();
                // A property that is null on the first object is dropped, even if later objects
                // have a value for it.
                var propertyCells = properties.Select(p => p.Name);
                yield return string.Join(separator, fieldCells.Concat(propertyCells).ToArray());
            }

            foreach (var o in objectlist)
            {
                var fieldCells = fields.Select(f =>
                {
                    // A null value becomes an empty cell rather than the text 'null'.
                    var val = f.GetValue(o) ?? "";
                    return val.ToString();
                });
                var propertyCells = properties.Select(p =>
                {
                    var val = p.GetValue(o, null) ?? "";
                    return val.ToString();
                });

                // Excel parses strings starting with equals signs as Formulae. For us this is not a prescribed behavior
                // Excel also parses . and - and + and / and : and " as potentially being dates.
                // The following will look for a single returned cell's result to see if it should be reformatted to make no data parsing in excel.

                var cells = fieldCells.Concat(propertyCells).ToArray();
                // Only the first two cells are examined. '%' becomes ':' first. A cell is then
                // quoted if it starts with '=', '-', '+', '/', a digit or a parenthesis, or looks
                // like 'h:mm', or contains any of , / : + - = or '.'. Examples: '=SUM(A1)' and
                // '10:30' are quoted, '50%' becomes "50:", and 'abc' stays as it is.
                for (var i = 0; i < cells.Length; i++)
                {
                    if (i == 0 || i == 1)
                    {
                        if (cells[i].Contains("%")) cells[i] = cells[i].Replace("%", ":");
                        if (cells[i].StartsWith("=")
                            || cells[i].StartsWith("-")
                            || cells[i].StartsWith("+")
                            || cells[i].StartsWith("/")
                            || Regex.IsMatch(cells[i], @"^([0-9]+:)")
                            || Regex.IsMatch(cells[i], @"^([01]?[0-9]|2[0-3]):[0-5][0-9]$")
                            || Regex.IsMatch(cells[i], @"^[+(\d)]")
                        )
                        {
                            cells[i] = $"\"{cells[i]}\"";
                        }
                        else
                        {
                            if (cells[i].Contains(",")
                                || cells[i].Contains("/")
                                || cells[i].Contains(":")
                                || cells[i].Contains("+")
                                || cells[i].Contains("-")
                                || cells[i].Contains("=")
                                || cells[i].Contains("."))
                                cells[i] = $"\"{cells[i]}\"";
                        }
                    }
                }

                yield return string.Join(separator, cells);
            }
        }
        #endregion

        #region CheckRedact methods
        /// <summary>
        /// Tests a pattern by running it once against an empty string. Any exception, whether from
        /// a syntax error or a null pattern, means false.
        /// </summary>
        public static bool IsRegexValid(string regex)
        {
            try
            {
                Regex.Match(string.Empty, regex);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds one alternation from Pattern and the lines of a text file. Pattern stays a
        /// regular expression, each non-blank line is escaped so it matches literally, and all are
        /// joined with '|'. Pattern '\d{4}' with lines 'a.b' and 'c' gives '\d{4}|a\.b|c'. On every
        /// non-OK return, finalRegex is left as Pattern.
        /// </summary>
        public static GdPictureStatus FormatRegex(
            string Pattern,
            string RedactedTermsPath,
            out string finalRegex,
            IWelsavexLogger logger = null)
        {
            // Set the finalregex equal to the string itself for the sake of the returns in the non-redact cases.
            finalRegex = Pattern;

            // At least one source of search text is required: a pattern, a terms file, or both.
            if (string.IsNullOrWhiteSpace(Pattern) && string.IsNullOrWhiteSpace(RedactedTermsPath))
            {
                logger?.LogError("Check failed: No operations set.");
                return GdPictureStatus.InvalidParameter;
            }

            if (!string.IsNullOrWhiteSpace(Pattern))
            {
                if (!IsRegexValid(finalRegex))
                {
                    logger?.LogError($"Check failed: Invalid Regex string supplied.");
                    return GdPictureStatus.InvalidParameter;
                }
            }

            if (string.IsNullOrWhiteSpace(RedactedTermsPath))
            {
                logger?.LogDebug($"Check contains no list.");
                return GdPictureStatus.OK;
            }

            // Only a file that GetDocumentFormat reports as plain text is accepted as the terms
            // list.
            if (GdPictureDocumentUtilities.GetDocumentFormat(RedactedTermsPath) != DocumentFormat.DocumentFormatTXT)
            {
                logger?.LogError("Check failed: Redacted Terms newline-delimited list must be in a text file.");
                return GdPictureStatus.InvalidParameter;
            }

            // A missing or unreadable file yields null and is treated like an empty list. That
            // gives InvalidParameter when there is no Pattern, and OK with Pattern alone
            // otherwise.
            var newRedactedTerms = GetTextFromFile(RedactedTermsPath, logger);
            if (string.IsNullOrWhiteSpace(Pattern) && string.IsNullOrWhiteSpace(newRedactedTerms))
            {
                logger?.LogError("Check failed: Redacted terms list found nothing to search for.");
                return GdPictureStatus.InvalidParameter;
            }

            if (string.IsNullOrWhiteSpace(newRedactedTerms))
            {
                logger?.LogDebug($"No items in redact terms list.");
                return GdPictureStatus.OK;
            }

            var strList = new List<string>();
            // Pattern, when given, comes first in the alternation, ahead of the listed terms.
            if (!string.IsNullOrWhiteSpace(Pattern))
            {
                strList.Add(Pattern);
            }
            try
            {
                // Splitting on each '\r' and '\n' separately turns a Windows line end into an
                // empty item, which the blank check below skips.
                var s = Regex.Split(newRedactedTerms, @"[\n\r]");
                foreach (var line in s)
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    strList.Add(Regex.Escape(line));
                }
            }
            catch (System.Exception e)
            {
                logger?.LogError("Failed to get check items with error: " + e.Message);
                return GdPictureStatus.InvalidParameter;
            }

            finalRegex = string.Join("|", strList);

            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Returns through finalRegexList one key per search item, each starting with a count of 0:
        /// Pattern if given and valid, then each distinct non-blank line of the terms file. Pattern
        /// 'x+' with lines 'cat', 'dog', 'cat' gives the keys 'x+', 'cat' and 'dog'. The dictionary
        /// is never null, even on failure.
        /// </summary>
        public static GdPictureStatus ListRegex(
            string Pattern,
            string EnumeratingTermsPath,
            out Dictionary<string, int> finalRegexList,
            IWelsavexLogger logger = null)
        {
            finalRegexList = new Dictionary<string, int>();
            var newRedactedTerms = string.Empty;
            // The terms file is read only when a path is given, and GetDocumentFormat must report
            // it as plain text.
            if (!string.IsNullOrWhiteSpace(EnumeratingTermsPath))
            {
                if (GdPictureDocumentUtilities.GetDocumentFormat(EnumeratingTermsPath) != DocumentFormat.DocumentFormatTXT)
                {
                    logger?.LogError("Check failed: Redacted Terms newline-delimited list must be in a text file.");
                    return GdPictureStatus.InvalidParameter;
                }

                newRedactedTerms = GetTextFromFile(EnumeratingTermsPath, logger);
            }

            // Fails when there is no Pattern and there is either no path or a blank file.
            if (string.IsNullOrWhiteSpace(Pattern) && (string.IsNullOrWhiteSpace(EnumeratingTermsPath) ||
                string.IsNullOrWhiteSpace(newRedactedTerms)))
            {
                logger?.LogError($"Count search failed: No text to match - no Regex string or Redacted Terms found.");
                return GdPictureStatus.InvalidParameter;
            }

            if (!string.IsNullOrWhiteSpace(Pattern))
            {
                try
                {
                    // The pattern is compiled against an empty string to validate it before it
                    // becomes a key.
                    Regex.Match(string.Empty, Pattern);
                    finalRegexList.Add(Pattern, 0);
                }
                catch
                {
                    logger?.LogError($"Check failed: Invalid Regex string supplied.");
                    return GdPictureStatus.InvalidParameter;
                }
            }

            if (!string.IsNullOrWhiteSpace(newRedactedTerms))
            {
                try
                {
                    string[] newlineItems = Regex.Split(newRedactedTerms, @"[\n\r]");
                    foreach (string item in newlineItems)
                    {
                        // Keys are the raw terms, not escaped ones. A term whose escaped form
                        // equals Pattern is skipped, and a term already in the list is counted once.
                        if (string.IsNullOrWhiteSpace(item) || Regex.Escape(item) == Pattern) continue;
                        finalRegexList.TryAdd(item, 0);
                    }
                }
                catch (System.Exception e)
                {
                    logger?.LogError("Failed to get count results with error: " + e.Message);
                    return GdPictureStatus.InvalidParameter;
                }
            }

            if (finalRegexList.Count == 0)
            {
                logger?.LogError($"Count search failed: Regex search and redacted terms list yielded nothing to search for.");
                return GdPictureStatus.InvalidParameter;
            }

            return GdPictureStatus.OK;
        }
        #endregion

        #region ConvertToOffice Methods
        /// <summary>
        /// Returns true when the input format already is the requested output type, and logs that
        /// as a failed conversion. PPTX, SVG and XLSX are compared with their own formats. Every
        /// other output type is compared with DOCX, so a DOCX input with any such output type gives
        /// true.
        /// </summary>
        public static bool IsOfficeInputOutputMatching(
            DocumentFormat inputFormat,
            OfficeTypes outputFileType,
            IWelsavexLogger logger = null)
        {
            bool invalid = false;
            switch (outputFileType)
            {
                case OfficeTypes.PPTX:
                    if (inputFormat == DocumentFormat.DocumentFormatPPTX)
                    {
                        logger?.LogError($"Conversion failed. Input and output are both of type '{outputFileType}'.");
                        invalid = true;
                    }
                    break;
                case OfficeTypes.SVG:
                    if (inputFormat == DocumentFormat.DocumentFormatSVG)
                    {
                        logger?.LogError($"Conversion failed. Input and output are both of type '{outputFileType}'.");
                        invalid = true;
                    }
                    break;
                case OfficeTypes.XLSX:
                    if (inputFormat == DocumentFormat.DocumentFormatXLSX)
                    {
                        logger?.LogError($"Conversion failed. Input and output are both of type '{outputFileType}'.");
                        invalid = true;
                    }
                    break;
                default:
                    if (inputFormat == DocumentFormat.DocumentFormatDOCX)
                    {
                        logger?.LogError($"Conversion failed. Input and output are both of type '{outputFileType}'.");
                        invalid = true;
                    }
                    break;
            }
            return invalid;
        }
        #endregion
        
        /// <summary>
        /// Makes a new settings object with each listed property copied over, so a caller can
        /// change the copy without touching the original. ConvertAttachmentsToOffice does this with
        /// ConvertEmailAttachmentsToOffice. A property added to the class must also be added here,
        /// or the copy keeps its default for it.
        /// </summary>
        public static ConvertToOfficeSettings CopyConvertToOfficeSettings(ConvertToOfficeSettings settings)
        {
            var newSettings = new ConvertToOfficeSettings();
            newSettings.OutputFileType = settings.OutputFileType;
            newSettings.Author = settings.Author;
            newSettings.Subject = settings.Subject;
            newSettings.Title = settings.Title;
            newSettings.Keywords = settings.Keywords;
            newSettings.Producer = settings.Producer;
            newSettings.Metadata = settings.Metadata;
            newSettings.DocxImageQuality = settings.DocxImageQuality;
            newSettings.DropGdPictureAnnotations = settings.DropGdPictureAnnotations;
            newSettings.EmailInjectHeader = settings.EmailInjectHeader;
            newSettings.EmailPageHeight = settings.EmailPageHeight;
            newSettings.EmailPageMarginBottom = settings.EmailPageMarginBottom;
            newSettings.EmailPageMarginLeft = settings.EmailPageMarginLeft;
            newSettings.EmailPageMarginRight = settings.EmailPageMarginRight;
            newSettings.EmailPageMarginTop = settings.EmailPageMarginTop;
            newSettings.EmailPageWidth = settings.EmailPageWidth;
            newSettings.EmailPreferOnePage = settings.EmailPreferOnePage;
            newSettings.EnableICC = settings.EnableICC;
            newSettings.HtmlEmulationType = settings.HtmlEmulationType;
            newSettings.HtmlPageHeight = settings.HtmlPageHeight;
            newSettings.HtmlPageMarginBottom = settings.HtmlPageMarginBottom;
            newSettings.HtmlPageMarginLeft = settings.HtmlPageMarginLeft;
            newSettings.HtmlPageMarginRight = settings.HtmlPageMarginRight;
            newSettings.HtmlPageMarginTop = settings.HtmlPageMarginTop;
            newSettings.HtmlPageWidth = settings.HtmlPageWidth;
            newSettings.HtmlPreferCSSPageSize = settings.HtmlPreferCSSPageSize;
            newSettings.HtmlPreferOnePage = settings.HtmlPreferOnePage;
            newSettings.JBIG2PMSThreshold = settings.JBIG2PMSThreshold;
            newSettings.LoadOnlyFirstPage = settings.LoadOnlyFirstPage;
            newSettings.PageRange = settings.PageRange;
            newSettings.PdfBitonalImageCompression = settings.PdfBitonalImageCompression;
            newSettings.PdfColorImageCompression = settings.PdfColorImageCompression;
            newSettings.PdfEnableColorDetection = settings.PdfEnableColorDetection;
            newSettings.PdfEnableLinearization = settings.PdfEnableLinearization;
            newSettings.PdfForceImageDPI = settings.PdfForceImageDPI;
            newSettings.PdfImageQuality = settings.PdfImageQuality;
            newSettings.PdfUseDeflateOnJPEG = settings.PdfUseDeflateOnJPEG;
            newSettings.RasterizationDPI = settings.RasterizationDPI;
            newSettings.RenderSheetHeadersAndFooters = settings.RenderSheetHeadersAndFooters;
            newSettings.SplitExcelSheetsIntoPages = settings.SplitExcelSheetsIntoPages;
            newSettings.SpreadsheetBottomMarginOverride = settings.SpreadsheetBottomMarginOverride;
            newSettings.SpreadsheetLeftMarginOverride = settings.SpreadsheetLeftMarginOverride;
            newSettings.SpreadsheetMaximumContentHeightPerSheet = settings.SpreadsheetMaximumContentHeightPerSheet;
            newSettings.SpreadsheetMaximumContentWidthPerSheet = settings.SpreadsheetMaximumContentWidthPerSheet;
            newSettings.SpreadsheetPageHeightOverride = settings.SpreadsheetPageHeightOverride;
            newSettings.SpreadsheetPageWidthOverride = settings.SpreadsheetPageWidthOverride;
            newSettings.SpreadsheetRenderOnlyPrintArea = settings.SpreadsheetRenderOnlyPrintArea;
            newSettings.SpreadsheetRightMarginOverride = settings.SpreadsheetRightMarginOverride;
            newSettings.SpreadsheetTopMarginOverride = settings.SpreadsheetTopMarginOverride;
            newSettings.TiffEnableExifRotate = settings.TiffEnableExifRotate;
            newSettings.TimeoutMilliseconds = settings.TimeoutMilliseconds;
            newSettings.TrackOfficeDocumentRevisions = settings.TrackOfficeDocumentRevisions;
            newSettings.TxtFontBold = settings.TxtFontBold;
            newSettings.TxtFontFamily = settings.TxtFontFamily;
            newSettings.TxtFontItalic = settings.TxtFontItalic;
            newSettings.TxtFontSize = settings.TxtFontSize;
            newSettings.TxtHorizontalTextAlignment = settings.TxtHorizontalTextAlignment;
            newSettings.TxtPageHeight = settings.TxtPageHeight;
            newSettings.TxtPageMarginBottom = settings.TxtPageMarginBottom;
            newSettings.TxtPageMarginLeft = settings.TxtPageMarginLeft;
            newSettings.TxtPageMarginRight = settings.TxtPageMarginRight;
            newSettings.TxtPageMarginTop = settings.TxtPageMarginTop;
            newSettings.TxtPageWidth = settings.TxtPageWidth;
            // The copy starts with the caller's attachment settings. ConvertAttachmentsToOffice
            // then overrides ConvertEmailAttachmentsToOffice on it afterwards.
            newSettings.ConvertEmailAttachmentsToOffice = settings.ConvertEmailAttachmentsToOffice;
            newSettings.EmailAttachmentsFilter = settings.EmailAttachmentsFilter;
            return newSettings;
        }
    }
}
