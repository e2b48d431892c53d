/*
 * Wraps the GdPicture14 toolkit in one class whose public methods each carry out a single document
 * job: PDF/A conversion and checking, compression, linearization, conversion to and from PDF,
 * images and Office formats, merging, OCR, text extraction, portfolios, redaction, pattern
 * counting, signature routing, splitting and zipping. Each method returns a status, except
 * ValidatePdfa, which returns a bool, and each writes its progress to an optional logger. Most
 * methods follow the same order: detect the source format, check any page range, open a library
 * object, run one operation, save to the target, then close. Splitting, key-value extraction,
 * zipping and several conversions are handed to helper classes in the Utilities namespace. The
 * constructor registers the licence key, and the class keeps no other state between calls.
 */
using System;
using GdPicture14;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Welsavex.GdPictureWrapper.Utilities;
using System.Linq;
using Welsavex.Logging.Abstractions;
using Utilities = Welsavex.GdPictureWrapper.Utilities;

namespace Welsavex.GdPicture
{
    public class GdPictureLibrary
    {
        /// <summary>
        /// Registers the licence key through InitialiseLicenceManager. The constructor ignores the
        /// result of that registration, so a caller gets no signal here when the key is rejected.
        /// </summary>
        public GdPictureLibrary(String lic)
        {
            InitialiseLicenceManager(lic);
        }

