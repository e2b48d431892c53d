/*
 * Runs one document job through the GdPicture wrapper library, chosen by the operation in the job
 * arguments, and turns the wrapper's status into a process-style result: 0 for success, 1 for
 * failure. The constructor registers the licence key, then Process sends control to one handler.
 * Each handler copies the relevant job arguments into a settings object, creates a fresh library
 * instance and makes one wrapper call. When the trial flag is set, many handlers stamp a banner
 * annotation on every page. Some stamp a temporary copy of the input before processing and delete
 * it afterwards; others write to a temporary file and stamp it page by page into the real target.
 * The job arguments, logger and trial flag are fixed at construction and shared by all handlers.
 */
using Welsavex.GdPicture;
using Welsavex.Logging.Abstractions;
using GdPicture14;
using GdPicture14.Annotations;
using System;
using System.Drawing;
using System.IO;

namespace GdPictureJobs
{
    /// <summary>
    /// Holds one job's settings for its whole life and exposes only Process, so a caller builds it
    /// with the arguments and then asks for a single status code; every handler below reads the
    /// same three fields and keeps no other state between calls.
    /// </summary>
    internal sealed class GdPictureController
    {
        /// <summary>
        /// Supplies the source and target paths, the temp folder, the debug flag and all
        /// per-operation options; the reference never changes, but PdfToText writes PageRange back
        /// into this object in trial mode, so later readers of the same arguments see that value.
        /// </summary>
        private readonly GdPictureJobArgs jobArgs;
        /// <summary>
        /// Passed down into every wrapper call and the stamping and delete helpers, so all messages
        /// for one job go to the same sink.
        /// </summary>
        private readonly IWelsavexLogger logger;
        /// <summary>
        /// Chooses between plain processing and the trial path, where pages are stamped and extra
        /// temporary files are created under jobArgs.Temp and removed again.
        /// </summary>
        private readonly bool isTrial;

        /// <summary>
        /// Stores the inputs before registering the licence, so the key is in place before Process
        /// can reach any GdPicture call.
        /// </summary>
        internal GdPictureController(GdPictureJobArgs jobArgs, IWelsavexLogger logger, bool isTrial)
        {
            this.jobArgs = jobArgs;
            this.logger = logger;
            this.isTrial = isTrial;
            // Runs once per instance; several handlers call it again on their own before doing
            // their work.
            InitialiseLicenceManager();
        }

        /// <summary>
        /// Maps the operation value to exactly one handler and returns that handler's code
        /// unchanged; handlers return 0 on success and 1 on failure, and any exception a handler
        /// does not catch itself leaves this method and reaches the caller.
        /// </summary>
        internal int Process()
        {
            switch (jobArgs.Operation)
            {
                case GdPictureJobArgs.GdPictureOperations.PDFAConversion:
                    return ConvertToPdfa();
                case GdPictureJobArgs.GdPictureOperations.PDFCompression:
                    return CompressDocument();
                case GdPictureJobArgs.GdPictureOperations.ValidatePDFA:
                    return ValidatePdfa();
                case GdPictureJobArgs.GdPictureOperations.LinearizePDF:
                    return LinearizePdf();
                case GdPictureJobArgs.GdPictureOperations.ConvertAny:
                    return ConvertAny();
                case GdPictureJobArgs.GdPictureOperations.CombineAny:
                    return CombineAny();
                case GdPictureJobArgs.GdPictureOperations.MergePDF:
                    return MergePdfs();
                case GdPictureJobArgs.GdPictureOperations.PDFtoJPEG:
                    return PdfToJPEG();
                case GdPictureJobArgs.GdPictureOperations.PDFtoPNG:
                    return PdfToPNG();
                case GdPictureJobArgs.GdPictureOperations.PDFtoTIFF:
                    return PdfToTIFF();
                case GdPictureJobArgs.GdPictureOperations.PDFtoTXT:
                    return PdfToText();
                case GdPictureJobArgs.GdPictureOperations.OCRPDF:
                    return OCRPdf();
                case GdPictureJobArgs.GdPictureOperations.PDFPortfolio:
                    return CreatePdfPortfolio();
                case GdPictureJobArgs.GdPictureOperations.SmartRedaction:
                    return SmartRedaction();
                case GdPictureJobArgs.GdPictureOperations.DetectSignatures:
                    return DetectSignatures();
                case GdPictureJobArgs.GdPictureOperations.GetKeyValuePairs:
                    return GetKeyValuePairs();
                case GdPictureJobArgs.GdPictureOperations.PatternRedaction:
                    return PatternRedaction();
                case GdPictureJobArgs.GdPictureOperations.PatternHighlight:
                    return PatternHighlight();
                case GdPictureJobArgs.GdPictureOperations.PatternEnumeration:
                    return PatternEnumeration();
                case GdPictureJobArgs.GdPictureOperations.GetDocInformation:
                    return GetDocumentInformation();
                case GdPictureJobArgs.GdPictureOperations.SplitPdf:
                    return SplitPdf();
                case GdPictureJobArgs.GdPictureOperations.SplitByBarcode:
                    return SplitByBarcode();
                case GdPictureJobArgs.GdPictureOperations.ConvertToOffice:
                    return ConvertToOffice();
                case GdPictureJobArgs.GdPictureOperations.ConvertAnyToOffice:
                    return ConvertAnyToOffice();
                case GdPictureJobArgs.GdPictureOperations.ZipFolders:
                    return ZipFolders();
                // An operation value with no case here is logged as an error with its value filled
                // into the resource message and reported as the ordinary failure code 1, not
                // thrown.
                default:
                    logger.LogError(string.Format(Resources.GdPictureClient.UnSupported_Gdpicture_Operation, jobArgs.Operation));
                    return 1;
            }
        }

        /// <summary>
        /// Registers the licence key from the resources with a new LicenseManager; the manager
        /// object is not kept, so only the registration call itself matters to later work.
        /// </summary>
        private void InitialiseLicenceManager()
        {
            LicenseManager licenseManager = new LicenseManager();

            // The key string comes from the resource file and is also handed to each
            // GdPictureLibrary instance below.
            licenseManager.RegisterKEY(Resources.GdPictureClient.GdPictureLicense);
        }

        /// <summary>
        /// Builds a new wrapper instance on every call and hands it the same licence resource, so
        /// no wrapper object or its internal state is shared between handlers or between repeated
        /// calls.
        /// </summary>
        private GdPictureLibrary GetGdPictureLibraryInstance()
        {
            var gdPictureLibrary = new GdPictureLibrary(Resources.GdPictureClient.GdPictureLicense);
            return gdPictureLibrary;
        }