        /// <summary>
        /// Converts PDF to PDFA
        /// </summary>
        public GdPictureStatus ConvertPdfToPdfa(string filepath, string target, PdfToPdfaSettings settings, IWelsavexLogger logger = null)
        {
            // The status is overwritten at each step and the last value is returned. If the
            // conversion succeeds but the output cannot be reloaded, that reload failure is
            // returned, even though the PDF/A file has already been written to target.
            GdPictureStatus status = GdPictureStatus.OK;

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(filepath);
            // The format check comes before any GdPicturePDF is created, so a non-PDF input
            // returns UnableToDetectDocumentType and the target is never written.
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format("Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
                status = GdPictureStatus.UnableToDetectDocumentType;
            }
            else
            {
                using (var pdf = new GdPicturePDF())
                {
                    status = pdf.LoadFromFile(filepath, false);
                    if (status == GdPictureStatus.OK)
                    {
                        logger?.LogInformation(@"PDF input document file: " + filepath + @" loaded successfully.");

                        // ConvertToPDFA writes the converted file straight to target and leaves
                        // the loaded document as it was. The settings supply the conformance
                        // version and whether vectorization and rasterization may be used.
                        status = pdf.ConvertToPDFA(target, settings.Version, settings.AllowVectorization, settings.AllowRasterization);

                        if (status == GdPictureStatus.OK)
                        {
                            logger?.LogInformation(@"PDF input document converted to PDF/A and successfully saved on disk.");

                            // done in second doc otherwise temporary doc folders remain.
                            using (var convertedPdf = new GdPicturePDF())
                            {
                                // The conformance level read back from the new file is only
                                // logged. It is not compared with settings.Version, so an output
                                // at a different level still returns OK.
                                status = convertedPdf.LoadFromFile(target, false);
                                if (status == GdPictureStatus.OK)
                                {
                                    var conformance = convertedPdf.GetPDFAConformance();
                                    logger?.LogInformation(string.Format(@"PDFA Conformance:{0}.", conformance));
                                }
                                convertedPdf.CloseDocument();
                            }
                        }
                        else
                        {
                            logger?.LogError(string.Format(@"Problem found converting PDF input document to PDF/A on disk. Status is '{0}'.", status));
                            pdf.CloseDocument();
                            // On a conversion failure the document is closed before the early
                            // return. The using block still disposes the object afterwards.
                            return status;
                        }

                        pdf.CloseDocument();
                    }
                    else
                    {
                        logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", filepath, status));
                        // A load failure returns the load status without calling CloseDocument.
                        // The enclosing using statement disposes the object.
                        return status;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Compress PDF
        /// </summary>
        public GdPictureStatus CompressPdf(string source, string target, CompressPdfSettings settings, IWelsavexLogger logger = null)
        {
            // Stays OK only if the input is a PDF and ProcessDocument succeeds. The non-PDF branch
            // sets UnableToDetectDocumentType, and a failed compression returns its own status.
            GdPictureStatus status = GdPictureStatus.OK;

            using GdPicturePDFReducer reducer = new GdPicturePDFReducer();

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
                status = GdPictureStatus.UnableToDetectDocumentType;
            }
            else
            {
                // Copies the compression options from settings onto the reducer. This must happen
                // before ProcessDocument, which reads them.
                Utilities.Utilities.SetGdPictureCompressPdfSettings(settings, reducer);

                //File size stats, input...
                long inputFileLength = new FileInfo(source).Length;

                logger?.LogInformation(@"PDF input document file: " + source + @" loaded successfully.");

                status = reducer.ProcessDocument(source, target);
                if (status == GdPictureStatus.OK)
                {
                    //File size stats, output...
                    long outputFileLength = new FileInfo(target).Length;
                    // Integer percentage, truncated. For example, a 2,048,000-byte input and a
                    // 512,000-byte output give 51,200,000 / 2,048,000 = 25, so the reduction is
                    // 75. A 1,000-byte input and a 1,200-byte output give 120, so the reduction is
                    // -20. The multiplication is done in long before dividing.
                    int percentReduction = 100 - (int)((outputFileLength * 100) / inputFileLength);
                    // Sizes are logged in whole kilobytes using Math.Round on decimal, which
                    // rounds halves to even. So 1,536 bytes (1.5 KB) logs as 2, and 2,560 bytes
                    // (2.5 KB) also logs as 2.
                    logger?.LogInformation(string.Format(@"PDF input '{0}' compression complete.  Reduction {1}%. Input size {2}Kb, Output size {3}Kb", source, percentReduction, Math.Round(inputFileLength / (decimal)1024, 0), Math.Round(outputFileLength / (decimal)1024, 0)));
                }
                else
                {
                    logger?.LogError(string.Format(@"Problem found compressing PDF input document. Status is '{0}'.", status));

                    //Put in place to prevent empty output file creation if fails and error is switched off in the main code.
                    if (File.Exists(target))
                    {
                        File.Delete(target);
                    }

                    // The early return carries the reducer's failure status. Any partial target
                    // file has already been removed just above.
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// Validates PDF/A Conformance, returns result in as bool and optionally writes to the specified location
        /// </summary>
        public bool ValidatePdfa(string source, string reportLocation, PdfValidationConformance version, IWelsavexLogger logger = null)
        {
            // Starts false, so every path that never reaches the conformance check returns false:
            // a non-PDF input, a failed load, or a check whose status is not OK.
            bool conformancePassed = false;
            GdPictureStatus status;

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
            }
            else
            {
                using (var pdf = new GdPicturePDF())
                {
                    logger?.LogInformation(@"Attempting to load PDF document: " + source + @" to PDF/A format.");
                    status = pdf.LoadFromFile(source, false);

                    if (status == GdPictureStatus.OK)
                    {
                        string xmlReport = string.Empty;
                        // CheckPDFAConformance returns pass or fail and fills xmlReport through
                        // the ref argument. GetStat is read straight afterwards because it reports
                        // whether the check itself ran, which is separate from whether the
                        // document passed.
                        conformancePassed = pdf.CheckPDFAConformance(version, ref xmlReport);
                        status = pdf.GetStat();

                        if (status == GdPictureStatus.OK)
                        {
                            if (conformancePassed)
                            {
                                logger?.LogInformation(string.Format(@"All Pages pass validation against PDF/A standard: '{0}'.", version));
                            }
                            else
                            {
                                logger?.LogInformation(string.Format(@"Pages failed validation against PDF/A standard: '{0}'.", version));

                                // A report is written only when the document fails. A passing
                                // document produces no file, and reportLocation is not even
                                // checked.
                                if (!Directory.Exists(reportLocation))
                                {
                                    logger?.LogError(@"Report directory '" + reportLocation + @"' does not exist");
                                }
                                else
                                {
                                    try
                                    {
                                        XmlDocument xDocument = new XmlDocument();
                                        // The report is named after the source: source
                                        // "C:\in\invoice.pdf" with reportLocation "D:\reports"
                                        // gives "D:\reports\invoice.xml". XmlDocument.Save
                                        // replaces any existing file with that name.
                                        string fileName = Path.Combine(reportLocation, Path.GetFileNameWithoutExtension(source) + (".xml"));
                                        // LoadXml parses the report text, so malformed XML throws
                                        // and is caught below, as does a failed save. A report
                                        // that cannot be written changes only the log; the method
                                        // still returns false.
                                        xDocument.LoadXml(xmlReport);
                                        xDocument.Save(fileName);
                                        logger?.LogInformation(@"Validation report saved to: " + fileName);
                                    }
                                    catch (Exception ex)
                                    {
                                        logger?.LogError(@"Validation report could not be saved to disk: " + ex.Message);
                                    }
                                }
                            }
                        }
                        else
                        {
                            logger?.LogError(string.Format(@"PDF/A validation status responded: '{0}'.", status));
                            // When the check's own status is not OK, the method returns false even
                            // if CheckPDFAConformance had returned true.
                            return false;
                        }
                    }
                    else
                    {
                        logger?.LogError(@"Problem checking conformance of PDF.");
                    }
                }
            }

            return conformancePassed;
        }

        /// <summary>
        /// Linearize PDF
        /// </summary>
        public GdPictureStatus LinearizePdf(string source, string target, bool packDocument, bool enableCompression, IWelsavexLogger logger)
        {
            // Holds UnableToDetectDocumentType for a non-PDF input, or otherwise the load status
            // or the save status, whichever was reached last.
            GdPictureStatus gdpicturestatus;

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
                gdpicturestatus = GdPictureStatus.UnableToDetectDocumentType;
            }
            else
            {
                //Open input document.
                using GdPicturePDF pdf = new GdPicturePDF();
                logger?.LogInformation(@"Attempting to load PDF document: " + source + @" for Linearization.");
                gdpicturestatus = pdf.LoadFromFile(source, false);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found initial loading of PDF document for Linearization. Status is '{0}'.", gdpicturestatus));
                }
                else
                {
                    // The compression flag is set on the loaded document before saving, so it
                    // applies to the file written by the next call.
                    pdf.EnableCompression(enableCompression);
                    // Saves to target, passing packDocument and true as the last flag; the log on
                    // success reports this save as the linearized output. Failures are logged, and
                    // the failing status is returned after the using block disposes the document.
                    gdpicturestatus = pdf.SaveToFile(target, packDocument, true);
                    if (gdpicturestatus != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(@"Problem found saving output PDF document on disk. Status is '{0}'.", gdpicturestatus));
                    }
                    else
                    {
                        logger?.LogInformation(@"Linearized PDF input document successfully saved on disk.");
                        pdf.CloseDocument();
                    }
                }
            }

            return gdpicturestatus;
        }


        /// <summary>
        /// Convert any file to PDF
        /// </summary>
        public GdPictureStatus AnyfileToPdf(string sourceFile, string targetFile, AnyfileToPdfSettings settings, IWelsavexLogger logger = null)
        {
            // Assigned on every branch: FileNotFound, the copy status, or the status returned by
            // the email or conversion helper.
            GdPictureStatus gdpicturestatus;

            logger?.LogInformation(@"Attempting to load file: " + sourceFile + @" for conversion to PDF.");

            // A missing source returns FileNotFound with no error logged; only the earlier
            // information line records which file was attempted.
            if (!File.Exists(sourceFile))
            {
                gdpicturestatus = GdPictureStatus.FileNotFound;
            }
            else
            {

                //Open input document.
                DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(sourceFile);

                //If input is a PDF just copy the file and return.
                if (inputfileformat == DocumentFormat.DocumentFormatPDF)
                {
                    logger?.LogDebug("Input file is already PDF, copying to output and returning");
                    // A PDF input is copied unchanged, with overwrite set, and none of the
                    // conversion settings are applied.
                    gdpicturestatus = Utilities.Utilities.CopyFile(sourceFile, targetFile, true, logger);
                    return gdpicturestatus;
                }

                // unrecognised .eml/.xml inputs are read as text
                if (inputfileformat == DocumentFormat.DocumentFormatUNKNOWN && (sourceFile.EndsWith(".eml") || sourceFile.EndsWith(".xml")))
                {
                    inputfileformat = DocumentFormat.DocumentFormatTXT;
                }

                //For EML and MSG attachments
                if ((settings.ConvertEmailAttachments || !settings.AttachEmailAttachmentsToPdf) && (inputfileformat == DocumentFormat.DocumentFormatMSG || inputfileformat == DocumentFormat.DocumentFormatEML))
                {
                    gdpicturestatus = Utilities.Utilities.ProcessEmailAttachments(sourceFile, targetFile, settings, inputfileformat, logger);
                }
                else
                {
                    gdpicturestatus = Utilities.Utilities.ConvertToPDF(sourceFile, targetFile, settings, inputfileformat, logger);
                }

                // For email, RTF and HTML inputs, UnableToDetectDocumentType gets an extra
                // explanatory log line. The status is returned unchanged.
                if (gdpicturestatus == GdPictureStatus.UnableToDetectDocumentType && (
                        inputfileformat == DocumentFormat.DocumentFormatMSG ||
                        inputfileformat == DocumentFormat.DocumentFormatEML ||
                        inputfileformat == DocumentFormat.DocumentFormatRTF ||
                        inputfileformat == DocumentFormat.DocumentFormatHTML
                    ))
                {
                    logger?.LogError(@"One or more embbeded images might be corrupted, not compatible, or referenced in the email but not attached.");
                }
            }

            return gdpicturestatus;
        }


        /// <summary>
        /// Convert array of files to PDF and merge them into one document
        /// </summary>
        public GdPictureStatus MergeAnyfileToPdf(string[] sourceFiles, string target, AnyfileToPdfSettings settings, IWelsavexLogger logger = null)
        {
            // Ends up as the merged save result, FileNotFound when no input survived, or
            // GenericError when an exception is caught while the status is still OK.
            GdPictureStatus status = GdPictureStatus.OK;

            try
            {
                var temporaryPath = System.IO.Path.GetTempPath();
                var guid = Guid.NewGuid();
                // Each call works in its own GUID-named folder under the system temp path.
                // Concurrent merges therefore never share intermediate files, and the whole folder
                // is removed recursively once the merge finishes.
                var path = System.IO.Path.Combine(temporaryPath, guid.ToString());
                System.IO.Directory.CreateDirectory(path);
                

                List<Tuple<string, string>> tempAnyfiles = new List<Tuple<string, string>>();

                // For each input file...
                foreach (string currentSourceFile in sourceFiles)
                {

                    // Each intermediate name gets its own GUID prefix, so "a.docx" and "a.xlsx" in
                    // one batch do not overwrite each other. The name has no extension:
                    // "C:\in\report.docx" becomes "<temp>\<guid>\<guid2>_report".
                    var outfilepath = System.IO.Path.Combine(path, String.Format("{0}_{1}", Guid.NewGuid(), System.IO.Path.GetFileNameWithoutExtension(currentSourceFile)));

                    // Reuses AnyfileToPdf for each input, including the PDF copy shortcut. A
                    // failed input is logged and left out rather than stopping the batch. The
                    // per-file status is overwritten later by the save or by FileNotFound.
                    status = AnyfileToPdf(currentSourceFile, outfilepath, settings, logger);

                    if (status == GdPictureStatus.OK)
                    {
                        // Item1 is the original file name, used only in log messages. Item2 is the
                        // intermediate PDF path, which is loaded in the next loop.
                        tempAnyfiles.Add(new Tuple<string, string>(System.IO.Path.GetFileName(currentSourceFile), outfilepath));
                    }
                    else {
                        logger?.LogError("Could not proccess file:"+ currentSourceFile+" - Ignoring");
                    }

                }

                // we have input docs loaded
                List<GdPicturePDF> inputDocs = new List<GdPicturePDF>();

                foreach (var item in tempAnyfiles)
                {
                    var inputdoc = new GdPicturePDF();
                    logger?.LogDebug("Attempting to load PDF document: " + item.Item1 + ".");
                    // Each converted file is reopened as a GdPicturePDF and kept open until the
                    // merge. Files that fail to load are logged and skipped.
                    if (inputdoc.LoadFromFile(item.Item2, false) == GdPictureStatus.OK)
                    {
                        inputDocs.Add(inputdoc);
                        logger?.LogInformation(@"File: " + item.Item1 + @" loaded successfully.");
                    }
                    else
                    {
                        logger?.LogError("Could not load:" + item.Item1 + " - Ignoring as document is corrupt");
                    }

                }

                //All merge source documents in GdPictureDocumentCollection must have the same format.Target document format must be compatible with the first document format in the collection.If it's not the case then the merge method returns None.

                if (inputDocs.Count > 0)
                {
                    GdPicturePDF outpdf;
                    logger?.LogInformation(@"All input documents loaded successfully. Merging into output document: " + target);

                    // Insert the conversion PDF document at the end of input document (append)
                    outpdf = inputDocs[0].MergeDocuments(inputDocs.ToArray());
                    
                    // Applies the AnyfileToPdf settings to the merged result, after merging and
                    // before saving, so they act once on the combined document rather than on each
                    // part.
                    Utilities.Utilities.GetPDFWithAnyfileSettings(outpdf, settings, logger);

                    logger?.LogDebug(@"Attempting to save file.");
                    status = outpdf.SaveToFile(target);

                    logger?.LogInformation(@"Merged input files have been saved to output target!");

                    outpdf.CloseDocument();
                }
                else
                {
                    logger?.LogError(@"All input files failed to convert to PDF.");
                    // FileNotFound signals that no input survived both conversion and reloading.
                    // The temp folder is still deleted below.
                    status = GdPictureStatus.FileNotFound;
                }

                //Close input documents
                foreach (GdPicturePDF inputpdf in inputDocs)
                {
                    // The inputs are closed only after the merged document has been saved and
                    // closed, because the merge worked from them.
                    inputpdf.CloseDocument();
                }

                logger?.LogDebug("Deleting Directory: " + path);

                // Recursive delete of the per-call folder. It removes every intermediate PDF at
                // once.
                System.IO.Directory.Delete(path, true);

                logger?.LogDebug("Deleted Directory: " + path);



            }
            catch (Exception e)
            {
                logger?.LogError(@"Merged file not output. Exception issue: " + e.Message);

                if (status == GdPictureStatus.OK)  // so an error is not overwritten
                {
                    status = GdPictureStatus.GenericError;
                }

            }
            return status;
        }


        /// <summary>
        /// Merge PDFs together, numerically or alphabetically ordered
        /// </summary>
        public GdPictureStatus MergePdfs(string[] sourceFiles, string target, bool numericalOrdering, IWelsavexLogger logger = null)
        {
            // Stays OK only when every step succeeds. A per-file load failure sets it, but the
            // value is replaced later by the final save status or by FileNotFound.
            GdPictureStatus status = GdPictureStatus.OK;

            List<GdPicturePDF> inputDocs = new List<GdPicturePDF>();

            try
            {
                logger?.LogInformation(@"Attempting to merge input files.");

                // A null array makes Count() throw ArgumentNullException. The catch below turns
                // that into GenericError because the status is still OK at that point.
                if (sourceFiles.Count() <= 0)
                {
                    logger?.LogError(@"No input files to merge.");
                    status = GdPictureStatus.FileNotFound;
                    return status;
                }

                // Works on a copy, so the sorting below never reorders the caller's array.
                List<string> newInputFiles = sourceFiles.ToList();

                if (numericalOrdering)
                {
                    // Ordering is delegated to NumericalOrderingFileSorter.SortFiles, and its
                    // returned list replaces the copy.
                    newInputFiles = NumericalOrderingFileSorter.SortFiles(newInputFiles);
                }
                else
                {
                    // List.Sort compares the full path strings with the default culture-sensitive
                    // comparer. So "file10.pdf" comes before "file2.pdf", and the folder part of
                    // each path also affects the order.
                    newInputFiles.Sort();
                }



                foreach (string filepath in newInputFiles)
                {
                    var format = GdPictureDocumentUtilities.GetDocumentFormat(filepath);

                    // If not a PDF...
                    if (format != DocumentFormat.DocumentFormatPDF)
                    {
                        // Non-PDF inputs are only recorded at debug level and left out of the
                        // merge. Nothing converts them in this method.
                        logger?.LogDebug(string.Format(@"Input file: {0} was of type {1}. Conversion to PDF for merge required.", filepath, format));

                    }
                    // Input file is a PDF...
                    else
                    {
                        // Create a wrapper around the main GdPicturePDF object
                        var inputdoc = new GdPicturePDF();


                        // Loads and opens source PDF file. The opened file is analyzed with GetStat method
                        status = inputdoc.LoadFromFile(filepath, false);

                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(@"File: {0} loaded with status: {1}. File Excluded!", filepath, status));
                            inputdoc.Dispose();
                        }
                        else
                        {

                            //check for case of pdf encrypted, but no password detected.
                            if (inputdoc.IsEncrypted())
                            {
                                logger?.LogError(@"Input document: " + filepath + @" was encrypted and not merged as no password was available.");
                                inputdoc.Dispose();

                            }
                            else
                            {
                                // Collect the GdPicturePDF files, to be used later in a merge operation
                                inputDocs.Add(inputdoc);
                                logger?.LogInformation(@"File: " + filepath + @" loaded successfully.");
                            }
                        }
                    }
                }

                // FileNotFound is also returned when files were given but none loaded, for example
                // when every input was encrypted or not a PDF.
                if (inputDocs.Count() == 0)
                {
                    logger?.LogError(@"No input files to merge.");
                    status = GdPictureStatus.FileNotFound;
                    return status;
                }

                // The merge result is the output document
                GdPicturePDF outpdf;
                logger?.LogInformation(@"All input documents loaded successfully. Merging into output document: " + target);


                // Insert the conversion PDF document at the end of input document (append)
                outpdf = inputDocs[0].MergeDocuments(inputDocs.ToArray());

                logger?.LogDebug(@"Attempting to save file.");
                status = outpdf.SaveToFile(target);

                // The merged output is disposed first, then every input. The status returned is
                // the save result.
                outpdf.Dispose();

                // Close input documents
                foreach (GdPicturePDF inputpdf in inputDocs)
                {
                    inputpdf.Dispose();
                }


            }
            catch (Exception e)
            {
                logger?.LogError(@"PDF files failed to merge.  Exception issue: " + e.Message);

                if (status == GdPictureStatus.OK)  // so an error is not overwritten
                {
                    status = GdPictureStatus.GenericError;
                }

            }
            return status;

        }

        /// <summary>
        /// Convert PDF to Tiff 'source' is input location, 'target' is output.
        /// </summary>
        public GdPictureStatus ConvertPdfToTiff(string source, string target, PdfToImageSettings settings, TiffCompression compression, IWelsavexLogger logger = null)
        {
            // Holds the last library status reached. Validation failures return their own statuses
            // directly.
            GdPictureStatus gdpicturestatus = GdPictureStatus.OK;

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format("Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.PageRange))
            {
                logger?.LogError("Page range is invalid; ensure page range is comma separated numerics or '-' delimited pair.");
                return GdPictureStatus.InvalidParameter;
            }


            //Open input document.
            using (GdPicturePDF document = new GdPicturePDF())
            {
                logger?.LogInformation(@"Attempting to load document: " + source + @" for conversion to Multi-Page TIFF.");
                gdpicturestatus = document.LoadFromFile(source, false);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading document as PDF Type. Status is '{0}'.", gdpicturestatus));
                    return gdpicturestatus;
                }

                //get page count
                int pageCount = document.GetPageCount();
                // GetPageCount returns just a number, so any failure is read from GetStat
                // immediately after; later library calls would overwrite that stat.
                gdpicturestatus = document.GetStat();
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found extracting page count from PDF Type. Status is '{0}'.", gdpicturestatus));
                    return gdpicturestatus;
                }

                //validate pages within range
                if (Utilities.Utilities.IsDocInPageRange(pageCount, settings.PageRange) == false)
                {
                    logger?.LogError(string.Format("Input document has '{0}' pages and does not match provided page range '{1}'", pageCount, settings.PageRange));
                    return GdPictureStatus.InvalidParameter;
                }

                //Create image wrapper.
                using (GdPictureImaging img = new GdPictureImaging())
                {
                    // Zero means no multipage image exists yet. The first page that passes the
                    // range filter creates it and later pages are appended, so the ID is non-zero
                    // once any page has been added.
                    int multipageTiffId = 0;

                    // For each input page...
                    for (int page = 1; page <= pageCount; page++)
                    {

                        //skip page if not in page range
                        if (Utilities.Utilities.IsPageInPageRange(page, settings.PageRange) == false)
                        {
                            continue;
                        }

                        // Select current page.
                        gdpicturestatus = document.SelectPage(page);
                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(@"Problem found selecting current page '{0}' on input document. Status is '{1}'.", page, gdpicturestatus));
                            // On failure, the multipage image, if one exists, is released before
                            // returning, so the native image is not left allocated.
                            if (multipageTiffId != 0) img.ReleaseGdPictureImage(multipageTiffId);
                            return gdpicturestatus;
                        }

                        // Renders the current page to a GdPicture image with DPI resolution preserved.
                        int imageID = document.RenderPageToGdPictureImageEx(settings.DPI, true, 0);
                        gdpicturestatus = document.GetStat();
                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(@"Problem found rendering current page '{0}' to GdPicture image. Status is '{1}'.", page, gdpicturestatus));
                            if (multipageTiffId != 0) img.ReleaseGdPictureImage(multipageTiffId);
                            return gdpicturestatus;
                        }

                        // The imaging settings are applied to each rendered page before it is
                        // added, so every page in the TIFF gets the same adjustments.
                        Utilities.Utilities.SetGdPictureImagingSettings(settings, img, imageID);