        /// <summary>
        /// Converts a PDF to PDF/A at the conformance level in jobArgs.Version; in trial mode the
        /// conversion runs on a stamped temporary copy, and that copy is deleted after the wrapper
        /// returns, whatever the result.
        /// </summary>
        private int ConvertToPdfa()
        {
            // In trial mode this is the last stamped temp file, not jobArgs.Source; otherwise it
            // is the source path itself.
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            // The integer Version is cast straight to PdfConversionConformance, and a C# enum cast
            // does not check the value, so the number must match a member of that enum for the
            // intended level to be chosen.
            var pdfToPdfaSettings = new PdfToPdfaSettings
            {
                Version = (PdfConversionConformance)jobArgs.Version,
                AllowRasterization = jobArgs.AllowRasterization,
                AllowVectorization = jobArgs.AllowVectorization
            };
            // Only an exact GdPictureStatus.OK counts as success; every other status becomes 1.
            var res = gdPictureLibrary.ConvertPdfToPdfa(sourceFile, jobArgs.Target, pdfToPdfaSettings, logger);
            var success = res == GdPictureStatus.OK;

            int retVal = (success == true) ? 0 : 1;

            // Removes only the stamped copy made by GetSourceFile; on a successful stamp that path
            // lies under jobArgs.Temp, so the original source file stays.
            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Compresses a PDF with the reduction options from the job arguments; it is the only
        /// input-stamping handler that wraps the wrapper call in try/catch, so an exception here
        /// becomes code 1 with a debug log instead of escaping from Process.
        /// </summary>
        private int CompressDocument()
        {
            // Registers the licence again even though the constructor already did.
            InitialiseLicenceManager();

            var sourceFile = GetSourceFile();

            // Trial runs log the warning message before stamping so it appears ahead of any
            // stamping output.
            if (isTrial)
                logger.LogInformation(Resources.GdPictureClient.WarningLogMessage);

            GdPictureStatus res;
            int retVal;

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();
            // The status starts as OK so the variable has a value before the try block assigns the
            // real result.
            res = GdPictureStatus.OK;//set to OK for the start of the job

            // Each option is copied one to one from the job arguments; ImageQuality is the only
            // value cast, from the job's type into PDFReducerImageQuality, so its number must
            // match a member of that enum.
            var compressPdfSettings = new CompressPdfSettings
            {
                RemoveAnnotations = jobArgs.RemoveAnnotations,
                RemoveBlankPages = jobArgs.RemoveBlankPages,
                RemoveBookmarks = jobArgs.RemoveBookmarks,
                RemoveEmbeddedFiles = jobArgs.RemoveEmbeddedFiles,
                RemoveFormFields = jobArgs.RemoveFormFields,
                RemoveHyperlinks = jobArgs.RemoveHyperlinks,
                RemoveJavaScript = jobArgs.RemoveJavaScript,
                RemoveMetadata = jobArgs.RemoveMetadata,
                RemovePageThumbnails = jobArgs.RemovePageThumbnails,
                PackDocument = jobArgs.PackDocument,
                PackFonts = jobArgs.PackFonts,
                RecompressImages = jobArgs.RecompressImages,
                EnableMRC = jobArgs.EnableMRC,
                DownscaleResolutionMRC = jobArgs.DownscaleResolutionMRC,
                PreserveSmoothing = jobArgs.PreserveSmoothing,
                ImageQuality = (PDFReducerImageQuality)jobArgs.ImageQuality,
                DownscaleImages = jobArgs.DownscaleImages,
                DownscaleResolution = jobArgs.DownscaleResolution,
                EnableColorDetection = jobArgs.EnableColorDetection,
                EnableCharRepair = jobArgs.EnableCharRepair,
                EnableJPEG2000 = jobArgs.EnableJPEG2000,
                EnableJBIG2 = jobArgs.EnableJBIG2,
                JBIG2PMSThreshold = jobArgs.JBIG2PMSThreshold
            };

            try
            {
                // Success and failure are both logged at debug level with the source path and the
                // returned status filled into the resource format strings.
                res = gdPictureLibrary.CompressPdf(sourceFile, jobArgs.Target, compressPdfSettings, logger);
                if (res == GdPictureStatus.OK)
                {
                    retVal = 0;
                    logger.LogDebug(string.Format(Resources.GdPictureClient.PdfCompression_Success, sourceFile, res));
                }
                else
                {
                    retVal = 1;
                    logger.LogDebug(string.Format(Resources.GdPictureClient.PdfCompression_Failed, sourceFile, res));
                }
            }
            catch (Exception ex)
            {
                // A thrown exception is treated exactly like a failed status for the return value.
                retVal = 1;
                // With the debug flag the stack trace is appended to the message; without it only
                // the exception message is logged, both at debug level.
                if (jobArgs.Debug)
                    logger.LogDebug(Resources.GdPictureClient.PdfCompression_Exception + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                else
                    logger.LogDebug(Resources.GdPictureClient.PdfCompression_Exception + Environment.NewLine + ex.Message);
            }

            // The stamped copy is removed after both the success path and the exception path,
            // because this step sits outside the try/catch.
            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Checks a PDF against the PDF/A version in PdfValidationVersion, writing results into
        /// ReportFolder through the wrapper; only when the check passes is the source copied
        /// unchanged to the target. No trial stamping or deletion takes place here.
        /// </summary>
        private int ValidatePdfa()
        {
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            // Unlike the other wrapper calls this returns a bool, not a GdPictureStatus.
            var success = gdPictureLibrary.ValidatePdfa(jobArgs.Source, jobArgs.ReportFolder, jobArgs.PdfValidationVersion, logger);

            int retVal;

            if (success == true)
            {

                try
                {
                    // The two-argument File.Copy throws when the target already exists, which
                    // lands in the catch below and turns a valid document into result 1.
                    File.Copy(jobArgs.Source, jobArgs.Target);
                    logger.LogInformation(Resources.GdPictureClient.ValidatePdfa_SucessInfoMessage + jobArgs.Source + Resources.GdPictureClient.ValidatePdfa_SucessInfoMessageToFind + jobArgs.Target + Resources.GdPictureClient.ValidatePdfa_SucessInfoMessageCopied);
                    retVal = 0;
                }
                catch (Exception e)
                {
                    // Copy errors are logged with the target path and the exception message and
                    // reported as failure.
                    logger.LogError(Resources.GdPictureClient.ValidatePdfa_ErrorOutputting + jobArgs.Target + Resources.GdPictureClient.ValidatePdfa_ErrorOutputting_Message + e.Message);
                    retVal = 1;
                }
            }
            else
            {
                // A failed validation returns 1 without a log line from this method; any detail
                // comes from the wrapper's own logging.
                retVal = 1;
            }


            return retVal;
        }

        /// <summary>
        /// Linearises a PDF using the PackDocument and EnableCompression flags; trial mode works on
        /// a stamped copy and deletes that copy afterwards.
        /// </summary>
        private int LinearizePdf()
        {
            // Registers the licence again before the input is stamped.
            InitialiseLicenceManager();

            int retVal;
            var sourceFile = GetSourceFile();

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            // Both flags are passed through as given; this handler builds no settings object.
            var res = gdPictureLibrary.LinearizePdf(sourceFile, jobArgs.Target, jobArgs.PackDocument, jobArgs.EnableCompression, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Converts a single file of any supported type to PDF using the full set of AnyfileToPdf
        /// options. In trial mode the wrapper writes to a temporary PDF, which is then stamped page
        /// by page into jobArgs.Target and removed.
        /// </summary>
        private int ConvertAny()
        {
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();
            // Starts at 0 so a non-trial success needs no further assignment; only the failure
            // branch and the trial stamp can change it.
            int retVal = 0;

            // All options are copied one to one from the job arguments; CombineAny builds the same
            // set, so a new option has to be added in both places to reach both operations.
            AnyfileToPdfSettings anyfileToPdfSettings = new AnyfileToPdfSettings
            {
                ConvertEmailAttachments = jobArgs.ConvertEmailAttachments,
                AttachEmailAttachmentsToPdf = jobArgs.AttachEmailAttachmentsToPdf,
                Author = jobArgs.Author,
                Subject = jobArgs.Subject,
                Title = jobArgs.Title,
                Keywords = jobArgs.Keywords,
                Producer = jobArgs.Producer,
                Metadata = jobArgs.Metadata,
                DocxImageQuality = jobArgs.DocxImageQuality,
                DropGdPictureAnnotations = jobArgs.DropGdPictureAnnotations,
                EmailInjectHeader = jobArgs.EmailInjectHeader,
                EmailPageHeight = jobArgs.EmailPageHeight,
                EmailPageMarginBottom = jobArgs.EmailPageMarginBottom,
                EmailPageMarginLeft = jobArgs.EmailPageMarginLeft,
                EmailPageMarginRight = jobArgs.EmailPageMarginRight,
                EmailPageMarginTop = jobArgs.EmailPageMarginTop,
                EmailPageWidth = jobArgs.EmailPageWidth,
                EmailPreferOnePage = jobArgs.EmailPreferOnePage,
                EnableICC = jobArgs.EnableICC,
                HtmlEmulationType = jobArgs.HtmlEmulationType,
                HtmlPageHeight = jobArgs.HtmlPageHeight,
                HtmlPageMarginBottom = jobArgs.HtmlPageMarginBottom,
                HtmlPageMarginLeft = jobArgs.HtmlPageMarginLeft,
                HtmlPageMarginRight = jobArgs.HtmlPageMarginRight,
                HtmlPageMarginTop = jobArgs.HtmlPageMarginTop,
                HtmlPageWidth = jobArgs.HtmlPageWidth,
                HtmlPreferCSSPageSize = jobArgs.HtmlPreferCSSPageSize,
                HtmlPreferOnePage = jobArgs.HtmlPreferOnePage,
                JBIG2PMSThreshold = jobArgs.JBIG2PMSThreshold,
                LoadOnlyFirstPage = jobArgs.LoadOnlyFirstPage,
                PageRange = jobArgs.PageRange,
                PdfBitonalImageCompression = jobArgs.PdfBitonalImageCompression,
                PdfColorImageCompression = jobArgs.PdfColorImageCompression,
                PdfEnableColorDetection = jobArgs.PdfEnableColorDetection,
                PdfEnableLinearization = jobArgs.PdfEnableLinearization,
                PdfForceImageDPI = jobArgs.PdfForceImageDPI,
                PdfImageQuality = jobArgs.PdfImageQuality,
                PdfUseDeflateOnJPEG = jobArgs.PdfUseDeflateOnJPEG,
                RasterizationDPI = jobArgs.RasterizationDPI,
                RenderSheetHeadersAndFooters = jobArgs.RenderSheetHeadersAndFooters,
                SplitExcelSheetsIntoPages = jobArgs.SplitExcelSheetsIntoPages,
                SpreadsheetBottomMarginOverride = jobArgs.SpreadsheetBottomMarginOverride,
                SpreadsheetLeftMarginOverride = jobArgs.SpreadsheetLeftMarginOverride,
                SpreadsheetMaximumContentHeightPerSheet = jobArgs.SpreadsheetMaximumContentHeightPerSheet,
                SpreadsheetMaximumContentWidthPerSheet = jobArgs.SpreadsheetMaximumContentWidthPerSheet,
                SpreadsheetPageHeightOverride = jobArgs.SpreadsheetPageHeightOverride,
                SpreadsheetPageWidthOverride = jobArgs.SpreadsheetPageWidthOverride,
                SpreadsheetRenderOnlyPrintArea = jobArgs.SpreadsheetRenderOnlyPrintArea,
                SpreadsheetRightMarginOverride = jobArgs.SpreadsheetRightMarginOverride,
                SpreadsheetTopMarginOverride = jobArgs.SpreadsheetTopMarginOverride,
                TiffEnableExifRotate = jobArgs.TiffEnableExifRotate,
                TimeoutMilliseconds = jobArgs.TimeoutMilliseconds,
                TrackOfficeDocumentRevisions = jobArgs.TrackOfficeDocumentRevisions,
                TxtFontBold = jobArgs.TxtFontBold,
                TxtFontFamily = jobArgs.TxtFontFamily,
                TxtFontItalic = jobArgs.TxtFontItalic,
                TxtFontSize = jobArgs.TxtFontSize,
                TxtHorizontalTextAlignment = jobArgs.TxtHorizontalTextAlignment,
                TxtPageHeight = jobArgs.TxtPageHeight,
                TxtPageMarginBottom = jobArgs.TxtPageMarginBottom,
                TxtPageMarginLeft = jobArgs.TxtPageMarginLeft,
                TxtPageMarginRight = jobArgs.TxtPageMarginRight,
                TxtPageMarginTop = jobArgs.TxtPageMarginTop,
                TxtPageWidth = jobArgs.TxtPageWidth
            };

            // For trial runs a unique name under jobArgs.Temp is used so the unstamped result
            // never appears at the real target; the final stamping pass writes the target itself.
            var targetPdf = (isTrial) ? Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf") : jobArgs.Target;

            // The source is passed as given, not stamped, because trial stamping for this
            // operation happens on the output.
            GdPictureStatus res = gdPictureLibrary.AnyfileToPdf(jobArgs.Source, targetPdf, anyfileToPdfSettings, logger);
            bool success = res == GdPictureStatus.OK;

            if (success)
            {
                if (isTrial)
                {
                    // The return code of the stamping helper becomes the result, so a stamping
                    // error turns a good conversion into 1; the stamped path it returns is not
                    // used further because the helper already wrote to jobArgs.Target.
                    retVal = AddTrialStampToOutput(targetPdf, logger, out string stampedPdf);
                    // Removes the temporary unstamped PDF; TryDeleteFile checks that the file
                    // exists, so it does nothing when the stamping helper already deleted this
                    // file during a multi-page pass.
                    TryDeleteFile(targetPdf, logger);
                }
            }
            else
            {
                // A failed conversion skips stamping entirely, so nothing is written to the target
                // by this method.
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Merges every file found directly in the source folder into one PDF using the same
        /// any-file options as ConvertAny; the source must be a directory, and trial output is
        /// stamped in the same way as ConvertAny.
        /// </summary>
        private int CombineAny()
        {
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();
            int retVal = 0;

            AnyfileToPdfSettings anyfileToPdfSettings = new AnyfileToPdfSettings
            {
                ConvertEmailAttachments = jobArgs.ConvertEmailAttachments,
                AttachEmailAttachmentsToPdf = jobArgs.AttachEmailAttachmentsToPdf,
                Author = jobArgs.Author,
                Subject = jobArgs.Subject,
                Title = jobArgs.Title,
                Keywords = jobArgs.Keywords,
                Producer = jobArgs.Producer,
                Metadata = jobArgs.Metadata,
                DocxImageQuality = jobArgs.DocxImageQuality,
                DropGdPictureAnnotations = jobArgs.DropGdPictureAnnotations,
                EmailInjectHeader = jobArgs.EmailInjectHeader,
                EmailPageHeight = jobArgs.EmailPageHeight,
                EmailPageMarginBottom = jobArgs.EmailPageMarginBottom,
                EmailPageMarginLeft = jobArgs.EmailPageMarginLeft,
                EmailPageMarginRight = jobArgs.EmailPageMarginRight,
                EmailPageMarginTop = jobArgs.EmailPageMarginTop,
                EmailPageWidth = jobArgs.EmailPageWidth,
                EmailPreferOnePage = jobArgs.EmailPreferOnePage,
                EnableICC = jobArgs.EnableICC,
                HtmlEmulationType = jobArgs.HtmlEmulationType,
                HtmlPageHeight = jobArgs.HtmlPageHeight,
                HtmlPageMarginBottom = jobArgs.HtmlPageMarginBottom,
                HtmlPageMarginLeft = jobArgs.HtmlPageMarginLeft,
                HtmlPageMarginRight = jobArgs.HtmlPageMarginRight,
                HtmlPageMarginTop = jobArgs.HtmlPageMarginTop,
                HtmlPageWidth = jobArgs.HtmlPageWidth,
                HtmlPreferCSSPageSize = jobArgs.HtmlPreferCSSPageSize,
                HtmlPreferOnePage = jobArgs.HtmlPreferOnePage,
                JBIG2PMSThreshold = jobArgs.JBIG2PMSThreshold,
                LoadOnlyFirstPage = jobArgs.LoadOnlyFirstPage,
                PageRange = jobArgs.PageRange,
                PdfBitonalImageCompression = jobArgs.PdfBitonalImageCompression,
                PdfColorImageCompression = jobArgs.PdfColorImageCompression,
                PdfEnableColorDetection = jobArgs.PdfEnableColorDetection,
                PdfEnableLinearization = jobArgs.PdfEnableLinearization,
                PdfForceImageDPI = jobArgs.PdfForceImageDPI,
                PdfImageQuality = jobArgs.PdfImageQuality,
                PdfUseDeflateOnJPEG = jobArgs.PdfUseDeflateOnJPEG,
                RasterizationDPI = jobArgs.RasterizationDPI,
                RenderSheetHeadersAndFooters = jobArgs.RenderSheetHeadersAndFooters,
                SplitExcelSheetsIntoPages = jobArgs.SplitExcelSheetsIntoPages,
                SpreadsheetBottomMarginOverride = jobArgs.SpreadsheetBottomMarginOverride,
                SpreadsheetLeftMarginOverride = jobArgs.SpreadsheetLeftMarginOverride,
                SpreadsheetMaximumContentHeightPerSheet = jobArgs.SpreadsheetMaximumContentHeightPerSheet,
                SpreadsheetMaximumContentWidthPerSheet = jobArgs.SpreadsheetMaximumContentWidthPerSheet,
                SpreadsheetPageHeightOverride = jobArgs.SpreadsheetPageHeightOverride,
                SpreadsheetPageWidthOverride = jobArgs.SpreadsheetPageWidthOverride,
                SpreadsheetRenderOnlyPrintArea = jobArgs.SpreadsheetRenderOnlyPrintArea,
                SpreadsheetRightMarginOverride = jobArgs.SpreadsheetRightMarginOverride,
                SpreadsheetTopMarginOverride = jobArgs.SpreadsheetTopMarginOverride,
                TiffEnableExifRotate = jobArgs.TiffEnableExifRotate,
                TimeoutMilliseconds = jobArgs.TimeoutMilliseconds,
                TrackOfficeDocumentRevisions = jobArgs.TrackOfficeDocumentRevisions,
                TxtFontBold = jobArgs.TxtFontBold,
                TxtFontFamily = jobArgs.TxtFontFamily,
                TxtFontItalic = jobArgs.TxtFontItalic,
                TxtFontSize = jobArgs.TxtFontSize,
                TxtHorizontalTextAlignment = jobArgs.TxtHorizontalTextAlignment,
                TxtPageHeight = jobArgs.TxtPageHeight,
                TxtPageMarginBottom = jobArgs.TxtPageMarginBottom,
                TxtPageMarginLeft = jobArgs.TxtPageMarginLeft,
                TxtPageMarginRight = jobArgs.TxtPageMarginRight,
                TxtPageMarginTop = jobArgs.TxtPageMarginTop,
                TxtPageWidth = jobArgs.TxtPageWidth
            };

            // A missing folder is logged and reported as 1 before any conversion is tried.
            if (Directory.Exists(jobArgs.Source))
            {
                // Only the files at the top level of the folder are listed, not those in
                // subfolders; the array is passed as returned, and this method adds no sorting.
                var files = Directory.GetFiles(jobArgs.Source);

                // Trial runs merge into a unique temp PDF that the stamping helper later copies,
                // stamped, to the target.
                var targetPdf = (isTrial) ? Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf") : jobArgs.Target;

                // One wrapper call handles every file; an empty folder gives an empty array, and
                // the outcome then depends only on the status the wrapper returns.
                GdPictureStatus res = gdPictureLibrary.MergeAnyfileToPdf(files, targetPdf, anyfileToPdfSettings, logger);
                bool success = res == GdPictureStatus.OK;

                if (success)
                {
                    if (isTrial)
                    {
                        // A stamping error replaces the 0 result with 1 even though the merge
                        // itself succeeded.
                        retVal = AddTrialStampToOutput(targetPdf, logger, out string stampedPdf);
                        TryDeleteFile(targetPdf, logger);
                    }
                }
                else
                {
                    retVal = 1;
                }
            }
            else
            {
                // Uses the same resource message as the other folder-based operations.
                logger.LogError(Resources.GdPictureClient.CombineAny_ErrorInputDirectoryNotFouund + jobArgs.Source);
                retVal = 1;
            }
            return retVal;
        }

        /// <summary>
        /// Merges the PDFs at the top level of the source folder into one file, passing the
        /// NumericalOrdering flag to the wrapper; trial output goes to a temp PDF and is stamped
        /// into the target.
        /// </summary>
        private int MergePdfs()
        {
            string targetPdf;
            int retVal = 0;

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            if (Directory.Exists(jobArgs.Source))
            {
                // Lists only top-level files; any filtering to PDF files or ordering is left to
                // the wrapper together with NumericalOrdering.
                var files = Directory.GetFiles(jobArgs.Source);

                // The if/else picks the same temp-or-target path as the conditional expression in
                // ConvertAny.
                if (isTrial)
                    targetPdf = Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf");
                else
                    targetPdf = jobArgs.Target;

                // A failed merge leaves retVal at 1 and skips stamping, so the target is not
                // written here.
                GdPictureStatus res = gdPictureLibrary.MergePdfs(files, targetPdf, jobArgs.NumericalOrdering, logger);
                bool success = res == GdPictureStatus.OK;

                if (success)
                {
                    if (isTrial)
                    {
                        // On a trial success the result is whatever the page-by-page stamp
                        // returns.
                        retVal = AddTrialStampToOutput(targetPdf, logger, out string stampedPdf);
                        TryDeleteFile(targetPdf, logger);
                    }
                }
                else
                {
                    retVal = 1;
                }
            }
            else
            {
                // The message resource is the CombineAny one, followed by the missing path.
                logger.LogError(Resources.GdPictureClient.CombineAny_ErrorInputDirectoryNotFouund + jobArgs.Source);
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Renders PDF pages to JPEG images in jobArgs.Target with the image-processing settings
        /// below; trial mode renders a stamped copy, so the banner appears in the images, and
        /// deletes that copy afterwards.
        /// </summary>
        private int PdfToJPEG()
        {
            // Registers the licence again before the input is stamped.
            InitialiseLicenceManager();

            int retVal;
            var sourceFile = GetSourceFile();

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            // The same PdfToImageSettings block is built in PdfToPNG and PdfToTIFF, so an option
            // added to one has to be added to all three to behave the same across formats.
            var pdfToImageSettings = new PdfToImageSettings
            {
                DPI = jobArgs.DPI,
                Threshold1Bpp = jobArgs.Threshold1Bpp,
                Brightness = jobArgs.Brightness,
                Contrast = jobArgs.Contrast,
                Saturation = jobArgs.Saturation,
                Gamma = jobArgs.Gamma,
                AutoDeskew = jobArgs.AutoDeskew,
                CropBlackBorders = jobArgs.CropBlackBorders,
                CropBlackBordersEx = jobArgs.CropBlackBordersEx,
                CropHeight = jobArgs.CropHeight,
                CropLeft = jobArgs.CropLeft,
                CropTop = jobArgs.CropTop,
                CropWidth = jobArgs.CropWidth,
                Despeckle = jobArgs.Despeckle,
                DespeckleMore = jobArgs.DespeckleMore,
                EnableICM = jobArgs.EnableICM,
                RemoveHolePunch = jobArgs.RemoveHolePunch,
                RemoveLines = jobArgs.RemoveLines,
                ResizeNewHeight = jobArgs.ResizeNewHeight,
                ResizeNewWidth = jobArgs.ResizeNewWidth,
                ResizeInterpolationMode = jobArgs.ResizeInterpolationMode,
                RotateByAngle = jobArgs.RotateByAngle,
                RotationAngle = jobArgs.RotationAngle,
                RotationType = jobArgs.RotationType,
                PageRange = jobArgs.PageRange
            };

            // The export format is the only difference from PdfToPNG; both go through
            // ConvertPdfFileToImage.
            var exportFormat = DocumentFormat.DocumentFormatJPEG;

            // Any status other than OK becomes 1; how many files are produced and how they are
            // named in the target is left to the wrapper.
            var res = gdPictureLibrary.ConvertPdfFileToImage(sourceFile, jobArgs.Target, exportFormat, pdfToImageSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            // Only the stamped copy is removed; the rendered images stay.
            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Renders PDF pages to PNG images; it matches PdfToJPEG except for the export format,
        /// including trial stamping of the input and removal of the stamped copy.
        /// </summary>
        private int PdfToPNG()
        {
            // Registers the licence again before the input is stamped.
            InitialiseLicenceManager();

            int retVal;
            var sourceFile = GetSourceFile();

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            var pdfToImageSettings = new PdfToImageSettings
            {
                DPI = jobArgs.DPI,
                Threshold1Bpp = jobArgs.Threshold1Bpp,
                Brightness = jobArgs.Brightness,
                Contrast = jobArgs.Contrast,
                Saturation = jobArgs.Saturation,
                Gamma = jobArgs.Gamma,
                AutoDeskew = jobArgs.AutoDeskew,
                CropBlackBorders = jobArgs.CropBlackBorders,
                CropBlackBordersEx = jobArgs.CropBlackBordersEx,
                CropHeight = jobArgs.CropHeight,
                CropLeft = jobArgs.CropLeft,
                CropTop = jobArgs.CropTop,
                CropWidth = jobArgs.CropWidth,
                Despeckle = jobArgs.Despeckle,
                DespeckleMore = jobArgs.DespeckleMore,
                EnableICM = jobArgs.EnableICM,
                RemoveHolePunch = jobArgs.RemoveHolePunch,
                RemoveLines = jobArgs.RemoveLines,
                ResizeNewHeight = jobArgs.ResizeNewHeight,
                ResizeNewWidth = jobArgs.ResizeNewWidth,
                ResizeInterpolationMode = jobArgs.ResizeInterpolationMode,
                RotationType = jobArgs.RotationType,
                RotateByAngle = jobArgs.RotateByAngle,
                RotationAngle = jobArgs.RotationAngle,
                PageRange = jobArgs.PageRange
            };

            // Picking PNG here is all that separates this handler from the JPEG one.
            var exportFormat = DocumentFormat.DocumentFormatPNG;

            var res = gdPictureLibrary.ConvertPdfFileToImage(sourceFile, jobArgs.Target, exportFormat, pdfToImageSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Renders PDF pages to TIFF through a separate wrapper method that also takes a
        /// compression choice; otherwise it follows the JPEG and PNG handlers, trial handling
        /// included.
        /// </summary>
        private int PdfToTIFF()
        {
            // Registers the licence again before the input is stamped.
            InitialiseLicenceManager();

            int retVal;
            var sourceFile = GetSourceFile();

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            var pdfToImageSettings = new PdfToImageSettings
            {
                DPI = jobArgs.DPI,
                Threshold1Bpp = jobArgs.Threshold1Bpp,
                Brightness = jobArgs.Brightness,
                Contrast = jobArgs.Contrast,
                Saturation = jobArgs.Saturation,
                Gamma = jobArgs.Gamma,
                AutoDeskew = jobArgs.AutoDeskew,
                CropBlackBorders = jobArgs.CropBlackBorders,
                CropBlackBordersEx = jobArgs.CropBlackBordersEx,
                CropHeight = jobArgs.CropHeight,
                CropLeft = jobArgs.CropLeft,
                CropTop = jobArgs.CropTop,
                CropWidth = jobArgs.CropWidth,
                Despeckle = jobArgs.Despeckle,
                DespeckleMore = jobArgs.DespeckleMore,
                EnableICM = jobArgs.EnableICM,
                RemoveHolePunch = jobArgs.RemoveHolePunch,
                RemoveLines = jobArgs.RemoveLines,
                ResizeNewHeight = jobArgs.ResizeNewHeight,
                ResizeNewWidth = jobArgs.ResizeNewWidth,
                ResizeInterpolationMode = jobArgs.ResizeInterpolationMode,
                RotationType = jobArgs.RotationType,
                RotateByAngle = jobArgs.RotateByAngle,
                RotationAngle = jobArgs.RotationAngle,
                PageRange = jobArgs.PageRange
            };

            // The TIFF compression from the job arguments is passed separately, because
            // ConvertPdfToTiff takes it as its own parameter, not inside the image settings.
            var tiffCompression = jobArgs.TiffCompression;

            // Gets the same image settings as the other two image handlers plus the compression
            // value.
            var res = gdPictureLibrary.ConvertPdfToTiff(sourceFile, jobArgs.Target, pdfToImageSettings, tiffCompression, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Extracts text from a PDF into jobArgs.Target. Unlike the other input handlers, the trial
        /// path stamps no pages: it narrows the page range and writes a notice line to the target
        /// first.
        /// </summary>
        private int PdfToText()
        {
            // This block must run before the settings are built, because the settings read
            // jobArgs.PageRange after it has been replaced.
            if (isTrial)
            {
                // Overwrites the shared job argument with the page-range string from the
                // resources, so the trial range wins over any range the caller asked for.
                jobArgs.PageRange = Resources.GdPictureClient.PageRange_FirstPage;
                // A StreamWriter on a path creates or truncates the file, so the target holds only
                // the notice line before the extraction runs; it is closed at once so the wrapper
                // can open the same file.
                var fs = new StreamWriter(jobArgs.Target);
                fs.WriteLine(Resources.GdPictureClient.TrialVersionAppended);
                fs.Close();
            }

            // Built after the trial block; the input is jobArgs.Source itself, not a stamped copy,
            // so nothing is deleted afterwards.
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            var pdfToTextSettings = new PdfToTextSettings
            {
                PageRange = jobArgs.PageRange,
                PageSeparator = jobArgs.PageSeparator,
                PageSeparatorPlacement = jobArgs.PageSeparatorPlacement,
                CopyInputToOutputFolder = jobArgs.CopyInputToOutputFolder,
                ParagraphSeparator = jobArgs.ParagraphSeparator,
                PreserveParagraphs = jobArgs.PreserveParagraphs,
                EnableOCR = jobArgs.EnableOCR,
                Dictionary = jobArgs.Dictionary,
                DictionaryPath = jobArgs.DictionaryPath
            };

            // Separators, paragraph handling and optional OCR with the dictionary settings all
            // travel in the settings object.
            var res = gdPictureLibrary.PdfToText(jobArgs.Source, jobArgs.Target, pdfToTextSettings, logger);

            var success = res == GdPictureStatus.OK;
            int retVal = (success == true) ? 0 : 1;

            return retVal;
        }

        /// <summary>
        /// Adds OCR text to a PDF with the dictionary, DPI, page range and page-skipping options
        /// from the job; trial mode runs OCR on a stamped copy, so the burned-in banner is part of
        /// the scanned page, and deletes the copy afterwards.
        /// </summary>
        private int OCRPdf()
        {
            // Registers the licence again before the input is stamped.
            InitialiseLicenceManager();

            int retVal;
            var sourceFile = GetSourceFile();

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            // ThreadLimit, ImageLimit and CharacterThreshold are passed as given; this method
            // checks none of them.
            var ocrPdfSettings = new OcrPdfSettings
            {
                DictionaryPath = jobArgs.DictionaryPath,
                Dictionary = jobArgs.Dictionary,
                DPI = jobArgs.DPI,
                PageRange = jobArgs.PageRange,
                Autorotate = jobArgs.Autorotate,
                ThreadLimit = jobArgs.ThreadLimit,
                IgnoreNonImagePages = jobArgs.IgnoreNonImagePages,
                ImageLimit = jobArgs.ImageLimit,
                IgnoreSearchablePages = jobArgs.IgnoreSearchablePages,
                IgnoreHiddenText = jobArgs.IgnoreHiddenText,
                CharacterThreshold = jobArgs.CharacterThreshold
            };

            // The recognised text and output file are produced by the wrapper; only its status is
            // used here.
            var res = gdPictureLibrary.OCRPdf(sourceFile, jobArgs.Target, ocrPdfSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            // Removes the stamped temp copy, leaving the OCR output in place.
            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Packs the files at the top level of the source folder into a PDF portfolio of the type
        /// in PdfPortfolioType; the source must be a directory, and trial output is written to a
        /// temp PDF and stamped into the target.
        /// </summary>
        private int CreatePdfPortfolio()
        {
            string targetPdf;
            int retVal = 0;

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            if (Directory.Exists(jobArgs.Source))
            {
                var files = Directory.GetFiles(jobArgs.Source);

                // The temp file name is a new GUID with a .pdf extension under jobArgs.Temp, so
                // parallel trial jobs sharing that folder get distinct names.
                if (isTrial)
                    targetPdf = Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf");
                else
                    targetPdf = jobArgs.Target;

                // All listed files go to the wrapper in one call, in the order Directory.GetFiles
                // returned them.
                GdPictureStatus res = gdPictureLibrary.CreatePdfPortfolio(files, targetPdf, jobArgs.PdfPortfolioType, logger);
                bool success = res == GdPictureStatus.OK;

                if (success)
                {
                    if (isTrial)
                    {
                        // The stamping helper opens the portfolio as a document and burns the
                        // banner onto each of its pages in turn.
                        retVal = AddTrialStampToOutput(targetPdf, logger, out string stampedPdf);
                        TryDeleteFile(targetPdf, logger);
                    }
                }
                else
                {
                    retVal = 1;
                }
            }
            else
            {
                // A missing source folder has its own portfolio resource message, unlike the merge
                // handlers.
                logger.LogError(Resources.GdPictureClient.CreatePortfolio_ErrorInputDirectoryNotFouund + jobArgs.Source);
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Redacts detected categories of personal data, each switched on by its own flag, from a
        /// PDF; trial mode redacts a stamped copy and deletes it afterwards.
        /// </summary>
        private int SmartRedaction()
        {
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // ResourcePath, Dictionary and MarkColor are passed as given; the timeout is the same
            // TimeoutMilliseconds value the conversion handlers use.
            var smartredactionSettings = new SmartRedactionSettings
            {
                PageRange = jobArgs.PageRange,
                DetectOrientation = jobArgs.DetectOrientation,
                RedactEmailAddresses = jobArgs.RedactEmailAddresses,
                RedactPhoneNumbers = jobArgs.RedactPhoneNumbers,
                RedactCreditCardNumbers = jobArgs.RedactCreditCardNumbers,
                RedactVatIDs = jobArgs.RedactVatIDs,
                RedactURIs = jobArgs.RedactURIs,
                RedactIBANs = jobArgs.RedactIBANs,
                RedactVehicleIdentificationNumbers = jobArgs.RedactVehicleIdentificationNumbers,
                RedactSocialSecurityNumbers = jobArgs.RedactSocialSecurityNumbers,
                RedactPostalAddresses = jobArgs.RedactPostalAddresses,
                RedactIPAddresses = jobArgs.RedactIPAddresses,
                ResourcePath = jobArgs.ResourcePath,
                Dictionary = jobArgs.Dictionary,
                MarkColor = jobArgs.MarkColor,
                TimeoutMilliseconds = jobArgs.TimeoutMilliseconds
            };

            // The redacted file is written to jobArgs.Target by the wrapper; only the returned
            // status is examined here.
            var res = gdPictureLibrary.SmartRedaction(sourceFile, jobArgs.Target, smartredactionSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Detects signatures in the source document and may copy or attach signed files according
        /// to the settings; there is no trial stamping here, so the source is read directly and
        /// nothing is deleted.
        /// </summary>
        private int DetectSignatures()
        {
            // Taken straight from the arguments, unlike the handlers that go through
            // GetSourceFile.
            var sourceFile = jobArgs.Source;
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            var detectSignaturesSettings = new DetectSignaturesSettings
            {
                SignedFullPath = jobArgs.SignedFullPath,
                CreateSignedPath = jobArgs.CreateSignedPath,
                OverwriteSigned = jobArgs.OverwriteSigned,
                SignedAction = jobArgs.SignedAction,
                AttachSignedDocToOutput = jobArgs.AttachSignedDocToOutput
            };

            // Where signed documents go is controlled by SignedFullPath, CreateSignedPath,
            // OverwriteSigned and SignedAction inside the settings, not by this method.
            var res = gdPictureLibrary.DetectSignatures(sourceFile, jobArgs.Target, detectSignaturesSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            return retVal;
        }

        /// <summary>
        /// Extracts key-value pairs from the source into jobArgs.Target in the format given by
        /// KVPFormat; like DetectSignatures it skips trial handling and reads the source directly.
        /// </summary>
        private int GetKeyValuePairs()
        {
            // The unstamped source is used even in trial mode.
            var sourceFile = jobArgs.Source;
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            var kvpSettings = new KVPSettings
            {
                DictionaryPath = jobArgs.DictionaryPath,
                Dictionary = jobArgs.Dictionary,
                DPI = jobArgs.DPI,
                KVPFormat = jobArgs.KVPFormat,
                PageRange = jobArgs.PageRange,
                Autorotate = jobArgs.Autorotate,
                IncludeKeyBoundingBox = jobArgs.IncludeKeyBoundingBox,
                IncludeValueBoundingBox = jobArgs.IncludeValueBoundingBox,
                IncludePageNumber = jobArgs.IncludePageNumber,
                IncludeConfidence = jobArgs.IncludeConfidence,
                ConfidenceThreshold = jobArgs.ConfidenceThreshold,
                IncludeType = jobArgs.IncludeType,
                ExpectedKeys = jobArgs.ExpectedKeys,
                ExpectedKeysIsPath = jobArgs.ExpectedKeysIsPath,
                TrimSymbols = jobArgs.TrimSymbols,
                ThreadLimit = jobArgs.ThreadLimit,
            };

            // Confidence filtering, bounding boxes and expected keys are all passed through; the
            // result depends only on the returned status.
            var res = gdPictureLibrary.GetKeyValuePairs(sourceFile, jobArgs.Target, kvpSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            return retVal;
        }

        /// <summary>
        /// Redacts text matching a pattern, or terms read from MatchingTermsPath, in a PDF, using
        /// the RGBA values for the redaction colour; trial mode works on a stamped copy that is
        /// deleted afterwards.
        /// </summary>
        private int PatternRedaction()
        {

            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // MatchingTermsPath is passed under the name RedactedTermsPath; the highlight and
            // enumeration handlers send the same argument under their own property names.
            var patternRedactionSettings = new PatternRedactionSettings
            {
                Pattern = jobArgs.Pattern,
                RedactedTermsPath = jobArgs.MatchingTermsPath,
                CaseSensitive = jobArgs.CaseSensitive,
                Red = jobArgs.Red,
                Green = jobArgs.Green,
                Blue = jobArgs.Blue,
                Alpha = jobArgs.Alpha
            };

            // The wrapper writes the redacted document to jobArgs.Target.
            var res = gdPictureLibrary.PatternRedaction(sourceFile, jobArgs.Target, patternRedactionSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            // Removes the stamped temp copy after redaction.
            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Highlights pattern or term-list matches in a PDF with the given RGBA colour; it has the
        /// same shape as PatternRedaction, including trial stamping and cleanup of the copy.
        /// </summary>
        private int PatternHighlight()
        {
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // MatchingTermsPath becomes HighlightedTermsPath here.
            var patternHighlightingSettings = new PatternHighlightingSettings
            {
                Pattern = jobArgs.Pattern,
                HighlightedTermsPath = jobArgs.MatchingTermsPath,
                CaseSensitive = jobArgs.CaseSensitive,
                Red = jobArgs.Red,
                Green = jobArgs.Green,
                Blue = jobArgs.Blue,
                Alpha = jobArgs.Alpha
            };

            // Success is judged only by the OK status.
            var res = gdPictureLibrary.PatternHighlighting(sourceFile, jobArgs.Target, patternHighlightingSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Lists the matches of a pattern or term list found in a PDF; PassThrough goes to the
        /// wrapper, and trial mode scans a stamped copy, so the banner text is part of what is
        /// searched.
        /// </summary>
        private int PatternEnumeration()
        {
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // MatchingTermsPath becomes EnumeratingTermsPath here; unlike the redaction and
            // highlight settings, no colour values are passed.
            var patternEnumeratingSettings = new PatternEnumeratingSettings
            {
                Pattern = jobArgs.Pattern,
                EnumeratingTermsPath = jobArgs.MatchingTermsPath,
                CaseSensitive = jobArgs.CaseSensitive,
                PassThrough = jobArgs.PassThrough
            };

            // The listing is written by the wrapper to jobArgs.Target.
            var res = gdPictureLibrary.PatternEnumerating(sourceFile, jobArgs.Target, patternEnumeratingSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Writes document information for the input to jobArgs.Target in the chosen OutputFormat;
        /// trial mode reads a stamped copy, so the reported details describe that copy, not the
        /// original file.
        /// </summary>
        private int GetDocumentInformation()
        {
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // Only the output format and the PassThrough flag are configurable.
            var getdocumentinfoSettings = new GetDocInformationSettings
            {
                OutputFormat = jobArgs.OutputFormat,
                PassThrough = jobArgs.PassThrough
            };

            var res = gdPictureLibrary.GetDocInformation(sourceFile, jobArgs.Target, getdocumentinfoSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Splits a PDF according to SplitType, SplitRange and RepeatEvery, writing the parts to
        /// jobArgs.Target; trial mode splits a stamped copy and deletes it afterwards.
        /// </summary>
        private int SplitPdf()
        {
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // SplitRange from the job arguments is passed under the name Range.
            var splitPdfSettings = new SplitPdfSettings
            {
                RetainMetadata = jobArgs.RetainMetadata,
                SplitType = jobArgs.SplitType,
                Range = jobArgs.SplitRange,
                RepeatEvery = jobArgs.RepeatEvery,
                RemoveUnusedResources = jobArgs.RemoveUnusedResources
            };

            // How many parts are created and how they are named is decided by the wrapper.
            var res = gdPictureLibrary.SplitPdf(sourceFile, jobArgs.Target, splitPdfSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Splits a PDF at pages carrying barcodes of the enabled symbologies, optionally within a
        /// region given by Left, Top, Width and Height; trial mode works on a stamped copy that is
        /// then deleted.
        /// </summary>
        private int SplitByBarcode()
        {
            var sourceFile = GetSourceFile();
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            int retVal;

            // One flag per barcode type is copied; a type left off is not read, so splits depend
            // on which flags the job sets.
            var splitByBarcodeSettings = new SplitByBarcodeSettings
            {
                ReadQRCode = jobArgs.ReadQRCode,
                ReadMicroQR = jobArgs.ReadMicroQR,
                ReadDataMatrix = jobArgs.ReadDataMatrix,
                ReadPDF417 = jobArgs.ReadPDF417,
                ReadAztec = jobArgs.ReadAztec,
                ReadMaxiCode = jobArgs.ReadMaxiCode,
                ReadIndustrial2of5 = jobArgs.ReadIndustrial2of5,
                ReadInverted2of5 = jobArgs.ReadInverted2of5,
                ReadInterleaved2of5 = jobArgs.ReadInterleaved2of5,
                ReadIata2of5 = jobArgs.ReadIata2of5,
                ReadMatrix2of5 = jobArgs.ReadMatrix2of5,
                ReadCode39 = jobArgs.ReadCode39,
                ReadCodeabar = jobArgs.ReadCodeabar,
                ReadBcdMatrix = jobArgs.ReadBcdMatrix,
                ReadDataLogic2of5 = jobArgs.ReadDataLogic2of5,
                ReadCode128 = jobArgs.ReadCode128,
                ReadCode93 = jobArgs.ReadCode93,
                ReadEAN13 = jobArgs.ReadEAN13,
                ReadUPCA = jobArgs.ReadUPCA,
                ReadEAN8 = jobArgs.ReadEAN8,
                ReadUPCE = jobArgs.ReadUPCE,
                ReadADD5 = jobArgs.ReadADD5,
                ReadADD2 = jobArgs.ReadADD2,
                Range = jobArgs.SplitRange,
                Pattern = jobArgs.Pattern,
                DPI = jobArgs.DPI,
                RetainMetadata = jobArgs.RetainMetadata,
                RemoveUnusedResources = jobArgs.RemoveUnusedResources,
                ReplaceInvalidCharactersWith = jobArgs.ReplaceInvalidCharactersWith,
                Left = jobArgs.Left,
                Top = jobArgs.Top,
                Width = jobArgs.Width,
                Height = jobArgs.Height

            };

            // The barcode scan is done at the DPI from the job arguments inside the wrapper.
            var res = gdPictureLibrary.SplitByBarcode(sourceFile, jobArgs.Target, splitByBarcodeSettings, logger);

            var success = res == GdPictureStatus.OK;

            retVal = (success == true) ? 0 : 1;

            if (isTrial)
                TryDeleteFile(sourceFile, logger);

            return retVal;
        }

        /// <summary>
        /// Converts the source document to the Office format in OfficeFormat; in trial mode the
        /// output goes to a temp file that is stamped page by page into jobArgs.Target and then
        /// removed.
        /// </summary>
        private int ConvertToOffice()
        {
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();
            int retVal = 0;

            // Carries the same options as AnyfileToPdfSettings with two changes: OutputFileType
            // replaces the two email-attachment fields, and ConvertEmailAttachmentsToOffice is
            // added.
            ConvertToOfficeSettings convertToOfficeSettings = new ConvertToOfficeSettings
            {
                OutputFileType = jobArgs.OfficeFormat,
                Author = jobArgs.Author,
                Subject = jobArgs.Subject,
                Title = jobArgs.Title,
                Keywords = jobArgs.Keywords,
                Producer = jobArgs.Producer,
                Metadata = jobArgs.Metadata,
                DocxImageQuality = jobArgs.DocxImageQuality,
                DropGdPictureAnnotations = jobArgs.DropGdPictureAnnotations,
                EmailInjectHeader = jobArgs.EmailInjectHeader,
                EmailPageHeight = jobArgs.EmailPageHeight,
                EmailPageMarginBottom = jobArgs.EmailPageMarginBottom,
                EmailPageMarginLeft = jobArgs.EmailPageMarginLeft,
                EmailPageMarginRight = jobArgs.EmailPageMarginRight,
                EmailPageMarginTop = jobArgs.EmailPageMarginTop,
                EmailPageWidth = jobArgs.EmailPageWidth,
                EmailPreferOnePage = jobArgs.EmailPreferOnePage,
                EnableICC = jobArgs.EnableICC,
                HtmlEmulationType = jobArgs.HtmlEmulationType,
                HtmlPageHeight = jobArgs.HtmlPageHeight,
                HtmlPageMarginBottom = jobArgs.HtmlPageMarginBottom,
                HtmlPageMarginLeft = jobArgs.HtmlPageMarginLeft,
                HtmlPageMarginRight = jobArgs.HtmlPageMarginRight,
                HtmlPageMarginTop = jobArgs.HtmlPageMarginTop,
                HtmlPageWidth = jobArgs.HtmlPageWidth,
                HtmlPreferCSSPageSize = jobArgs.HtmlPreferCSSPageSize,
                HtmlPreferOnePage = jobArgs.HtmlPreferOnePage,
                JBIG2PMSThreshold = jobArgs.JBIG2PMSThreshold,
                LoadOnlyFirstPage = jobArgs.LoadOnlyFirstPage,
                PageRange = jobArgs.PageRange,
                PdfBitonalImageCompression = jobArgs.PdfBitonalImageCompression,
                PdfColorImageCompression = jobArgs.PdfColorImageCompression,
                PdfEnableColorDetection = jobArgs.PdfEnableColorDetection,
                PdfEnableLinearization = jobArgs.PdfEnableLinearization,
                PdfForceImageDPI = jobArgs.PdfForceImageDPI,
                PdfImageQuality = jobArgs.PdfImageQuality,
                PdfUseDeflateOnJPEG = jobArgs.PdfUseDeflateOnJPEG,
                RasterizationDPI = jobArgs.RasterizationDPI,
                RenderSheetHeadersAndFooters = jobArgs.RenderSheetHeadersAndFooters,
                SplitExcelSheetsIntoPages = jobArgs.SplitExcelSheetsIntoPages,
                SpreadsheetBottomMarginOverride = jobArgs.SpreadsheetBottomMarginOverride,
                SpreadsheetLeftMarginOverride = jobArgs.SpreadsheetLeftMarginOverride,
                SpreadsheetMaximumContentHeightPerSheet = jobArgs.SpreadsheetMaximumContentHeightPerSheet,
                SpreadsheetMaximumContentWidthPerSheet = jobArgs.SpreadsheetMaximumContentWidthPerSheet,
                SpreadsheetPageHeightOverride = jobArgs.SpreadsheetPageHeightOverride,
                SpreadsheetPageWidthOverride = jobArgs.SpreadsheetPageWidthOverride,
                SpreadsheetRenderOnlyPrintArea = jobArgs.SpreadsheetRenderOnlyPrintArea,
                SpreadsheetRightMarginOverride = jobArgs.SpreadsheetRightMarginOverride,
                SpreadsheetTopMarginOverride = jobArgs.SpreadsheetTopMarginOverride,
                TiffEnableExifRotate = jobArgs.TiffEnableExifRotate,
                TimeoutMilliseconds = jobArgs.TimeoutMilliseconds,
                TrackOfficeDocumentRevisions = jobArgs.TrackOfficeDocumentRevisions,
                TxtFontBold = jobArgs.TxtFontBold,
                TxtFontFamily = jobArgs.TxtFontFamily,
                TxtFontItalic = jobArgs.TxtFontItalic,
                TxtFontSize = jobArgs.TxtFontSize,
                TxtHorizontalTextAlignment = jobArgs.TxtHorizontalTextAlignment,
                TxtPageHeight = jobArgs.TxtPageHeight,
                TxtPageMarginBottom = jobArgs.TxtPageMarginBottom,
                TxtPageMarginLeft = jobArgs.TxtPageMarginLeft,
                TxtPageMarginRight = jobArgs.TxtPageMarginRight,
                TxtPageMarginTop = jobArgs.TxtPageMarginTop,
                TxtPageWidth = jobArgs.TxtPageWidth,
                ConvertEmailAttachmentsToOffice = jobArgs.ConvertEmailAttachmentsToOffice
            };

            // The trial temp name always ends in .pdf, whatever Office format is requested.
            var targetfile = (isTrial) ? Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf") : jobArgs.Target;

            // The unstamped source is passed straight in; trial stamping here works on the output.
            var sourceFile = jobArgs.Source;

            // Any status other than OK goes to the failure branch and skips stamping.
            GdPictureStatus res = gdPictureLibrary.ConvertToOffice(sourceFile, targetfile, convertToOfficeSettings, logger);
            bool success = res == GdPictureStatus.OK;

            if (success)
            {
                if (isTrial)
                {
                    // The stamping helper opens the temp output with AnnotationManager and saves
                    // its last pass to jobArgs.Target; its return code becomes this method's
                    // result.
                    retVal = AddTrialStampToOutput(targetfile, logger, out string stampedPdf);
                    TryDeleteFile(targetfile, logger);
                }
            }
            else
            {
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Converts any supported input to an Office format through a separate wrapper method; it
        /// matches ConvertToOffice except for the added EmailAttachmentsFilter, and trial output is
        /// stamped the same way.
        /// </summary>
        private int ConvertAnyToOffice()
        {
            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();
            int retVal = 0;
            // EmailAttachmentsFilter is the only setting not also set in ConvertToOffice.
            ConvertToOfficeSettings convertToOfficeSettings = new ConvertToOfficeSettings
            {
                OutputFileType = jobArgs.OfficeFormat,
                Author = jobArgs.Author,
                Subject = jobArgs.Subject,
                Title = jobArgs.Title,
                Keywords = jobArgs.Keywords,
                Producer = jobArgs.Producer,
                Metadata = jobArgs.Metadata,
                DocxImageQuality = jobArgs.DocxImageQuality,
                DropGdPictureAnnotations = jobArgs.DropGdPictureAnnotations,
                EmailInjectHeader = jobArgs.EmailInjectHeader,
                EmailPageHeight = jobArgs.EmailPageHeight,
                EmailPageMarginBottom = jobArgs.EmailPageMarginBottom,
                EmailPageMarginLeft = jobArgs.EmailPageMarginLeft,
                EmailPageMarginRight = jobArgs.EmailPageMarginRight,
                EmailPageMarginTop = jobArgs.EmailPageMarginTop,
                EmailPageWidth = jobArgs.EmailPageWidth,
                EmailPreferOnePage = jobArgs.EmailPreferOnePage,
                EnableICC = jobArgs.EnableICC,
                HtmlEmulationType = jobArgs.HtmlEmulationType,
                HtmlPageHeight = jobArgs.HtmlPageHeight,
                HtmlPageMarginBottom = jobArgs.HtmlPageMarginBottom,
                HtmlPageMarginLeft = jobArgs.HtmlPageMarginLeft,
                HtmlPageMarginRight = jobArgs.HtmlPageMarginRight,
                HtmlPageMarginTop = jobArgs.HtmlPageMarginTop,
                HtmlPageWidth = jobArgs.HtmlPageWidth,
                HtmlPreferCSSPageSize = jobArgs.HtmlPreferCSSPageSize,
                HtmlPreferOnePage = jobArgs.HtmlPreferOnePage,
                JBIG2PMSThreshold = jobArgs.JBIG2PMSThreshold,
                LoadOnlyFirstPage = jobArgs.LoadOnlyFirstPage,
                PageRange = jobArgs.PageRange,
                PdfBitonalImageCompression = jobArgs.PdfBitonalImageCompression,
                PdfColorImageCompression = jobArgs.PdfColorImageCompression,
                PdfEnableColorDetection = jobArgs.PdfEnableColorDetection,
                PdfEnableLinearization = jobArgs.PdfEnableLinearization,
                PdfForceImageDPI = jobArgs.PdfForceImageDPI,
                PdfImageQuality = jobArgs.PdfImageQuality,
                PdfUseDeflateOnJPEG = jobArgs.PdfUseDeflateOnJPEG,
                RasterizationDPI = jobArgs.RasterizationDPI,
                RenderSheetHeadersAndFooters = jobArgs.RenderSheetHeadersAndFooters,
                SplitExcelSheetsIntoPages = jobArgs.SplitExcelSheetsIntoPages,
                SpreadsheetBottomMarginOverride = jobArgs.SpreadsheetBottomMarginOverride,
                SpreadsheetLeftMarginOverride = jobArgs.SpreadsheetLeftMarginOverride,
                SpreadsheetMaximumContentHeightPerSheet = jobArgs.SpreadsheetMaximumContentHeightPerSheet,
                SpreadsheetMaximumContentWidthPerSheet = jobArgs.SpreadsheetMaximumContentWidthPerSheet,
                SpreadsheetPageHeightOverride = jobArgs.SpreadsheetPageHeightOverride,
                SpreadsheetPageWidthOverride = jobArgs.SpreadsheetPageWidthOverride,
                SpreadsheetRenderOnlyPrintArea = jobArgs.SpreadsheetRenderOnlyPrintArea,
                SpreadsheetRightMarginOverride = jobArgs.SpreadsheetRightMarginOverride,
                SpreadsheetTopMarginOverride = jobArgs.SpreadsheetTopMarginOverride,
                TiffEnableExifRotate = jobArgs.TiffEnableExifRotate,
                TimeoutMilliseconds = jobArgs.TimeoutMilliseconds,
                TrackOfficeDocumentRevisions = jobArgs.TrackOfficeDocumentRevisions,
                TxtFontBold = jobArgs.TxtFontBold,
                TxtFontFamily = jobArgs.TxtFontFamily,
                TxtFontItalic = jobArgs.TxtFontItalic,
                TxtFontSize = jobArgs.TxtFontSize,
                TxtHorizontalTextAlignment = jobArgs.TxtHorizontalTextAlignment,
                TxtPageHeight = jobArgs.TxtPageHeight,
                TxtPageMarginBottom = jobArgs.TxtPageMarginBottom,
                TxtPageMarginLeft = jobArgs.TxtPageMarginLeft,
                TxtPageMarginRight = jobArgs.TxtPageMarginRight,
                TxtPageMarginTop = jobArgs.TxtPageMarginTop,
                TxtPageWidth = jobArgs.TxtPageWidth,
                ConvertEmailAttachmentsToOffice = jobArgs.ConvertEmailAttachmentsToOffice,
                EmailAttachmentsFilter = jobArgs.EmailAttachmentsFilter
            };

            var targetfile = (isTrial) ? Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf") : jobArgs.Target;

            var sourceFile = jobArgs.Source;

            // AnyfileToOffice is called in place of ConvertToOffice; the trial flow after it is
            // the same.
            GdPictureStatus res = gdPictureLibrary.AnyfileToOffice(sourceFile, targetfile, convertToOfficeSettings, logger);
            bool success = res == GdPictureStatus.OK;

            if (success)
            {
                if (isTrial)
                {
                    retVal = AddTrialStampToOutput(targetfile, logger, out string stampedPdf);
                    TryDeleteFile(targetfile, logger);
                }
            }
            else
            {
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Builds zip archives from the source folder according to the template, option and
        /// subfolder depth in the settings, with an optional report; the source must be a
        /// directory, and trial runs send the result through the same stamping path as the PDF
        /// outputs.
        /// </summary>
        private int ZipFolders()
        {
            string targetFile;
            int retVal = 0;

            GdPictureLibrary gdPictureLibrary = GetGdPictureLibraryInstance();

            if (Directory.Exists(jobArgs.Source))
            {

                // The settings are built only once the folder is known to exist, since the
                // missing-folder branch does not use them.
                ZipFolderSettings zipFolderSettings = new ZipFolderSettings
                {
                    ZipOutputTemplate = jobArgs.ZipOutputTemplate,
                    ZipOption = jobArgs.ZipOption,
                    SubfolderDepth = jobArgs.SubfolderDepth,
                    CreateReport = jobArgs.CreateReport,
                    ReportDirectory = jobArgs.ReportDirectory,
                    ReportName = jobArgs.ReportName
                };

                // The trial temp path gets a .pdf extension here as well, and is later opened by
                // the stamping helper.
                if (isTrial)
                    targetFile = Path.Combine(jobArgs.Temp, Guid.NewGuid() + ".pdf");
                else
                    targetFile = jobArgs.Target;

                // The folder path itself is passed, not a file list as in the merge handlers.
                GdPictureStatus res = gdPictureLibrary.ZipFolder(jobArgs.Source, targetFile, zipFolderSettings, logger);
                bool success = res == GdPictureStatus.OK;

                if (success)
                {
                    if (isTrial)
                    {
                        // On a trial success the stamping result decides the return value, exactly
                        // as in the other output-stamping handlers.
                        retVal = AddTrialStampToOutput(targetFile, logger, out string stampedPdf);
                        TryDeleteFile(targetFile, logger);
                    }
                }
                else
                {
                    retVal = 1;
                }
            }
            else
            {
                // Reuses the CombineAny message for a missing source folder.
                logger.LogError(Resources.GdPictureClient.CombineAny_ErrorInputDirectoryNotFouund + jobArgs.Source);
                retVal = 1;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the path a handler should read: jobArgs.Source as given, or in trial mode a
        /// stamped temporary copy that the calling handler deletes when it is done.
        /// </summary>
        private string GetSourceFile()
        {
            string stampedPdf;

            if (isTrial)
            {
                // The int from AddTrialStamp is not used here; when stamping fails the out value
                // keeps the string.Empty it was given at the start of AddTrialStamp, and that is
                // what the handler then receives as its input path.
                AddTrialStamp(logger, out stampedPdf);
            }
            else
            {
                // Non-trial runs touch no files and hand back the original path unchanged.
                stampedPdf = jobArgs.Source;
            }
            return stampedPdf;
        }

        /// <summary>
        /// Burns the trial banner onto every page of jobArgs.Source, one page per pass, and returns
        /// the final temp file path through stampedPdf. Each pass reopens the previous pass's
        /// output, stamps page number start, saves to a new temp file and deletes the previous temp
        /// file, never the source. Returns 0 on success and 1 after logging on any failed step or
        /// exception.
        /// </summary>
        private int AddTrialStamp(IWelsavexLogger logger, out string stampedPdf)
        {
            // Declared outside the loop so each pass can assign a fresh manager and the failure
            // branch can still read its status.
            AnnotationManager ogdAnnotFrom = null;
            int pageCount = 0;
            var success = false;

            // Starts at the source; after each pass it moves on to the file that pass wrote.
            var currentDoc = jobArgs.Source;
            // One-based page number of the page stamped in the current pass, which is also the
            // pass count used to name temp files and decide deletions.
            int start = 1;
            // Stays empty unless every pass succeeds, because the only later assignment is after
            // the loop.
            stampedPdf = string.Empty;
            AnnotationText annotationText;
            string tempDoc;

            try
            {
                logger.LogInformation(Resources.GdPictureClient.TrialStamping);
                // A do-while runs at least one pass; pageCount is still 0 at this point, so the
                // loop condition only means something after the first pass has read it from the
                // file.
                do
                {
                    // A new manager is made for every pass, since each pass opens a different
                    // file.
                    ogdAnnotFrom = new AnnotationManager();

                    // Success needs the file to open, to contain at least one page and to accept
                    // selection of page start; an empty document fails at the PageCount check and
                    // ends in the initialisation error below.
                    success = ogdAnnotFrom.InitFromFile(currentDoc) == GdPictureStatus.OK
                        && ogdAnnotFrom.PageCount > 0 && ogdAnnotFrom.SelectPage(start) == GdPictureStatus.OK;


                    if (success)
                    {
                        // Refreshed on every pass from the file just opened, and the loop
                        // condition compares start with this value.
                        pageCount = ogdAnnotFrom.PageCount;
                        // The name is a new GUID followed by the page number, for example a GUID
                        // then 2 then .pdf on the second pass, so names stay unique under
                        // jobArgs.Temp.
                        tempDoc = Path.Combine(jobArgs.Temp, Guid.NewGuid().ToString() + start + ".pdf");
                        // Adds the banner text from the resources to the selected page; the
                        // position and size numbers are passed as written.
                        annotationText = ogdAnnotFrom.AddTextAnnot(0.5f, 1f, 5f, 0.5f, Resources.GdPictureClient.AddTrialStampTo_Text);

                        // Both the manager's last status and a non-null annotation are needed
                        // before any styling is applied.
                        if (ogdAnnotFrom.GetStat() == GdPictureStatus.OK && annotationText != null)
                        {
                            // The styling is rotation 20, near alignment, light-blue fill at 0.7
                            // opacity, 32-point text and a dark-blue outline, with the author
                            // taken from the resources.
                            annotationText.Rotation = 20;
                            annotationText.Alignment = StringAlignment.Near;
                            annotationText.Author = Resources.GdPictureClient.AddTrialStampTo_TextAuthor;
                            annotationText.Fill = true;
                            annotationText.FillColor = Color.LightBlue;
                            annotationText.FontSize = 32;
                            annotationText.Opacity = 0.7f;
                            annotationText.StrokeColor = Color.DarkBlue;

                            // The annotation is saved to the page first and then burned into it,
                            // so the banner becomes page content in the saved file, not a separate
                            // annotation object.
                            if (ogdAnnotFrom.SaveAnnotationsToPage() == GdPictureStatus.OK
                                 && ogdAnnotFrom.BurnAnnotationsToPage(true, true) == GdPictureStatus.OK)
                            {
                                // Saves the whole document, with this pass's page now stamped, to
                                // the temp file that becomes the next pass's input.
                                if (ogdAnnotFrom.SaveDocumentToPDF(tempDoc) == GdPictureStatus.OK)
                                {
                                    logger.LogDebug(string.Format(Resources.GdPictureClient.TrialStampCreated, start));
                                }
                                else
                                {
                                    logger.LogError(Resources.GdPictureClient.TrialStamp_FailedToSave + ogdAnnotFrom.GetStat().ToString());
                                    // Early returns leave the method before the cleanup at the end
                                    // of the pass, so the manager and annotation are not closed on
                                    // these paths.
                                    return 1;
                                }

                            }
                            else
                            {
                                logger.LogError(Resources.GdPictureClient.TrialStampCreation_FailedtoSave + ogdAnnotFrom.GetStat().ToString());
                                return 1;
                            }

                            // Released once the page content has been saved.
                            annotationText.Dispose();
                        }
                        else
                        {
                            logger.LogError(Resources.GdPictureClient.TrialStamp_FailedOnAnnotation + ogdAnnotFrom.GetStat().ToString());
                            return 1;
                        }

                        // Closes the document before it is disposed and before its file may be
                        // deleted below.
                        ogdAnnotFrom.Close();
                    }
                    else
                    {
                        // Reached when opening, page counting or page selection failed; the
                        // manager exists even then, so its status can be read for the log.
                        logger.LogError(Resources.GdPictureClient.TrialStamping_FailedOnInitialisation + ogdAnnotFrom.GetStat().ToString());
                        return 1;
                    }

                    // Disposed each pass, since a new manager is created on the next one.
                    ogdAnnotFrom.Dispose();

                    // Pass 1 read jobArgs.Source and leaves it alone; later passes delete the
                    // previous pass's temp output. With three pages: pass 1 writes temp1, pass 2
                    // writes temp2 and deletes temp1, pass 3 writes temp3 and deletes temp2.
                    if (start != 1)
                        TryDeleteFile(currentDoc, logger);

                    // The file just written becomes the input of the next pass, so stamps from
                    // earlier passes carry forward and the last file holds all pages stamped.
                    currentDoc = tempDoc;
                    start += 1;

                } while (start <= pageCount);
            }
            catch (Exception ex)
            {
                // Any exception in any pass ends stamping with 1; the exception message is logged
                // only when Debug is set.
                logger.LogError(Resources.GdPictureClient.TrialStampException);
                if (jobArgs.Debug)
                    logger.LogDebug(ex.Message);
                return 1;
            }

            // Reached only when every pass succeeded; with one page this is the single temp file
            // written in pass 1.
            stampedPdf = currentDoc;

            return 0;
        }

        /// <summary>
        /// Burns the trial banner onto every page of an already produced file, one page per pass
        /// like AddTrialStamp, but saves the final pass straight to jobArgs.Target. Intermediate
        /// files go to jobArgs.Temp, and the input file may be deleted during the loop. Returns 0
        /// on success and 1 after logging on any failed step or exception.
        /// </summary>
        private int AddTrialStampToOutput(string unstampedDoc, IWelsavexLogger logger, out string stampedPdf)
        {
            AnnotationManager ogdAnnotFrom = null;
            int pageCount = 0;
            var success = false;

            // The first pass reads the caller's temp output; later passes read the previous
            // intermediate file.
            var currentDoc = unstampedDoc;
            int start = 1;
            stampedPdf = string.Empty;
            AnnotationText annotationText;
            string tempDoc;

            try
            {
                logger.LogInformation(Resources.GdPictureClient.TrialStamping);
                do
                {
                    ogdAnnotFrom = new AnnotationManager();

                    // The same three checks as in AddTrialStamp decide whether the pass can go on.
                    success = ogdAnnotFrom.InitFromFile(currentDoc) == GdPictureStatus.OK
                        && ogdAnnotFrom.PageCount > 0 && ogdAnnotFrom.SelectPage(start) == GdPictureStatus.OK;


                    if (success)
                    {
                        // Read before choosing tempDoc, so even the first pass knows whether it is
                        // also the last.
                        pageCount = ogdAnnotFrom.PageCount;

                        // The pass whose page number equals the page count writes jobArgs.Target;
                        // earlier passes write GUID-named temp files. A one-page input is stamped
                        // in a single pass directly into the target.
                        tempDoc = (start == pageCount) ? jobArgs.Target : Path.Combine(jobArgs.Temp, Guid.NewGuid() + start.ToString() + ".pdf");

                        // The annotation and styling steps match AddTrialStamp, so the banner
                        // looks the same on input and output files.
                        annotationText = ogdAnnotFrom.AddTextAnnot(0.5f, 1f, 5f, 0.5f, Resources.GdPictureClient.AddTrialStampTo_Text);

                        if (ogdAnnotFrom.GetStat() == GdPictureStatus.OK && annotationText != null)
                        {
                            annotationText.Rotation = 20;
                            annotationText.Alignment = StringAlignment.Near;
                            annotationText.Author = Resources.GdPictureClient.AddTrialStampTo_TextAuthor;
                            annotationText.Fill = true;
                            annotationText.FillColor = Color.LightBlue;
                            annotationText.FontSize = 32;
                            annotationText.Opacity = 0.7f;
                            annotationText.StrokeColor = Color.DarkBlue;

                            if (ogdAnnotFrom.SaveAnnotationsToPage() == GdPictureStatus.OK
                                 && ogdAnnotFrom.BurnAnnotationsToPage(true, true) == GdPictureStatus.OK)
                            {
                                // The last pass saves over jobArgs.Target; earlier passes save
                                // intermediate files.
                                if (ogdAnnotFrom.SaveDocumentToPDF(tempDoc) == GdPictureStatus.OK)
                                {
                                    logger.LogDebug(string.Format(Resources.GdPictureClient.TrialStampCreated, start));
                                }
                                else
                                {
                                    logger.LogError(Resources.GdPictureClient.TrialStamp_FailedToSave + ogdAnnotFrom.GetStat().ToString());
                                    return 1;
                                }

                            }
                            else
                            {
                                logger.LogError(Resources.GdPictureClient.TrialStampCreation_FailedtoSave + ogdAnnotFrom.GetStat().ToString());
                                return 1;
                            }

                            annotationText.Dispose();
                        }
                        else
                        {
                            logger.LogError(Resources.GdPictureClient.TrialStamp_FailedOnAnnotation + ogdAnnotFrom.GetStat().ToString());
                            return 1;
                        }

                        ogdAnnotFrom.Close();
                    }
                    else
                    {
                        logger.LogError(Resources.GdPictureClient.TrialStamping_FailedOnInitialisation + ogdAnnotFrom.GetStat().ToString());
                        return 1;
                    }

                    ogdAnnotFrom.Dispose();

                    // Deletion depends on the pass not being the last one. With three pages: pass
                    // 1 writes temp1 and deletes the caller's input, pass 2 writes temp2 and
                    // deletes temp1, pass 3 writes the target and deletes nothing. With one page
                    // nothing is deleted here and the caller removes its own temp file.
                    if (start != pageCount)
                        TryDeleteFile(currentDoc, logger);

                    // After the final pass this holds jobArgs.Target, which is what stampedPdf
                    // receives.
                    currentDoc = tempDoc;
                    start += 1;

                } while (start <= pageCount);
            }
            catch (Exception ex)
            {
                // Exceptions give 1, with the message logged only in debug mode, just as in
                // AddTrialStamp.
                logger.LogError(Resources.GdPictureClient.TrialStampException);
                if (jobArgs.Debug)
                    logger.LogDebug(ex.Message);
                return 1;
            }

            // After the final pass this is jobArgs.Target, so callers that ignore the out value
            // lose nothing.
            stampedPdf = currentDoc;

            return 0;
        }

        /// <summary>
        /// Removes a file only when it exists and never throws for a failed delete; failures are
        /// logged and the job goes on, so cleanup cannot change a handler's result.
        /// </summary>
        private void TryDeleteFile(string file, IWelsavexLogger logger)
        {
            // A path that is already gone, for example one the stamping loop removed, is skipped
            // without a log line.
            if (File.Exists(file))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    // The generic failure message is always logged; the exception detail is added
                    // only when the Debug flag is set.
                    logger.LogError(Resources.GdPictureClient.DeleteFile_Failed);
                    if (jobArgs.Debug)
                        logger.LogDebug(ex.Message);
                }
            }
        }
    }
}