                        // Output the rendered currentpage image file in TIF format and save to disk.
                        if (multipageTiffId == 0)  // first page for multi tiff
                        {
                            // With PageRange "2-3" on a 5-page document, pages 1, 4 and 5 are
                            // skipped. Page 2 creates the multipage image and page 3 is appended,
                            // giving a 2-page TIFF.
                            multipageTiffId = img.TiffCreateMultiPageFromGdPictureImage(imageID);
                            gdpicturestatus = img.GetStat();
                        }
                        else
                        {
                            gdpicturestatus = img.TiffAppendPageFromGdPictureImage(multipageTiffId, imageID, true);
                        }

                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(@"Problem found creating multi-page tiff page '{0}'. Status is '{1}'.", page, gdpicturestatus));
                            // Both the current page image and the multipage image are released on
                            // failure.
                            img.ReleaseGdPictureImage(imageID);
                            if (multipageTiffId != 0) img.ReleaseGdPictureImage(multipageTiffId);
                            return gdpicturestatus;
                        }

                        // Releases the GdPicture page image from memory.
                        img.ReleaseGdPictureImage(imageID);

                    } // All pages processed

                    // The compression argument is applied only here, when the multipage image is
                    // written to target.
                    gdpicturestatus = img.TiffSaveMultiPageToFile(multipageTiffId, target, compression);
                    if (gdpicturestatus != GdPictureStatus.OK)
                    {
                        logger?.LogError(@"Problem found saving multi-page tiff to disk.");
                    }
                    else
                    {
                        logger?.LogInformation(string.Format(@"'{0}' pages successfully converted to Multi-Page image", document.GetPageCount()));
                    }

                    // Releases the multipagetiff from memory.
                    img.ReleaseGdPictureImage(multipageTiffId);
                }
            }

            return gdpicturestatus;
        }


        /// <summary>
        /// Convert PDF to PNG/JPEG multifile 'source' is input location, 'target' is output.
        /// </summary>
        public GdPictureStatus ConvertPdfFileToImage(string source, string target, DocumentFormat outputFormat, PdfToImageSettings settings, IWelsavexLogger logger = null)
        {
            // Holds the status of the last page saved. A page that fails to save stops the loop
            // and becomes the returned status.
            GdPictureStatus gdpicturestatus = GdPictureStatus.OK;

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format("Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate output is jpeg or png
            if (outputFormat != DocumentFormat.DocumentFormatJPEG && outputFormat != DocumentFormat.DocumentFormatPNG)
            {
                logger?.LogError(string.Format("Output file must be 'png' or 'jpg' type. Type '{0}' detected.", outputFormat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.PageRange))
            {
                logger?.LogError("Page range is invalid; ensure page range is comma separated numerics or '-' delimited pair.");
                return GdPictureStatus.InvalidParameter;
            }


            //Open input document.
            using (GdPicturePDF document = new GdPicturePDF())
            {
                logger?.LogInformation(@"Attempting to load document: " + source + @" for conversion to Multi-Page TIFF.");
                gdpicturestatus = document.LoadFromFile(source, false);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading document as PDF Type. Status is '{0}'.", gdpicturestatus));
                    return gdpicturestatus;
                }

                //get page count
                int pageCount = document.GetPageCount();
                gdpicturestatus = document.GetStat();
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found extracting page count from PDF Type. Status is '{0}'.", gdpicturestatus));
                    return gdpicturestatus;
                }

                //validate pages within range
                if (Utilities.Utilities.IsDocInPageRange(pageCount, settings.PageRange) == false)
                {
                    logger?.LogError(string.Format("Input document has '{0}' pages and does not match provided page range '{1}'", pageCount, settings.PageRange));
                    return GdPictureStatus.InvalidParameter;
                }

                // For each input page...
                for (int page = 1; page <= pageCount; page++)
                {
                    //skip page if not in page range
                    if (Utilities.Utilities.IsPageInPageRange(page, settings.PageRange) == false)
                    {
                        continue;
                    }

                    // Builds a per-page name from target and the page number. Its extension is
                    // then replaced when the page is saved.
                    var currenttarget = Utilities.Utilities.GetMultifileName(target, page, page);

                    //Create image wrapper.
                    using (GdPictureImaging img = new GdPictureImaging())
                    {
                        // Select current page.
                        document.SelectPage(page);

                        // Renders the current page to a GdPicture image with DPI resolution preserved.
                        int imageID = document.RenderPageToGdPictureImageEx(settings.DPI, true, 0);

                        // The same imaging settings are applied to each rendered page before it is
                        // saved.
                        Utilities.Utilities.SetGdPictureImagingSettings(settings, img, imageID);

                        // Output the rendered current page image file in the requested format and save to disk.
                        switch (outputFormat)
                        {
                            case DocumentFormat.DocumentFormatJPEG:
                                logger?.LogDebug(string.Format(@"Saving Input Document page '{0}' to JPEG.", page));
                                // Path.ChangeExtension replaces whatever extension the per-page
                                // name carries, so a name ending in ".pdf" becomes ".jpeg", not
                                // ".jpg".
                                gdpicturestatus = img.SaveAsJPEG(imageID, Path.ChangeExtension(currenttarget, "jpeg"));

                                break;

                            case DocumentFormat.DocumentFormatPNG:
                                logger?.LogDebug(string.Format(@"Saving Input Document page '{0}' to PNG.", page));
                                // PNG output likewise gets a ".png" extension, whatever the
                                // per-page name ended with.
                                gdpicturestatus = img.SaveAsPNG(imageID, Path.ChangeExtension(currenttarget, "png"));
                                break;

                            default:
                                logger?.LogError(string.Format(@"Problem found. Please select correct output format. '{0}'.", outputFormat));
                                break;
                        }

                        // Releases the GdPicture page image from memory.
                        img.ReleaseGdPictureImage(imageID);

                        if (gdpicturestatus == GdPictureStatus.OK)
                        {
                            logger?.LogInformation(@"Input Document has been processed and saved to output as " + currenttarget + " multi-page as: ");
                        }
                        else
                        {
                            logger?.LogError(string.Format(@"Problem found saving output PDF document {0} to disk. Status is '{1}'.", currenttarget, gdpicturestatus));
                            // This break leaves the page loop, because the switch has already
                            // ended. Pages saved before the failure stay on disk, and the failure
                            // status is returned.
                            break;
                        }
                    }

                } // All pages processed, or stopped at the first that failed

                document.CloseDocument();
            }

            return gdpicturestatus;
        }

        /// <summary>
        /// OCR PDF file
        /// </summary>
        public GdPictureStatus OCRPdf(string source, string target, OcrPdfSettings settings, IWelsavexLogger logger = null)
        {
            // Holds the last library status reached. Each failing check returns its own status
            // early.
            GdPictureStatus gdpicturestatus = GdPictureStatus.OK;

            // validate that input is a PDF
            DocumentFormat inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format("Input file must be 'PDF' type. Type '{0}' detected.", inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.PageRange))
            {
                logger?.LogError("Page range is invalid; ensure page range is comma separated numerics or '-' delimited pair.");
                return GdPictureStatus.InvalidParameter;
            }

            // check dictionary
            logger?.LogInformation("Trying to instantiate OCR module.");
            // The OCR dictionary and its resources folder are checked before the source is opened.
            // A failure is returned without loading the document.
            gdpicturestatus = GdPictureWrapper.Utilities.Utilities.IsDictionaryValid(settings.Dictionary, settings.DictionaryPath, logger);
            if (gdpicturestatus != GdPictureStatus.OK)
            {
                logger?.LogError(@"Cannot instantiate OCR module. OCR module is not installed or OCR module license is invalid.");
                return gdpicturestatus;
            }
            else
            {
                logger?.LogDebug("OCR module instantiated.");
            }


            //Open input document.
            using (GdPicturePDF document = new GdPicturePDF())
            {
                logger?.LogInformation(@"Attempting to load document: " + source);
                gdpicturestatus = document.LoadFromFile(source, false);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading document as PDF Type. Status is '{0}'.", gdpicturestatus));
                    return gdpicturestatus;
                }

                //get page count
                int pageCount = document.GetPageCount();
                gdpicturestatus = document.GetStat();
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found extracting page count from PDF Type. Status is '{0}'.", gdpicturestatus));
                    return gdpicturestatus;
                }

                //validate pages within range
                if (Utilities.Utilities.IsDocInPageRange(pageCount, settings.PageRange) == false)
                {
                    logger?.LogError(string.Format("Input document has '{0}' pages and does not match provided page range '{1}'", pageCount, settings.PageRange));
                    return GdPictureStatus.InvalidParameter;
                }

                // Starts as the configured range. It is replaced only when one of the ignore flags
                // causes pages to be filtered.
                string newPageRange = settings.PageRange;
                // Built when any of the three page options is on. Its keys are the pages inside
                // the range, and an entry set to false marks a page to leave out of OCR.
                // Autorotate uses the keys later, so it needs the dictionary too.
                Dictionary<int, bool> conditions = null;


                if (settings.IgnoreSearchablePages || settings.Autorotate || settings.IgnoreNonImagePages)
                {
                    conditions = Utilities.Utilities.CreateDictionaryFromPageRange(settings.PageRange, pageCount);
                }
                

                // For each input page...
                if (settings.IgnoreSearchablePages || settings.IgnoreNonImagePages)
                {
                    for (int i = 1; i <= pageCount; i++)
                    {

                        // Pages outside the configured range have no key and are not examined.
                        if (!conditions.ContainsKey(i))
                        {
                            continue;
                        }

                        // Select current page.
                        gdpicturestatus = document.SelectPage(i);
                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(@"Problem selecting current page '{0}'. Status is '{1}'.", i, gdpicturestatus));
                            return gdpicturestatus;
                        }

                        if (settings.IgnoreNonImagePages)
                        {
                            int pageImageCount = document.GetPageImageCount();
                            gdpicturestatus = document.GetStat();

                            if (gdpicturestatus != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(@"Problem Calculating Page '{0}' Image Count. Status is '{1}'.", i, gdpicturestatus));
                                return gdpicturestatus;
                            }

                            // A page whose image count is at or below ImageLimit is excluded. With
                            // ImageLimit 0, a page with no images is skipped and a page with one
                            // image is kept; with ImageLimit 2, a page with two images is skipped.
                            if (pageImageCount <= settings.ImageLimit)
                            {
                                conditions[i] = false;
                                logger?.LogInformation(string.Format(@"Page '{0}' has {1} image{2} and will be ignored. Actions image limit of {3}", i, pageImageCount, (pageImageCount == 1 ? "" : "s"), settings.ImageLimit));

                                // Moving to the next page here means a page excluded for its
                                // images never reaches the text checks.
                                continue;
                            }
                        }
                        

                        if (settings.IgnoreSearchablePages)
                        {
                            // The flag passed is the inverse of IgnoreHiddenText. The stat is read
                            // straight afterwards because PageHasText reports failure only through
                            // GetStat.
                            var pageHasText = document.PageHasText(!settings.IgnoreHiddenText);           
                            gdpicturestatus = document.GetStat();

                            if (gdpicturestatus != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(@"Problem detecting text on page '{0}'. Status is '{1}'.", i, gdpicturestatus));
                                return gdpicturestatus;
                            }

                            if (pageHasText)
                            {
                                //skip entirely if length 0 after setting; no need to do additional work
                                if (settings.CharacterThreshold == 0)
                                {
                                    conditions[i] = false;
                                    logger?.LogInformation(string.Format(@"Page '{0}' has text content. Ignoring by request.", i));
                                    continue;
                                }


                                //if doing searchable checks cant assume its not visible
                                if (!settings.IgnoreHiddenText) // clone and remove hidden text
                                {
                                    // The clone is expected to land at position pageCount + 1.
                                    // That is why the page deleted below is pageCount + 1:
                                    // pageCount was read before any clone existed, and each clone
                                    // is removed before the next page is examined.
                                    gdpicturestatus = document.ClonePage(i);
                                    if (gdpicturestatus != GdPictureStatus.OK)
                                    {
                                        logger?.LogError(string.Format(@"Problem cloning page '{0}' for hidden character checks. Status is '{1}'.", i, gdpicturestatus));
                                        return gdpicturestatus;
                                    }

                                    // Hidden text is removed before the text is read, so
                                    // characters that cannot be seen do not count towards the
                                    // threshold.
                                    gdpicturestatus = document.RemoveHiddenText(); 
                                    if (gdpicturestatus != GdPictureStatus.OK)
                                    {
                                        logger?.LogError(string.Format(@"Problem removing on page '{0}'. Status is '{1}'.", i, gdpicturestatus));
                                        return gdpicturestatus;
                                    }
                                    
                                }

                                var pageText = document.GetPageText();

                                gdpicturestatus = document.GetStat();

                                if (gdpicturestatus != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(@"Problem getting text on page '{0}'. Status is '{1}'.", i, gdpicturestatus));
                                    return gdpicturestatus;
                                }


                               // Count() on a string counts its characters, spaces and line breaks
                               // included. With CharacterThreshold 50, a page with 120 characters
                               // is excluded and a page with 30 is still OCRed.
                               var characterCount = pageText.Count();

                                // The IsNullOrEmpty guard means empty page text never excludes a
                                // page once the threshold is at least 1.
                                if (!string.IsNullOrEmpty(pageText) && characterCount >= settings.CharacterThreshold)
                                {
                                    conditions[i] = false;
                                    logger?.LogInformation(string.Format(@"Page '{0}' has {1} characters, actions character limit of {2}", i, characterCount, settings.CharacterThreshold));
                                }

                                //If cloning for hidden char checks delete the clone.
                                if (!settings.IgnoreHiddenText)
                                {
                                    // Removes the clone so the page count matches pageCount again
                                    // before the next page; otherwise the next clone's position
                                    // would be wrong.
                                    gdpicturestatus = document.DeletePage(pageCount + 1); // ie cloned page
                                    if (gdpicturestatus != GdPictureStatus.OK)
                                    {
                                        logger?.LogError(string.Format(@"Problem deleting clone of page '{0}'. Status is '{1}'.", i, gdpicturestatus));
                                        return gdpicturestatus;
                                    }
                                }
                            }
                        }
                    }


                    // The pages still marked true are joined with commas. For example, pages 1 and
                    // 4 surviving give the range "1,4".
                    var pageRanges = conditions
                    .Where(x => x.Value == true)
                    .Select(x => x.Key)
                    .ToList();


                    newPageRange = string.Join(",", pageRanges);
                }


                // Reached when every page was excluded, or when the configured range is blank and
                // no ignore flag is set.
                if (string.IsNullOrWhiteSpace(newPageRange))
                {
                    if (!settings.Autorotate)
                    {
                        logger?.LogInformation(@"Ocr not performed; as no pages required Ocr, saving empty output doc.");
                        // Without Autorotate, the loaded document is saved to target unchanged and
                        // OCR is skipped.
                        gdpicturestatus = document.SaveToFile(target, true);

                        return gdpicturestatus;
                    }
                    else
                    {
                        logger?.LogInformation(@"Ocr not performed; as no pages required Ocr, proceeding to rotate check.");
                    }
                }
                else
                {
                    // The lambda captures the logger and forwards each progress event to
                    // OcrPagesProgress. The cancel flag is passed by reference but never set, so
                    // progress reporting cannot stop the OCR.
                    document.OcrPagesProgress += (GdPictureStatus progressStatus, int pageNo, int processed, int count, ref bool cancel) =>
                    {
                        OcrPagesProgress(logger, progressStatus, pageNo, processed, count, ref cancel);
                    };

                    // Process every page with OCR with user settings dictionary
                    logger?.LogInformation(@"Performing Ocr on these pages: " + newPageRange + (settings.ThreadLimit > 0 ? string.Format(@" using {0} threads.", settings.ThreadLimit) : string.Empty));
                    // OCR runs on the filtered range with the given thread limit, dictionary,
                    // resources folder and DPI, in FavorAccuracy mode. A ThreadLimit of 0 or less
                    // leaves the thread count out of the log line above.
                    gdpicturestatus = document.OcrPages(newPageRange, settings.ThreadLimit, settings.Dictionary, settings.DictionaryPath, String.Empty, settings.DPI, GdPicture14.OCRMode.FavorAccuracy, 0, true);

                    if (gdpicturestatus != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Problem performing OCR on document {0}", gdpicturestatus));
                        return gdpicturestatus;
                    }
                }

                if (settings.Autorotate)
                {
                    // rotation correction second.
                    logger?.LogInformation(@"Checking pages for rotation issues");
                    // The rotation pass looks at every page that has a key in the dictionary. That
                    // includes pages excluded from OCR, because ContainsKey ignores whether the
                    // entry is false.
                    for (int i = 1; i <= pageCount; i++)
                    { 
                            if (!conditions.ContainsKey(i))
                            {
                                continue;
                            }

                            document.SelectPage(i);

                            if (settings.Autorotate)
                            { 
                                // The guessed text angle is added to the page's current rotation.
                                // For example, a guess of 90 on a page at 0 gives 90, and the page
                                // is rotated by 270.
                                var angle = document.GuessPageTextRotation();

                                var pageRotation = document.GetPageRotation();

                                var pageRotationAfter = angle + pageRotation;

                                // A sum that is a multiple of 360, such as a guess of 90 on a page
                                // already at 270, needs no correction.
                                if (pageRotationAfter % 360 == 0)
                                {
                                    logger?.LogDebug(string.Format(@"Page '{0}' has no Autorotation issues.", i));
                                    continue;
                                }

                                logger?.LogDebug(string.Format(@"Page '{0}' rotated by {1} to correct. Adjusting.", i, pageRotationAfter, 360-pageRotationAfter));

                                // The rotation status is overwritten by the save that follows, so
                                // only the save result is checked.
                                gdpicturestatus = document.RotatePage(360 - pageRotationAfter);
                            }
                    }
                }


                logger?.LogInformation(@"Saving document to disk.");
                // The document is saved whether OCR ran, rotation ran, or both ran.
                gdpicturestatus = document.SaveToFile(target, true);


                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format("Problem saving Ocr document {0}", gdpicturestatus));
                    return gdpicturestatus;
                }

                logger?.LogInformation(string.Format(@"'{0}' processed pages saved to file.", document.GetPageCount()));
            }

            return gdpicturestatus;
        }


        /// <summary>
        /// Logs the progress of OCR
        /// </summary>
        private void OcrPagesProgress( IWelsavexLogger logger, GdPictureStatus status, int PageNo, int Processed, int Count, ref bool Cancel)
        {
            // Logs page number and counts when the progress status is OK, and only the page and
            // status otherwise. It never sets Cancel.
            if (status == GdPictureStatus.OK)
            {
                logger?.LogInformation(string.Format(@"OCR Progress: Page:{0}. Processed:{1}. Pages:{2}.", PageNo, Processed, Count));
            }
            else
            {
                logger?.LogInformation(string.Format(@"OCR Progress: Page:{0}. Status:{1}.", PageNo, status));
            }
        }


        /// <summary>
        /// Extracts text from PDF
        /// </summary>
        public GdPictureStatus PdfToText(string source, string target, PdfToTextSettings settings, IWelsavexLogger logger = null)
        {
            // Assigned from the dictionary check, the load, the page count and each page
            // extraction in turn. The value returned at the end is the last of these, or the copy
            // status.
            GdPictureStatus status;

            // Begin PDF text extraction process

            // verify source exists
            if (!File.Exists(source))
            {
                logger?.LogError(@"Input document "+source+" could not be found.");
                return GdPictureStatus.FileNotFound;
            }


            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.PageRange))
            {
                logger?.LogError("Page range is invalid; ensure page range is comma separated numerics or '-' delimited pair.");
                return GdPictureStatus.InvalidParameter;
            }

            // Uses GdPictureTextExtraction rather than GdPicturePDF. The OCR options must be set
            // on it before LoadFromFile.
            using (GdPictureTextExtraction gdpictext = new GdPictureTextExtraction())
            {
                if (settings.EnableOCR)
                {
                    // check dictionary
                    logger?.LogInformation("OCR enabled.");
                    status = Utilities.Utilities.IsDictionaryValid(settings.Dictionary, settings.DictionaryPath, logger);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(@"Cannot instantiate OCR module.");
                        return status;
                    }

                    // The dictionary's resources folder and dictionary name are assigned only when
                    // OCR is enabled.
                    gdpictext.ResourcesFolder = settings.DictionaryPath;
                    gdpictext.Dictionary = settings.Dictionary;

                    logger?.LogDebug("OCR module instantiated.");
                }


                logger?.LogInformation(@"Attempting to load PDF document: " + source + @".");
                // Loaded with DocumentFormatUNKNOWN, so the extractor determines the format itself
                // even though it has already been checked as PDF.
                status = gdpictext.LoadFromFile(source, DocumentFormat.DocumentFormatUNKNOWN, "");
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(@"Load failed. Identified Pdf is encrypted or corrupt, not a valid pdf");
                    return status;
                }

                //get page count
                int pageCount = gdpictext.GetPageCount();
                // The page count's status is read at once, before any later call can replace it.
                status = gdpictext.GetStat();
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found extracting page count from PDF Type. Status is '{0}'.", status));
                    return status;
                }

                //validate pages within range
                if (Utilities.Utilities.IsDocInPageRange(pageCount, settings.PageRange) == false)
                {
                    logger?.LogError(string.Format("Input document has '{0}' pages and does not match provided page range '{1}'", pageCount, settings.PageRange));
                    return GdPictureStatus.InvalidParameter;
                }

                // Paragraph handling must be configured before the first GetPageText call for it
                // to affect the extracted text.
                gdpictext.ParagraphSeparator = settings.ParagraphSeparator;
                gdpictext.PreserveParagraphs = settings.PreserveParagraphs;
                


                // For each input page...
                using (StreamWriter sw = new StreamWriter(target, false, System.Text.Encoding.UTF8))
                {
                    for (int i = 1; i <= pageCount; i++)
                    {
                        //skip page if not in page range
                        if (Utilities.Utilities.IsPageInPageRange(i, settings.PageRange) == false)
                        {
                            continue;
                        }

                        //extract text from current page
                        string pageText = gdpictext.GetPageText(i);

                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(@"Problem found extracting text from page {0}. Status is '{1}'.", i, status));
                            return status;
                        }

                        status = gdpictext.GetStat();

                        // A page that needs OCR when OCR is off is treated as having no text. The
                        // status is reset to OK so the loop continues and the page's text is still
                        // written, along with any separator.
                        if (status == GdPictureStatus.OCRRequired && !settings.EnableOCR)
                        {
                            logger?.LogInformation(string.Format(@"Page {0} seems non searching and OCR is not enabled. No text detected.", i)); 
                            status = GdPictureStatus.OK;
                        }
                        else
                        {
                            if (status != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(@"Problem found extracting text from page '{0}'. Status is '{1}'.", i, status));
                                return status;
                            }
                        }


                        logger?.LogInformation(@"Document has been processed page: " + i.ToString() + @"  status: " + status.ToString());

                        if (!string.IsNullOrWhiteSpace(settings.PageSeparator))
                        {
                            if (settings.PageSeparatorPlacement == Utilities.Enums.PageSeparatorPlacements.Top)
                            {
                                // A top separator goes before the page text. With separator
                                // "----", the line written is "----", CRLF, the text, followed by
                                // WriteLine's own newline.
                                pageText = settings.PageSeparator + "\r\n" + pageText;
                            }
                            else
                            {
                                // A bottom separator follows the text with CRLF between them. A
                                // blank or whitespace-only separator adds nothing.
                                pageText = pageText + "\r\n" + settings.PageSeparator;
                            }
                        }
                        try
                        {
                            sw.WriteLine(pageText);
                        }
                        catch (Exception e)
                        {
                            logger?.LogError(string.Format(@"Unable to write text output from page {0} to disk. {1}", i, e.Message));
                            // A write failure returns IOerror. The using block closes the writer,
                            // and the pages already written stay in the file.
                            return GdPictureStatus.IOerror;
                        }
                    } // All pages processed
                } // text file closed

                // copy the input alongside the output
                if (settings.CopyInputToOutputFolder)
                {
                    // The source is copied next to the output under its own name, with overwrite:
                    // source "C:\in\a.pdf" and target "D:\out\a.txt" give "D:\out\a.pdf".
                    status = Utilities.Utilities.CopyFile(source, Path.Combine(Path.GetDirectoryName(target), Path.GetFileName(source)), true, logger);
                    if (status != GdPictureStatus.OK)
                    {
                        return status;
                    }
                }

                return status;
            }

        }

        /// <summary>
        /// Create Portfolio out of multiple candidate files
        /// </summary>
        public GdPictureStatus CreatePdfPortfolio(string[] sourceFiles, string target, PdfPortFolioType pdfPortfolioType, IWelsavexLogger logger = null)
        {
            GdPictureStatus status = GdPictureStatus.OK;

            // Created before the input checks so that one Dispose at the end covers every branch.
            GdPicturePDF portfolio = new GdPicturePDF();

            logger?.LogInformation(@"Attempting to create output portfolio:" + target);

            if (sourceFiles.Length == 0)
            {
                logger?.LogError(@"No files sent for portfolio creation");
                status = GdPictureStatus.InvalidParameter;
            }
            else if (portfolio.NewPDF() != GdPictureStatus.OK || portfolio.NewPage(PdfPageSizes.PdfPageSizeA4) != GdPictureStatus.OK)
            {
                logger?.LogError(@"Could not instantiate pdf document for portfolio creation");
                status = portfolio.GetStat();
            }
            else
            {
                bool fatalerror = false;

                // For each input file...
                for (int i = 0; i < sourceFiles.Length; i++)
                {
                    // Attempt to Embed into the PDF file
                    status = portfolio.EmbedFile(sourceFiles[i], System.IO.Path.GetFileName(sourceFiles[i]));

                    if (status != GdPictureStatus.OK)
                    {
                        fatalerror = true;
                        // Setting i to the length ends the loop after the first failed embed. The
                        // status then holds that failure.
                        i = sourceFiles.Length;
                        logger?.LogError(@"Could not embed file. Aborting portfolio creation.");
                    }
                }

                if (!fatalerror)
                {
                    logger?.LogInformation(@"Files embeded; saving portfolio to disk");
                    // The portfolio is created with the first source file's name and the requested
                    // portfolio type, after every file has been embedded.
                    status = portfolio.PortFolioCreate(System.IO.Path.GetFileName(sourceFiles[0]), pdfPortfolioType);

                    if (status == GdPictureStatus.OK)
                    {
                        //save output file
                        status = portfolio.SaveToFile(target);

                        if (status == GdPictureStatus.OK)
                        {
                            logger?.LogInformation(@"Portfolio created successfully");
                        }
                    }
                    else
                    {
                        logger?.LogError(string.Format(@"Portfolio creation failed. Status is: '{0}'.", status));
                    }
                }
            }
            // The portfolio document is disposed on every path, including the empty-input and
            // failed-creation branches.
            portfolio.Dispose();
            return status;
        }


        /// <summary>
        /// Un/Commercial - Full document merge with smart redaction process
        /// </summary>
        public GdPictureStatus SmartRedaction(string filepath, string target, SmartRedactionSettings settings, IWelsavexLogger logger = null) {

            // Unlike most methods here, no format check is made. A non-PDF simply fails at
            // LoadFromFile.
            using(var pdf = new GdPicturePDF()) {

                GdPictureStatus gdpicturestatus;

                gdpicturestatus = pdf.LoadFromFile(filepath, false);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", filepath, gdpicturestatus));
                    return gdpicturestatus;
                }

                //Replace comma delimiter with + delimiter and strip leading/trailing + delimiters.
                settings.Dictionary = System.Text.RegularExpressions.Regex.Replace(settings.Dictionary.Replace(',', '+'), "(^[ \\t]*\\+)|(\\+[ \\t]*$)", string.Empty);

                logger?.LogInformation(@"Attempting smart replacement in output target for file: " + filepath);  

                // The options are built after the rewrite, so they carry the plus-separated
                // dictionary.
                gdpicturestatus = pdf.SmartRedaction(settings.ToSmartRedactionOptions());

                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found performing smart redaction on document. Status is '{0}'.", gdpicturestatus));
                    pdf.CloseDocument();
                    return gdpicturestatus;
                }

                logger?.LogInformation(@"Input document has been smart redacted. Saving as file to disk.");

                // Save the file to file
                gdpicturestatus = pdf.SaveToFile(target);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found saving output PDF document on disk. Status is '{0}'.", gdpicturestatus));
                    pdf.CloseDocument();
                    return gdpicturestatus;
                }

                logger?.LogInformation(@"Smart Redacted PDF document successfully saved on disk.");
                // The document is closed on every exit path, and the using block then disposes it.
                pdf.CloseDocument();
                return gdpicturestatus;

            }

        }

        /// <summary>
        /// Un/Commercial - Detect and enumerate pdf signatures
        /// </summary>
        public GdPictureStatus DetectSignatures(string source, string target, DetectSignaturesSettings settings, IWelsavexLogger logger = null)
        {

            using (GdPicturePDF pdf = new GdPicturePDF())
            {


                //load doc
                GdPictureStatus gdpicturestatus = pdf.LoadFromFile(source, true);
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", source, gdpicturestatus));
                    return gdpicturestatus;
                }

                

                //validate input; should be pdf though 
                var sourceFormat = GdPictureDocumentUtilities.GetDocumentFormat(source);
                if (sourceFormat != DocumentFormat.DocumentFormatPDF)
                {
                    logger?.LogError(string.Format(@"Problem found; source parameter is not a pdf '{0}'. Only DOCUMENTTYPE_PDF is supported. Detected format is '{1}'.", source, sourceFormat));
                    return GdPictureStatus.UnableToDetectDocumentType;
                }



                int signatureCount = pdf.GetSignatureCount();
                // The signature count's status is read immediately after the count, before any
                // later call replaces it.
                gdpicturestatus = pdf.GetStat();
                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError("Could not enumerate document signatures " + gdpicturestatus.ToString());
                    return gdpicturestatus;
                }

                if (signatureCount > 0)
                {

                    // create the signed document path if requested
                    if (settings.CreateSignedPath)
                    {
                        // Only the folder part of SignedFullPath is created, and only when
                        // CreateSignedPath is set.
                        gdpicturestatus = Utilities.Utilities.CreateDirectory(Path.GetDirectoryName(settings.SignedFullPath), logger);


                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError("Could not create Signed Document Path: " + gdpicturestatus.ToString());
                            return gdpicturestatus;
                        }
                    }


                    // handle actions; move or copy
                    if (settings.SignedAction.ToLower() == "move")
                    {
                        logger?.LogInformation(string.Format(@"Found '{0}' signature{1}", signatureCount, signatureCount == 1 ? "." : "s.") + @" Moving Source to Signed Document to: " + settings.SignedFullPath);

                        gdpicturestatus = Utilities.Utilities.MoveFile(source, settings.SignedFullPath, settings.OverwriteSigned, logger);

                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(@"Problem found moving file to signed path: " + gdpicturestatus.ToString());
                        }
                        // After a move the method returns at once: target is not written and no
                        // attachment is added, because the source no longer exists at its original
                        // path.
                        return gdpicturestatus;
                    }
                    else
                    {
                        logger?.LogInformation(string.Format(@"Found '{0}' signature{1}", signatureCount, signatureCount == 1 ? "." : "s.") + @" Copying Source to Signed Document to: " + settings.SignedFullPath);

                        gdpicturestatus = Utilities.Utilities.CopyFile(source, settings.SignedFullPath, settings.OverwriteSigned, logger);

                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(@"Problem found copying file to signed path: " + gdpicturestatus.ToString());
                            return gdpicturestatus;
                        }
                    }


                    
                    // for attaching the signed doc; delete all embedded files first so only the input is attached
                    if (settings.AttachSignedDocToOutput)  
                    {
                        var count = pdf.GetEmbeddedFileCount();

                        // Embedded files are deleted from the last index down to 0, so no deletion
                        // shifts a file still waiting to be deleted. With a count of 3, indexes 2,
                        // 1 and 0 are removed.
                        for (int i = count-1; i >= 0 ; i--)
                        {
                            pdf.DeleteEmbeddedFile(i);
                        }

                        logger?.LogInformation(@"Attempting to add input file as attachment to output: " + target + @".");
                        // The source is still at its original path here, because this branch
                        // follows the copy, so it can be embedded into the loaded document.
                        gdpicturestatus = pdf.EmbedFile(source, "");
                        if (gdpicturestatus != GdPictureStatus.OK)
                        {
                            logger?.LogError(@"Problem found attaching input doc to output target: " + gdpicturestatus.ToString());
                            return gdpicturestatus;
                        }
                    }
                }
                else
                {
                    logger?.LogInformation("Found no signatures; copying to target.");
                    // With no signatures, the source is copied to target with overwrite, and no
                    // PDF is saved from the loaded document.
                    gdpicturestatus = Utilities.Utilities.CopyFile(source, target, true, logger);

                    if (gdpicturestatus != GdPictureStatus.OK)
                    {
                        logger?.LogError(@"Problem found copying file to unsigned path: " + gdpicturestatus.ToString());
                        return gdpicturestatus;
                    }

                    logger?.LogInformation(@"Signed PDF document successfully saved on disk.");
                    pdf.CloseDocument();
                    return gdpicturestatus;
                }


                
                // Signed inputs reach this save after the copy branch. Target gets the loaded
                // document, with only the source attached when AttachSignedDocToOutput is set, and
                // otherwise unchanged.
                gdpicturestatus = pdf.SaveToFile(target);

                if (gdpicturestatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found saving output PDF document on disk. Status is '{0}'.", gdpicturestatus));
                    pdf.CloseDocument();
                    return gdpicturestatus;
                }


                logger?.LogInformation(@"Signed PDF document successfully saved on disk.");
                pdf.CloseDocument();
                return gdpicturestatus;
            }

        }


        /// <summary>
        /// Extract Key Value Pairs from PDF
        /// </summary>
        public GdPictureStatus GetKeyValuePairs(string source, string target, KVPSettings settings, IWelsavexLogger logger = null)
        {
            // Set by whichever KVPManager routine the format selects. Unsupported formats return
            // before it is assigned.
            GdPictureStatus status;

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.PageRange))
            {
                logger?.LogError("Page range is invalid; ensure page range is comma separated numerics or '-' delimited pair.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate KVP format
            if (!Utilities.KVPManager.IsKVPFormatValid(settings.KVPFormat))
            {
                logger?.LogError("KVPFormat invalid");
                return GdPictureStatus.InvalidParameter;
            }

            // get document type
            var formatDocument = GdPictureDocumentUtilities.GetDocumentFormat(source);
            switch (formatDocument)
            {
                // For image or PDF file, uses the KeyValueRecognition process on input file
                case DocumentFormat.DocumentFormatJPEG:
                case DocumentFormat.DocumentFormatPNG:
                case DocumentFormat.DocumentFormatTIFF:
                    // The three image formats share one routine, and PDF has its own. Any other
                    // format returns UnableToDetectDocumentType.
                    status = Utilities.KVPManager.KeyValueImageProcess(source, target, settings, logger);
                    break;

                case DocumentFormat.DocumentFormatPDF:
                    status = Utilities.KVPManager.KeyValuePDFProcess(source, target, settings, logger);
                    break;

                default:
                    logger?.LogError(string.Format(@"Input document is an unsupported format: '{0}'.  Only JPEG, PNG, TIFF and PDF are supported", formatDocument));
                    return GdPictureStatus.UnableToDetectDocumentType;
            }

            return status;
        }


        /// <summary>
        /// Un/Commercial - Finds regex matches in docs and redact
        /// </summary>
        public GdPictureStatus PatternRedaction(string source, string target, PatternRedactionSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status;

            // validate that input is a PDF
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));

                return GdPictureStatus.UnableToDetectDocumentType;
            }


            using (var pdf = new GdPicturePDF())
            {

                // Loads and opens source PDF file. The opened file is analyzed with GetStat method
                status = pdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }

                string path;
                // FormatRegex combines the pattern and the terms file into the out variable path,
                // which is the expression passed to the search below.
                status = Utilities.Utilities.FormatRegex(settings.Pattern, settings.RedactedTermsPath, out path, logger);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found parsing Pattern and RedactedTermsPath of RedactASmartPatternSettings configuration - '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }


                int matchCount = 0;
                logger?.LogInformation(@"Attempting regex redaction of input document: " + source);
                // Matching regions are only marked here, using the given colour and alpha, with
                // the number found written to matchCount. Nothing is removed until ApplyRedaction.
                status = pdf.SearchAndAddRedactionRegions(path, settings.CaseSensitive, settings.Red, settings.Green, settings.Blue, settings.Alpha, ref matchCount);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found performing search and redact on document. Status is '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                if (matchCount == 0)
                {
                    logger?.LogInformation(@"Input document contains no user configured patterns match. Copying input to output for TD/CF.Net to Finalise .");
                    pdf.CloseDocument();
                    // With no matches, the input is copied to target with overwrite and the copy
                    // status is returned, so target exists on both outcomes.
                    return Utilities.Utilities.CopyFile(source, target, true, logger);
                }

                logger?.LogDebug(String.Format("Input document has {0} matching region(s). Applying redaction to output.", matchCount));

                // Apply Redaction To Matching Region(s)
                status = pdf.ApplyRedaction();
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found performing redaction on document. Status is '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                logger?.LogInformation(@"Input document has been redacted. Saving as file to disk.");

                // Save the file to file
                status = pdf.SaveToFile(target);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found saving output PDF document on disk. Status is '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                logger?.LogInformation(@"Redacted PDF document successfully saved on disk.");
                pdf.CloseDocument();
                return status;
            }

        }

        /// <summary>
        /// Un/Commercial - Finds regex matches in docs and highlights
        /// </summary>
        public GdPictureStatus PatternHighlighting(string source, string target, PatternHighlightingSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status;

            // validate that input is a PDF
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }


            using (var pdf = new GdPicturePDF())
            {

                // Loads and opens source PDF file. The opened file is analyzed with GetStat method
                status = pdf.LoadFromFile(source, false);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }

                string path;
                // FormatRegex builds the search expression from the pattern and the highlight
                // terms file, as PatternRedaction does for redaction.
                status = Utilities.Utilities.FormatRegex(settings.Pattern, settings.HighlightedTermsPath, out path, logger);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found parsing Pattern and Highlighted Terms Path of RedactASmartPatternSettings configuration - '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                int matchCount = 0;
                logger?.LogInformation(@"Attempting regex highlighting of input document: " + source);
                // Highlights are added to the loaded document with the configured colour. They
                // reach disk only through the save below.
                status = pdf.SearchAndHighlight(path, settings.CaseSensitive, settings.Red, settings.Green, settings.Blue, settings.Alpha, ref matchCount);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found performing search and highlight on document. Status is '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                if (matchCount == 0)
                {
                    logger?.LogInformation(@"Input document contains no user configured pattern matches. Copying input to output for TD/CF.Net to Finalise .");
                    pdf.CloseDocument();
                    // As in PatternRedaction, an input with no matches is copied to target
                    // unchanged.
                    return Utilities.Utilities.CopyFile(source, target, true, logger);
                }

                logger?.LogInformation(@"Input document has been highlighted. Saving as file to disk.");

                // Save the file to file
                status = pdf.SaveToFile(target);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found saving output PDF document on disk. Status is '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                logger?.LogInformation(@"Highlighted PDF document successfully saved on disk.");
                pdf.CloseDocument();
                return status;
            }
        }

        /// <summary>
        /// Un/Commercial - Finds regex matches in docs and counts them
        /// </summary>
        public GdPictureStatus PatternEnumerating(string source, string target, PatternEnumeratingSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status;

            // validate that input is a PDF
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }


            using (var pdf = new GdPicturePDF())
            {

                // Loads and opens source PDF file. The opened file is analyzed with GetStat method
                status = pdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }

                // pdf encryption. Search and replace does not throw though
                if (pdf.IsEncrypted())
                {
                    // Encrypted documents are rejected with IncorrectPassword before any search
                    // runs.
                    status = GdPictureStatus.IncorrectPassword;
                    logger?.LogError(string.Format(@"Problem found: Pdf Document is encrypted incorrect password. Attempting to load - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }

                Dictionary<string, int> enumeratingTermResults;
                // ListRegex fills a dictionary keyed by pattern and terms. Its values are then
                // overwritten with the counts found in this document.
                status = Utilities.Utilities.ListRegex(settings.Pattern, settings.EnumeratingTermsPath, out enumeratingTermResults, logger);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found parsing Pattern and EnumeratingTermsPath configuration - '{0}'.", status));
                    pdf.CloseDocument();
                    return status;
                }

                // The loop runs over a separate list of keys, so the dictionary's values can be
                // rewritten inside it.
                var terms = new List<string>(enumeratingTermResults.Keys);

                // Search all term(s) in current document; unless a match already for the pattern.
                if (!string.IsNullOrWhiteSpace(settings.Pattern))
                {
                    int matchCount = 0;
                    logger?.LogDebug("Highlighting Pattern for count purposes:" + settings.Pattern);
                    // Highlighting with a colour and alpha of zero serves only to count matches.
                    // The document is never saved, so these highlights never reach a file.
                    status = pdf.SearchAndHighlight(settings.Pattern, settings.CaseSensitive , 0 , 0 , 0 , 0 , ref matchCount);

                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(@"Problem highlighting matches in input pdf for pattern {0}. Status is '{1}'.", settings.Pattern, status));
                        pdf.CloseDocument();
                        return status;
                    }
                    enumeratingTermResults[settings.Pattern] = matchCount; // overwrite the pattern count
                    // Removing the pattern from the search list means it is searched once. If the
                    // pattern was not among the keys, Remove does nothing.
                    terms.Remove(settings.Pattern);  // scrub extra searching of pattern.
                }
                  

                foreach (string term in terms)
                {
                    int matchCount = 0;
                    logger?.LogDebug("Highlighting Term:" + term);
                    status = pdf.SearchAndHighlight(term, settings.CaseSensitive, 0, 0, 0, 0, ref matchCount);

                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(@"Problem highlighting matches in input pdf for term {0}. Status is '{1}'.", term, status));
                        pdf.CloseDocument();
                        return status;
                    }  
                    enumeratingTermResults[term] = matchCount;
                }


               // The counts file sits beside target with a .csv extension: target "D:\out\doc.pdf"
               // gives "D:\out\doc.csv".
               var outputfilename = Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target) + ".csv");
               Utilities.Utilities.OutputCsv(outputfilename, enumeratingTermResults, logger); 


                {
                    if (settings.PassThrough)
                    {
                        logger?.LogInformation(@"Copying input to output for TD/CF.Net conversion.");
                        pdf.CloseDocument();
                        // With PassThrough, the input is copied to target. Without it, target is
                        // not written and only the CSV remains.
                        return Utilities.Utilities.CopyFile(source, target, true, logger);
                    }

                    {
                        logger?.LogInformation(@"Document is discarded. Signed PDF document successfully saved on disk.");
                        logger?.LogInformation(@"Term Data of Search and Replace output successfully processed.");
                        pdf.CloseDocument();
                        return status;
                    }
                }
            }

        }

        /// <summary>
        /// Un/Commercial - Enumerates text information for every page of the source doc
        /// </summary>
        public GdPictureStatus GetDocInformation(string source, string target, GetDocInformationSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status;


            // validate that input is a PDF
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }


            using (var pdf = new GdPicturePDF())
            {

                // Loads and opens source PDF file. The opened file is analyzed with GetStat method
                status = pdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading PDF input document - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }

                // pdf encryption
                if (pdf.IsEncrypted())
                {
                    status = GdPictureStatus.IncorrectPassword;
                    logger?.LogError(string.Format(@"Problem found: Pdf Document is encrypted incorrect password. Attempting to load - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }


                var resultsDictionary = new Dictionary<string, int>();

                // The page count's status is checked straight away, before the page loop uses the
                // count.
                var pageCount = pdf.GetPageCount();
                status = pdf.GetStat();



                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(@"Problem found extracting page count from input document.");
                    return status;
                }

                int textDocPageCount = 0;
                int textOnlyPageCount = 0;

                logger?.LogInformation(@"Enumerating data on every page.");

                for (int i = 1; i <= pageCount; i++)
                {
                    logger?.LogDebug(string.Format(@"Processing Page {0}.", i));
                    status = pdf.SelectPage(i);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(@"Problem selecting page '{0}' of input document when enumerating. Status is '{1}'", i, status));
                        return status;
                    }

                    // Two PageHasText checks are made per page, with no argument and with true.
                    // Each result is confirmed through GetStat before it is trusted.
                    if (pdf.PageHasText())
                    {
                        textDocPageCount++;
                    }

                    status = pdf.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(@"Problem selecting page '{0}' of input document when performing enumeration. Status is '{1}'", i, status));
                        return status;
                    }


                    if (pdf.PageHasText(true))
                    {
                        textOnlyPageCount++;
                    }

                    status = pdf.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(@"Problem selecting page '{0}' of input document when performing text enumeration. Status is '{1}'", i, status));
                        return status;
                    }
                }

                logger?.LogDebug("Creating output files.");

                resultsDictionary.Add("TotalPageCount", pageCount);
                resultsDictionary.Add("TextDocPageCount", textDocPageCount);
                resultsDictionary.Add("TextOnlyPageCount", textOnlyPageCount);
                // Derived counts: with 10 pages, 7 counted by the first check and 4 by the second,
                // NoTextPageCount is 7 - 4 = 3 and NoTextOnlyPageCount is 10 - 7 = 3.
                resultsDictionary.Add("NoTextPageCount", textDocPageCount - textOnlyPageCount);  // this is safe unless the pdf syntax defies sensibility
                resultsDictionary.Add("NoTextOnlyPageCount", pageCount - textDocPageCount);  // this is safe unless the pdf syntax defies sensibility


                // The output goes beside target with the lower-cased format as its extension:
                // target "D:\out\doc.pdf" with OutputFormat "JSON" gives "D:\out\doc.json".
                var outputfilename = Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target) + "." + settings.OutputFormat.ToLower());

                switch (settings.OutputFormat.ToLower())
                {
                    case "csv":
                        Utilities.Utilities.OutputCsv(outputfilename, resultsDictionary, logger);

                        break;

                    case "json":
                        Utilities.Utilities.OutputJSON(outputfilename, resultsDictionary, logger);
                        break;

                    case "xml":
                        Utilities.Utilities.OutputXMLForDictionary(outputfilename, resultsDictionary, logger);
                        break;

                    case "txt":
                        Utilities.Utilities.OutputText(outputfilename, resultsDictionary, logger);
                        break;

                    default:
                        logger?.LogError(@"OutputFormat configuration option '" + settings.OutputFormat.ToLower() + @"' not found.");
                        // An unknown format returns UnableToDetectDocumentType without writing any
                        // output. The using block still disposes the document.
                        return GdPictureStatus.UnableToDetectDocumentType;

                }


                if (settings.PassThrough)
                {
                    logger?.LogInformation(@"Copying input to output for TD/CF.Net conversion.");
                    pdf.CloseDocument();
                    // Tell Transformation Designer to copy the input to the output for further processing
                    return Utilities.Utilities.CopyFile(source, target, true, logger);
                }
                else
                {
                    // Without PassThrough, target is not written. The status returned is the last
                    // page check's, which is OK on this path.
                    logger?.LogInformation(@"Document is discarded. Document Information output to specified path ('" + settings.OutputFormat + @"') successfully saved on disk.");
                    pdf.CloseDocument();
                    return status;
                }
            }

        }


        /// <summary>
        /// Split PDF
        /// </summary>
        public GdPictureStatus SplitPdf(string source, string target, SplitPdfSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status;

            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            status = GdPictureStatus.OK;
            // The split type selects one SplitManager routine. Each receives the same source,
            // target and settings.
            switch (settings.SplitType)
            {
                case Utilities.Enums.SplitTypes.SplitIntoSinglePages:
                    status = SplitManager.SplitIntoSinglePages(source, target, settings, logger);
                    break;
                case Utilities.Enums.SplitTypes.SplitByPageRange:
                    status = SplitManager.SplitByPageRange(source, target, settings, logger);
                    break;
                case Utilities.Enums.SplitTypes.SplitByRepeatingRange:
                    status = SplitManager.SplitByRepeatingRanges(source, target, settings, logger);
                    break;
                case Utilities.Enums.SplitTypes.SplitByBookmark:
                    status = SplitManager.SplitByBookmarks(source, target, settings, logger);
                    break;
                default:
                    // Any other split type logs an error and returns InvalidParameter without
                    // opening the source.
                    logger?.LogError(string.Format("Invalid split setting: {0}.  Certain splits are not supported for some local wrapper configurations", settings.SplitType, GdPictureStatus.InvalidParameter));
                    return GdPictureStatus.InvalidParameter;
            }

            return status;
        }


        /// <summary>
        /// Split PDF on barcode info
        /// </summary>
        public GdPictureStatus SplitByBarcode(string source, string target, SplitByBarcodeSettings settings, IWelsavexLogger logger = null)
        {
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError("Range is invalid; ensure range is comma separated numerics or '-' delimited pair. If empty entire document with be scanned.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate replacement characters
            string invalidRegexStr = @"[\\/:*?\""<>|]";
            if (System.Text.RegularExpressions.Regex.IsMatch(settings.ReplaceInvalidCharactersWith, invalidRegexStr))
            {
                logger?.LogError("ReplaceInvalidCharactersWith setting cannot contain characters \\/:*?\"<>|.");
                return GdPictureStatus.InvalidParameter;
            }

            // split by barcode logic
            return SplitManager.SplitByBarcode(source, target, settings, logger);
        }



        /// <summary>
        /// Split PDF on multiple barcode info
        /// </summary>
        public GdPictureStatus SplitByMultiBarcode(string source, string target, SplitByMultiBarcodeSettings settings, IWelsavexLogger logger = null)
        {
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError("Range is invalid; ensure range is comma separated numerics or '-' delimited pair. If empty entire document with be scanned.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate replacement characters
            string invalidRegexStr = @"[\\/:*?\""<>|]";
            if (System.Text.RegularExpressions.Regex.IsMatch(settings.ReplaceInvalidCharactersWith, invalidRegexStr))
            {
                logger?.LogError("ReplaceInvalidCharactersWith setting cannot contain characters \\/:*?\"<>|.");
                return GdPictureStatus.InvalidParameter;
            }

            // split by barcode logic
            return SplitManager.SplitByBarcodeMulti(source, target, settings, logger);
        }

        /// <summary>
        /// Extract by Multi Barcode
        /// </summary>
        public GdPictureStatus ExtractByMultiBarcode(string source, string target, ExtractByMultiBarcodeSettings settings, IWelsavexLogger logger = null)
        {
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError("Range is invalid; ensure range is comma separated numerics or '-' delimited pair. If empty entire document with be scanned.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate replacement characters
            string invalidRegexStr = @"[\\/:*?\""<>|]";
            // The replacement string is checked before extraction, so an invalid replacement
            // character fails fast with InvalidParameter.
            if (System.Text.RegularExpressions.Regex.IsMatch(settings.ReplaceInvalidCharactersWith, invalidRegexStr))
            {
                logger?.LogError("ReplaceInvalidCharactersWith setting cannot contain characters \\/:*?\"<>|.");
                return GdPictureStatus.InvalidParameter;
            }

            // extract by barcode logic
            return SplitManager.ExtractByBarcodeMulti(source, target, settings, logger);
        }

        /// <summary>
        /// ExtractBarcodeValue by Multi Barcode
        /// </summary>
        public GdPictureStatus ExtractMultiBarcodeValues(string source, string target, ExtractMultiBarcodeValueSettings settings, IWelsavexLogger logger = null)
        {
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError("Range is invalid; ensure range is comma separated numerics or '-' delimited pair. If empty entire document with be scanned.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate replacement characters
            string invalidRegexStr = @"[\\/:*?\""<>|]";
            if (System.Text.RegularExpressions.Regex.IsMatch(settings.ReplaceInvalidCharactersWith, invalidRegexStr))
            {
                logger?.LogError("ReplaceInvalidCharactersWith setting cannot contain characters \\/:*?\"<>|.");
                return GdPictureStatus.InvalidParameter;
            }

            // extract barcode values logic
            return SplitManager.ExtractBarcodeValueMulti(source, target, settings, logger);
        }

        /// <summary>
        /// Split PDF on text content
        /// </summary>
        public GdPictureStatus SplitByText(string source, string target, SplitByTextSettings settings, IWelsavexLogger logger = null)
        {
            var inputfileformat = GdPictureDocumentUtilities.GetDocumentFormat(source);
            if (inputfileformat != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputfileformat));
                return GdPictureStatus.UnableToDetectDocumentType;
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError("Range is invalid; ensure range is comma separated numerics or '-' delimited pair. If empty entire document with be scanned.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate replacement characters
            string invalidRegexStr = @"[\\/:*?\""<>|]";
            if (System.Text.RegularExpressions.Regex.IsMatch(settings.ReplaceInvalidCharactersWith, invalidRegexStr))
            {
                logger?.LogError("ReplaceInvalidCharactersWith setting cannot contain characters \\/:*?\"<>|.");
                return GdPictureStatus.InvalidParameter;
            }

            // split by text logic
            return Utilities.ExtractTextManager.SplitByTextMulti(source, target, settings, logger);
        }


        /// <summary>
        /// Convert PDF file to an Office type
        /// </summary>
        public GdPictureStatus ConvertToOffice(string source, string target, ConvertToOfficeSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status;

            DocumentFormat inputdoctype = GdPictureDocumentUtilities.GetDocumentFormat(source);
            // Only PDF input is accepted here. AnyfileToOffice then detects the format a second
            // time and accepts any type.
            if (inputdoctype != DocumentFormat.DocumentFormatPDF)
            {
                logger?.LogError(string.Format(@"Input file '{0}' must be 'PDF' type. Type '{1}' detected.", source, inputdoctype));
                return GdPictureStatus.UnableToDetectDocumentType;
            }
            else
            {            
                status = AnyfileToOffice(source, target, settings, logger);
                
            }

            return status;
        }

        /// <summary>
        /// Convert Any Supported Type file
        /// </summary>
        public GdPictureStatus AnyfileToOffice(string source, string target, ConvertToOfficeSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status = GdPictureStatus.OK;

            // determine input doc type
            DocumentFormat inputdoctype = GdPictureDocumentUtilities.GetDocumentFormat(source);

            int pageCount;

            // When the input already matches the requested output type, the file is copied
            // unchanged, before the page range is even checked.
            if (Utilities.Utilities.IsOfficeInputOutputMatching(inputdoctype, settings.OutputFileType, null))
            {
                logger?.LogWarning(@"Input File " + source + @" type appears to match output, any conversion will be lossy. Attempting copy.");
                return Utilities.Utilities.CopyFile(source, target, true, logger);
            }

            // validate page range
            if (!Utilities.Utilities.IsPageRangeValid(settings.PageRange))
            {
                logger?.LogError("Page range is invalid; ensure page range is comma separated numerics or '-' delimited pair.");
                return GdPictureStatus.InvalidParameter;
            }

            // validate regex if processing attachments.
            if (settings.ConvertEmailAttachmentsToOffice && !Utilities.Utilities.IsRegexValid(settings.EmailAttachmentsFilter))
            {
                logger?.LogError("EmailAttachmentsFilter in settings was deemed invalid.");
                return GdPictureStatus.InvalidParameter;
            }



            using (var documentConverter = new GdPictureDocumentConverter())
            {

                logger?.LogInformation(@"Attempting to load document: " + source);

                // Loads and opens source Any input file. The opened file is analyzed with GetStat method
                status = documentConverter.LoadFromFile(source, DocumentFormat.DocumentFormatUNKNOWN);

                // Problem in loading document
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(@"Problem found loading Any input document - '{0}'. Status is '{1}'.", source, status));
                    return status;
                }

                // get the number of pages.
                pageCount = documentConverter.GetPageCount();

                if (Utilities.Utilities.IsDocInPageRange(pageCount, settings.PageRange) == false)
                {
                    logger?.LogError(string.Format("Input document has '{0}' pages and does not match provided page range '{1}'", pageCount, settings.PageRange));
                    return GdPictureStatus.InvalidParameter;
                }


                // for input docs consisting of email + attachments process for email attachments
                if (settings.ConvertEmailAttachmentsToOffice && (inputdoctype == DocumentFormat.DocumentFormatMSG || inputdoctype == DocumentFormat.DocumentFormatEML))
                {
                    logger?.LogInformation("Performing email attachment processing for type email source");
                    // Attachments are converted into the target's folder before the parent
                    // document is saved.
                    status = Utilities.Utilities.ConvertAttachmentsToOffice(source, Path.GetDirectoryName(target), settings, logger);
                    if (status == GdPictureStatus.UnableToDetectDocumentType)
                    {
                        logger?.LogError("Unable to process email attachments");
                        return status;
                    }

                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError("Could not convert email as email could not be processed.");
                        return status;
                    }
                }

                // now just deal with parent document.
                var outputfiletype = settings.OutputFileType.ToString().ToLower();

                logger?.LogInformation(@"Saving input document as " + outputfiletype + " to output location.");

                // Converter settings must be applied before any SaveAs call for them to affect the
                // output.
                Utilities.Utilities.SetGdPictureDocumentConverterSettings(settings, documentConverter);

                switch (settings.OutputFileType)
                {
                    case Utilities.Enums.OfficeTypes.PPTX:
                        // Creates a new PowerPoint file (version 2007) with the converted document
                        status = documentConverter.SaveAsPPTX(target);
                        break;

                    case Utilities.Enums.OfficeTypes.SVG:

                        for (int i = 1; i <= pageCount; i++)
                        {
                            //skip page if not in page range
                            if (Utilities.Utilities.IsPageInPageRange(i, settings.PageRange) == false)
                            {
                                continue;
                            }

                            // Setting PageRange to one page number makes each SaveAsSVG call write
                            // just that page.
                            documentConverter.PageRange = i.ToString();

                            // Drops the last four characters of target: "D:\out\doc.svg" gives
                            // "D:\out\doc_Page3.svg" for page 3, while "D:\out\doc.docx" gives
                            // "D:\out\doc._Page3.svg".
                            var outputFile = string.Format("{0}_Page{1}.svg", target.Substring(0, target.Length - 4), i);

                            // Creates a new SVG file with the converted document
                            status = documentConverter.SaveAsSVG(outputFile);

                            if (status != GdPictureStatus.OK)
                            {
                                // Leaves the page loop on the first failure, keeping that status.
                                // The break after the loop then leaves the switch.
                                break;
                            }
                        }

                        break;

                    case Utilities.Enums.OfficeTypes.XLSX:
                        // Creates a new EXCEL file (version 2007) with the converted document
                        status = documentConverter.SaveAsXLSX(target);
                        break;

                    default:
                        // Creates a new Word file (version 2007) with the converted document
                        status = documentConverter.SaveAsDOCX(target);
                        break;

                }

                if (status != GdPictureStatus.OK)
                {
                    if (
                        (inputdoctype == DocumentFormat.DocumentFormatMSG ||
                        inputdoctype == DocumentFormat.DocumentFormatEML ||
                        inputdoctype == DocumentFormat.DocumentFormatRTF ||
                        inputdoctype == DocumentFormat.DocumentFormatHTML) && status == GdPictureStatus.UnableToDetectDocumentType
                        )
                    {
                        logger?.LogError(@"One or more embbeded images might be corrupted, not compatible, or referenced in the email but not attached.");
                        return status;
                    }

                    if (status == GdPictureStatus.NotImplemented)
                    {
                        logger?.LogError(String.Format("Incompatible conversion from '{0}' to '{1}'", Path.GetExtension(source), settings.OutputFileType, status));
                    }
                    else if (status == GdPictureStatus.Aborted)
                    {
                        logger?.LogError(String.Format("'{0}' to '{1}' conversion not supported in current module", Path.GetExtension(source), settings.OutputFileType, status));
                    }
                    else
                    {
                        logger?.LogError(String.Format("Could not convert input file. Status: {0}", status));
                    }

                    // Only the file at target is deleted on failure. Per-page SVG files and
                    // converted attachments that were already written remain.
                    if (File.Exists(target))
                    {
                        File.Delete(target);
                    }
                }
                else
                {
                    logger?.LogInformation(@"Successfully saved output file: " + target);
                }

            }

            return status;
        }


        /// <summary>
        /// Zip up a folder
        /// </summary>
        public GdPictureStatus ZipFolder(string sourceFolder, string targetFolder, ZipFolderSettings settings, IWelsavexLogger logger = null)
        {
            string reportDirectory;
            GdPictureStatus status = GdPictureStatus.OK;

            logger?.LogInformation(@"Attempting to Zip Folders to Output.");


            // Selects how the folder is zipped. An unrecognised option returns InvalidParameter
            // before any report is considered.
            switch (settings.ZipOption)
            {
                case Utilities.Enums.ZipOption.TopLevelZip:
                    status = ZipReportManager.ZipTopLevel(sourceFolder, targetFolder, settings, logger);
                    break;


                // ZipRecursive and ZipRecursiveWithLimit share the same subfolder zipping call.
                case Utilities.Enums.ZipOption.ZipRecursive:
                case Utilities.Enums.ZipOption.ZipRecursiveWithLimit:
                    status = ZipReportManager.ZipSubfolders(sourceFolder, targetFolder, settings, 1, logger);
                    break;

                default:
                    logger?.LogError(string.Format("ZipOption {0} not recognsied", settings.ZipOption));
                    return GdPictureStatus.InvalidParameter;
            }


            if (settings.CreateReport)
            {
                // default path to targetfolder if none sent
                if (string.IsNullOrWhiteSpace(settings.ReportDirectory))
                {
                    reportDirectory = targetFolder;
                }
                else
                {
                    // Trailing slashes are removed before the report name is combined:
                    // "D:\reports\" becomes "D:\reports".
                    reportDirectory = settings.ReportDirectory.TrimEnd(new char[] { '/', '\\' });
                }

                // if there is no report name assigned in settings
                if (string.IsNullOrWhiteSpace(settings.ReportName))
                {
                    reportDirectory = Path.Combine(reportDirectory, "ZipReport.xml");  // default report name
                }  
                else 
                { 
                    // The report name is combined with the folder as given, so a name that
                    // contains a subfolder part places the report in that subfolder.
                    reportDirectory = Path.Combine(reportDirectory, settings.ReportName);  // use ReportName if sent
                }


                // The report is written even after a failed zip step, whose status is kept.
                GdPictureStatus reportStatus = ZipReportManager.CreateZipReport(sourceFolder, targetFolder, reportDirectory, logger);
                if (status == GdPictureStatus.OK) status = reportStatus;
            }
            return status;
        } 



        #region private_methods
        /// <summary>
        /// Registers the library licence key
        /// </summary>
        private void InitialiseLicenceManager(String lic)
        {
            // A new LicenseManager is created for each registration. The result of RegisterKEY is
            // not inspected.
            GdPicture14.LicenseManager licenseManager = new GdPicture14.LicenseManager();
            licenseManager.RegisterKEY(lic);
        }
        #endregion
    }
}
