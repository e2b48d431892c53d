using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welsavex.GdPicture;
using Welsavex.Logging.Abstractions;
using GdPicture14;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// A manager class to provide all split functionality
    /// </summary>
    internal static class SplitManager
    {
        /// <summary>
        /// Split the specified file into a file per page
        /// </summary>
        /// <param name="source">The source PDF to split</param>
        /// <param name="target">The first target file name for the split pages</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>A GdPictureStatus result as the status of the split</returns>
        public static GdPictureStatus SplitIntoSinglePages(string source, string target, SplitPdfSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.StartSplitIntoSingles + source + StringsUtil.SplittingPDFstring);
            
            // One-page splitting is the repeating split with a step of 1, starting from the
            // default singles range.
            GdPictureStatus status = SplitManager.SplitRepeating(
                source, target, StringsUtil.DefaultSplitIntoSinglesRange, 1, settings, logger);
            
            return status;
        }

        /// <summary>
        /// Split a document by the range of pages specified in the configuration page range.
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus SplitByPageRange(string source, string target, SplitPdfSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.SplitIntoPageRanges + source + StringsUtil.SplittingPDFstring);

            GdPictureStatus status = GdPictureStatus.OK;

            // Warn if the no range is set
            if (settings.Range == StringsUtil.ParameterNotSet || !Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError(StringsUtil.PageRangeNotSet);
                return GdPictureStatus.InvalidParameter;
            }

            // Break the comma separated list into values for each split
            string[] ranges = settings.Range.Split(','); 

            // Run the routine for each split, stopping as soon as an error is found
            for (int rangeIndex = 0; rangeIndex < ranges.Length; rangeIndex++)
            {
                status = ExtractPageRange(source, target, ranges[rangeIndex], settings.RemoveUnusedResources, settings.RetainMetadata, rangeIndex, logger);
                // Files written for earlier ranges are left in place when a later range fails.
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(
                        string.Format(StringsUtil.UnableToExtractPageRange, ranges[rangeIndex], status));
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// Repeats page ranges based on the range provided within the config
        /// Each range of pages repeated is placed into an individual PDF for further processing
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus SplitByRepeatingRanges(string source, string target, SplitPdfSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.StartSpliByRepeatingRanges + source + StringsUtil.SplittingPDFstring);   
            // Warn if the no range is set
            if (settings.Range == StringsUtil.ParameterNotSet || !Utilities.IsPageRangeValid(settings.Range))
            {
                logger?.LogError(StringsUtil.PageRangeNotSet);
                return GdPictureStatus.InvalidParameter;
            }
            
            // A step of zero or less is rejected, because the repeat loop would otherwise never
            // move past the first range.
            if (settings.RepeatEvery <= 0)
            {
                logger?.LogError(StringsUtil.RepeatByNotValid);
                return GdPictureStatus.InvalidParameter;
            }
            
            GdPictureStatus status = SplitManager.SplitRepeating(
                source, target, settings.Range, settings.RepeatEvery, settings, logger);

            return status;
        }

        /// <summary>
        /// Split a document by the top level bookmarks
        /// Points with sub bookmarks will be bundled with each parent in to its own file correctly
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus SplitByBookmarks(string source, string target, SplitPdfSettings settings, IWelsavexLogger logger)
        {            
            logger?.LogInformation(StringsUtil.StartSplitIntoBookmarks + source + StringsUtil.SplittingPDFstring);
            
            GdPictureStatus status;
            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                status = sourcePdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }

                // Prime the GdPictureDocument to buffer the document bookmarks
                sourcePdf.GetPageCount(); 
                
                status = sourcePdf.GetStat();
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                    return status;
                }                
                
                {
                    // First put the dictionary into a start page to the parent
                    Dictionary<string, string> bookmarksTemp = new Dictionary<string, string>();
                    
                    status = SplitManager.GetBookmarkDictionary(sourcePdf, ref bookmarksTemp);
                    // PropertyNotFound is reported as "no bookmarks" rather than as a general
                    // failure.
                    if (status == GdPictureStatus.PropertyNotFound)
                    {
                        logger?.LogError(string.Format(StringsUtil.NoBookmarksFound, status));
                        return status;
                    }
                    
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(StringsUtil.UnableToGetTheBookmarkCount, status));
                        return status;
                    }

                    // The bookmark split starts its ids at 1, so with the +1 in ExtractPageRange
                    // the first file is numbered 2.
                    int uniqueId = 1;
                    
                    foreach (KeyValuePair<string,string> bookmark in bookmarksTemp) {
                        // The output name is built from the target and the bookmark title, which
                        // is the dictionary value.
                        string bookmarkName = Utilities.GetBookmarkName(target, bookmark.Value);
                        
                        status = ExtractPageRange(source, bookmarkName, bookmark.Key, settings.RemoveUnusedResources, settings.RetainMetadata, uniqueId, logger);
                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(StringsUtil.UnableToExtractPageRange, bookmarkName, status));
                            return status;
                        }
                        uniqueId++;
                    }
                }
            }

            return status;
        }
        
        /// <summary>
        /// Split a document on a matching barcode found on a specified pages.
        /// The barcode or pattern, type and page locatiosn are defined within the config
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus SplitByBarcode(string source, string target, SplitByBarcodeSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.SplitPDFbyBarcodeText + source + StringsUtil.SplittingPDFstring);

            GdPictureStatus status;

            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                // Open our source PDF document
                status = sourcePdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }

                // GdPicture reports the outcome of value-returning calls through GetStat, so the
                // page count is trusted only after the check below.
                int docPageCount = sourcePdf.GetPageCount();
                status = sourcePdf.GetStat();
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                    return status;
                }
                else
                {
                    // The configured range must fit the document before any barcode is read.
                    if (!Utilities.IsDocInPageRange(docPageCount, settings.Range))
                    {
                        logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, docPageCount, settings.Range));
                        return GdPictureStatus.InvalidParameter;
                    }

                    Dictionary<string, string> splitData =
                        new Dictionary<string, string>();

                    // Keys are page-range strings and values are the names used for the output
                    // files.
                    status = BarcodeManager.GetBarcodeDictionary(sourcePdf,
                        docPageCount,
                        settings,
                        ref splitData,
                        true, logger);
                    
                    if (status == GdPictureStatus.PropertyNotFound)
                    {
                        logger?.LogError(string.Format(StringsUtil.NoBarcodesFound, status));
                        return status;
                    }
                    
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(StringsUtil.UnableToGetTheBarcodeCount, status));
                        return status;
                    }

                    int uniqueId = 0;
                    // An OK status with an empty dictionary is still treated as having nothing to
                    // split.
                    if (splitData.Count <= 0)
                    {
                        logger?.LogError(StringsUtil.BarcodeSplitModeIsInvalid);
                        return GdPictureStatus.PropertyNotFound;
                    }
                    
                    foreach (KeyValuePair<string, string> split in splitData)
                    {
                        string splitTitle = Utilities.GetBarcodeName(target, split.Value);
                        // The PDF extension is appended only when the generated name lacks it, so
                        // names are never doubled.
                        if (!splitTitle.EndsWith(StringsUtil.ExtPDF))
                        {
                            splitTitle = $"{splitTitle}{StringsUtil.ExtPDF}";
                        }

                        status = ExtractPageRange(source, splitTitle, split.Key, settings.RemoveUnusedResources, settings.RetainMetadata, uniqueId, logger);
                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(
                                string.Format(StringsUtil.UnableToExtractPageRange, splitTitle, status));
                            return status;
                        }

                        uniqueId++;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Split a document on a matching barcode found on a specified pages.
        /// The barcode(s) or pattern, type and page locations are defined within the config
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus SplitByBarcodeMulti(string source, string target,
            SplitByMultiBarcodeSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.SplitPDFbyBarcodeText + source + StringsUtil.SplittingPDFstring);

            GdPictureStatus status;

            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                // Open our source PDF document
                status = sourcePdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }

                // Get the total number of pages in the document
                int docPageCount = sourcePdf.GetPageCount();
                status = sourcePdf.GetStat();
                
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                    return status;
                }

                if (!Utilities.IsDocInPageRange(docPageCount, settings.Range))
                {
                    logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, docPageCount, settings.Range));
                    return GdPictureStatus.InvalidParameter;
                }

                Dictionary<string, List<string>> splitData =
                    new Dictionary<string, List<string>>();

                status =
                    MultiBarcodeManager.GetMultiBarcodeDictionary(sourcePdf, docPageCount, settings,
                        ref splitData, logger);

                if (status == GdPictureStatus.PropertyNotFound)
                {
                    logger?.LogError(string.Format(StringsUtil.NoBarcodesFound, status));
                    return status;
                }

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.UnableToGetTheBarcodeCount, status));
                    return status;
                }

                if (splitData.Count == 0)
                {
                    logger?.LogError(StringsUtil.BarcodeSplitModeIsInvalid);
                    return GdPictureStatus.PropertyNotFound;
                }

                // Identify split mode specified to add barcodes together that need to be treated as 1 single split 
                switch (settings.BarcodeSplitMode)
                {
                    case Enums.BarcodeSplitModes.BarcodeOnFirstPage:
                        MultiBarcodeManager.AddBarcodeForSplitOnFirstPage(ref splitData, docPageCount,
                            settings.PagesWithNoMatch, settings.NoBarcodeMatchTemplate, logger);
                        break;
                    case Enums.BarcodeSplitModes.BarcodeOnLastPage:
                        MultiBarcodeManager.AddBarcodeForSplitOnLastPage(ref splitData, docPageCount,
                            settings.PagesWithNoMatch, settings.NoBarcodeMatchTemplate, logger);
                        break;
                    case Enums.BarcodeSplitModes.RemoveBarcodePage:
                        MultiBarcodeManager.AddBarcodeForSplitRemoveBarcodePage(ref splitData, docPageCount, 
                            settings.PagesWithNoMatch, settings.NoBarcodeMatchTemplate, logger);
                        break;
                }

                // Sort the splits by the first page of their range key before writing files, so
                // uniqueId, and with it each file name, follows the page order rather than the
                // order in which the helpers added entries: "2-3" comes before "10-12".
                int uniqueId = 0;
                splitData = splitData.OrderBy(pair => int.Parse(pair.Key.Split('-')[0])).ToDictionary(pair => pair.Key, pair => pair.Value);
                // Loop through splits and create seperate pdfs for each barcode
                foreach (var split in splitData)
                {
                    string key = split.Key;
                    // One key can carry several names, and each name produces its own file from
                    // the same page range.
                    for (int i = 0; i < split.Value.Count; i++)
                    {
                        string splitTitle = Utilities.GetBarcodeName(target, split.Value[i]);
                        if (!splitTitle.EndsWith(StringsUtil.ExtPDF))
                        {
                            splitTitle = $"{splitTitle}{StringsUtil.ExtPDF}";
                        }

                        // This path uses ExtractSplitPageRange, which takes the options from the
                        // multi-barcode settings.
                        status = ExtractSplitPageRange(source, splitTitle, key, settings, uniqueId, logger);
                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(
                                string.Format(StringsUtil.UnableToExtractPageRange, splitTitle, status));
                            return status;
                        }

                        uniqueId++;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Extract/Split a document on a matching barcode found on a specified pages.
        /// The barcode(s) or pattern, type and page locations are defined within the config
        /// This differs from SplitByBarcodeMulti as it splits according to the barcode found for each of the values defined in the configuration
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus ExtractByBarcodeMulti(string source, string target,
            ExtractByMultiBarcodeSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.SplitPDFbyBarcodeText + source + StringsUtil.SplittingPDFstring);

            GdPictureStatus status;

            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                // Open our source PDF document
                status = sourcePdf.LoadFromFile(source, false);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }

                // Get the total number of pages in the document
                int docPageCount = sourcePdf.GetPageCount();
                status = sourcePdf.GetStat();

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                    return status;
                }

                if (!Utilities.IsDocInPageRange(docPageCount, settings.Range))
                {
                    logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, docPageCount, settings.Range));
                    return GdPictureStatus.InvalidParameter;
                }

                Dictionary<string, List<string>> splitData =
                    new Dictionary<string, List<string>>();

                status =
                    MultiBarcodeManager.GetMultiBarcodeDictionary(sourcePdf, docPageCount, settings,
                        ref splitData, logger);

                if (status == GdPictureStatus.PropertyNotFound)
                {
                    logger?.LogError(string.Format(StringsUtil.NoBarcodesFound, status));
                    return status;
                }

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.UnableToGetTheBarcodeCount, status));
                    return status;
                }

                if (splitData.Count == 0)
                {
                    logger?.LogError(StringsUtil.BarcodeSplitModeIsInvalid);
                    return GdPictureStatus.PropertyNotFound;
                }

                int uniqueId = 0;

                // Loop through splits and create seperate pdfs for each barcode
                foreach (var split in splitData)
                {
                    // Every value under a key writes a copy of the same page range under a
                    // different name. No split-mode regrouping is applied on this path.
                    foreach (var value in split.Value)
                    {
                        string splitTitle = Utilities.GetBarcodeName(target, value);
                        if (!splitTitle.EndsWith(StringsUtil.ExtPDF))
                        {
                            splitTitle = $"{splitTitle}{StringsUtil.ExtPDF}";
                        }

                        // The key is passed through string interpolation unchanged, as the page
                        // range string.
                        status = ExtractPageRange(source, splitTitle, $"{split.Key}",
                            settings.RemoveUnusedResources, settings.RetainMetadata, uniqueId, logger);
                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(
                                string.Format(StringsUtil.UnableToExtractPageRange, splitTitle, status));
                            return status;
                        }

                        uniqueId++;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Extract values from barcodes for all barcodes found in the document
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus ExtractBarcodeValueMulti(string source, string target,
            ExtractMultiBarcodeValueSettings settings, IWelsavexLogger logger)
        {
            logger?.LogInformation(StringsUtil.ExtractPDFbyBarcodeText + source);

            GdPictureStatus status;

            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                // Open our source PDF document
                status = sourcePdf.LoadFromFile(source, false);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }

                // Get the total number of pages in the document
                int docPageCount = sourcePdf.GetPageCount();
                status = sourcePdf.GetStat();

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                    return status;
                }

                if (!Utilities.IsDocInPageRange(docPageCount, settings.Range))
                {
                    logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, docPageCount, settings.Range));
                    return GdPictureStatus.InvalidParameter;
                }

                Dictionary<string, List<string>> splitData =
                    new Dictionary<string, List<string>>();

                status = MultiBarcodeValueManager.GetMultiBarcodeValueDictionary(sourcePdf, docPageCount,
                    settings,
                    ref splitData, logger);

                if (status == GdPictureStatus.PropertyNotFound)
                {
                    logger?.LogError(string.Format(StringsUtil.NoBarcodesFound, status));
                    return status;
                }

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.UnableToGetTheBarcodeCount, status));
                    return status;
                }

                if (splitData.Count <= 0)
                {
                    logger?.LogError(StringsUtil.BarcodeSplitModeIsInvalid);
                    return GdPictureStatus.PropertyNotFound;
                }

                // The output keeps the target's folder and base name and takes its extension from
                // the format. Example: target "out/doc.pdf" with format "CSV" gives "out/doc.csv".
                string outputFilePath = Path.Combine(Path.GetDirectoryName(target),
                    Path.GetFileNameWithoutExtension(target) + "." + settings.OutputFormat.ToLower());

                // The format is matched case-insensitively through ToLower. Unknown formats return
                // FormatException without writing any file.
                switch (settings.OutputFormat.ToLower())
                {
                    case "csv":
                        Utilities.OutputCsvForBarcodeList(outputFilePath, splitData, logger);
                        break;
                    case "json":
                        // The JSON writer is given the whole dictionary, one key with its value
                        // list per entry.
                        Utilities.OutputJSON<KeyValuePair<string, List<string>>>(outputFilePath, splitData, logger);
                        break;
                    case "xml":
                        Utilities.OutputXMLForBarcodeList(outputFilePath, splitData, logger);
                        break;
                    case "txt":
                        Utilities.OutputTextForBarcodeList(outputFilePath, splitData, logger);
                        break;
                    default:
                        logger?.LogError(StringsUtil.UnsupportedFileType + settings.OutputFormat.ToLower() +
                                        StringsUtil.SupportedFileTypes);
                        return GdPictureStatus.FormatException;
                }
            }

            // The status returned here is the OK from the barcode read. The writers' own outcomes
            // are not reflected in it.
            return status;
        }

        /// <summary>
        /// Private method to repeat a page range over the specified document
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="pageRange">The page range string to repeat</param>
        /// <param name="repeatBy">The number of pages to split the page range by for each repeat</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        private static GdPictureStatus SplitRepeating(string source, string target, string pageRange, int repeatBy, SplitPdfSettings settings, IWelsavexLogger logger)
        {
            GdPictureStatus status = GdPictureStatus.OK;

            // -1 is only a starting value. It is always replaced by the page count, or the method
            // returns before the count is used.
            int docPageCount = -1; // Total number of pages in the doc
            // The source is opened only to read the page count and is disposed before any
            // extraction begins. Each extraction below reopens the file itself.
            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                status = sourcePdf.LoadFromFile(source, false);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }

                // First get the total number of pages in the document
                docPageCount = sourcePdf.GetPageCount();
                status = sourcePdf.GetStat();

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                    return status;
                }
            }

            // The first range is checked against the page count once up front, so a document too
            // short for it produces no files at all.
            if (!Utilities.IsDocInPageRange(docPageCount, pageRange))
            {
                logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, docPageCount, pageRange));
                return GdPictureStatus.InvalidParameter;
            }
            else
            {
                string splitRange = pageRange;

                // We'll use this Id to ensure each file is unique
                int splitId = 0;

                // Determine whether we have reached our maximum expected page range within the document
                bool splitIncomplete;
                // The loop body always runs once, so the first set of ranges is extracted before
                // any shifted set is checked.
                do
                {
                    // Break the page range into specific ranges to export
                    string[] ranges = splitRange.Split(',');

                    // foreach page range within the document
                    foreach (string range in ranges)
                    {
                        // Extract the required ranges
                        status = ExtractPageRange(source, target, range, settings.RemoveUnusedResources, settings.RetainMetadata, splitId, logger);
                        if (status != GdPictureStatus.OK)
                        {
                            logger?.LogError(string.Format(StringsUtil.UnableToExtractPageRangeFromPDF, range, status));
                            return status;
                        }
                        else
                        {
                            // Increment the split id
                            splitId += 1;
                        }
                    }

                    // Figure out where the next set of page ranges are
                    splitRange = Utilities.UpdatePageRangeByAddition(splitRange, repeatBy);

                    // Check that we've not reached the max pages in the doc
                    splitIncomplete = Utilities.IsDocInPageRange(docPageCount, splitRange);
                }
                while (splitIncomplete);
            }

            return status;
        }
        
        /// <summary>
        /// Extract a single page range from a document to a new single PDF, with the range defined by the config.
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="pageRange">The page range string to repeat</param>
        /// <param name="removeUnusedResources">Whether or not to removed unused resources</param>
        /// <param name="retainMetadata">Whether or not to retain the metadata</param>
        /// <param name="uniqueId">A unique id</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus ExtractPageRange(string source, string target, string pageRange, bool removeUnusedResources, bool retainMetadata, int uniqueId, IWelsavexLogger logger)
        {
            GdPictureStatus status;

            // The source is loaded again on every call, so each extraction is independent of any
            // document the caller already has open. The cost is one file load per range.
            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                // Open our source PDF document
                status = sourcePdf.LoadFromFile(source, false);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }
                else
                {
                    int pagesInDoc = sourcePdf.GetPageCount();
                    status = sourcePdf.GetStat();

                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                        return status;
                    }
                    else if (!Utilities.IsDocInPageRange(pagesInDoc, pageRange))
                    {
                        logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, pagesInDoc, pageRange));
                        return GdPictureStatus.InvalidParameter;
                    }
                    else
                    {
                        // Process the range specified for the single range
                        string[] pageRanges = pageRange.Split('-');
                        int pageTo;
                        if (!int.TryParse(pageRanges[0], out int pageFrom))
                        {
                            logger?.LogError(string.Format(StringsUtil.UnableToParserTheInitialRange, pageRange, GdPictureStatus.InvalidParameter));
                            return GdPictureStatus.InvalidParameter;
                        }

                        if (pageRanges.Length == 2)
                        {
                            if (!int.TryParse(pageRanges[1], out pageTo))
                            {
                                logger?.LogError(string.Format(StringsUtil.UnableToParserTheEndRange, pageRange, GdPictureStatus.InvalidParameter));
                                return GdPictureStatus.InvalidParameter;
                            }

                            // Only the upper bound is clamped to the document length. pageFrom is
                            // used as parsed.
                            if (pageTo > pagesInDoc)
                                pageTo = pagesInDoc;
                        }
                        else
                        {
                            pageTo = pageFrom;
                        }

                        using (GdPicturePDF targetPdf = new GdPicturePDF())
                        {
                            // Create a new document
                            status = targetPdf.NewPDF();

                            if (status != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(StringsUtil.FailedtoCreateANewTargetPDFPage, status));
                                return status;
                            }

                            // Process through from our from to our to
                            for (int pageNum = pageFrom; pageNum <= pageTo; pageNum++)
                            {
                                status = targetPdf.ClonePage(sourcePdf, pageNum);

                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailedtoCopyPageToTargetPDF, status));
                                    return status;
                                }                                
                            }

                            // Save the file to dist
                            string filename = Utilities.GetMultifileName(target, uniqueId + 1, pageFrom);
                            // Unused resources are removed before the metadata is copied and
                            // before the save, so the saved file reflects both steps.
                            if (removeUnusedResources)
                            {
                                status = targetPdf.RemoveUnusedResources();
                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailtoRemoveReources, status));
                                    return status;
                                }
                            }
                            if (retainMetadata)
                            {
                                // The metadata is read from the source document that this method
                                // opened itself. It is not read from any document the caller may
                                // still hold open.
                                string metadata = sourcePdf.GetMetadata();
                                status = sourcePdf.GetStat();
                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailedToGetSourcePDFMetadata, status));
                                    return status;
                                }
                                targetPdf.SetMetadata(metadata);
                                status = targetPdf.GetStat();
                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailedToSetTargetMetadata, status));
                                    return status;
                                }
                            }
                            // The file is saved only after every clone and optional step has
                            // succeeded. A failure at any earlier point leaves no output for this
                            // range.
                            status = targetPdf.SaveToFile(filename, true);

                            if (status != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(StringsUtil.FailedToSaveSplitFile, filename, status));
                                return status;
                            }

                            logger?.LogInformation(StringsUtil.FileString + filename + StringsUtil.HasBeenCreated);
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Extract a single page range from a document to a new single PDF, with the range defined by the config.
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="target">Target file path</param>
        /// <param name="pageRange">The page range string to extract</param>
        /// <param name="settings">Passed in settings to processor</param>
        /// <param name="uniqueId">A unique id</param>
        /// <param name="logger">An instance of ILogger to use for logging</param>
        /// <returns>PDF status result of splitting process</returns>
        public static GdPictureStatus ExtractSplitPageRange(string source, string target, string pageRange,
            SplitByMultiBarcodeSettings settings, int uniqueId, IWelsavexLogger logger)
        {
            GdPictureStatus status;

            using (GdPicturePDF sourcePdf = new GdPicturePDF())
            {
                // Open our source PDF document
                status = sourcePdf.LoadFromFile(source, false);

                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(StringsUtil.FailedToOpenPDF, source, status));
                    return status;
                }
                else
                {
                    int pagesInDoc = sourcePdf.GetPageCount();
                    status = sourcePdf.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(StringsUtil.FailedToGetTheSourcePageCount, status));
                        return status;
                    }
                    else if (!Utilities.IsDocInPageRange(pagesInDoc, pageRange))
                    {
                        logger?.LogError(string.Format(StringsUtil.DocmentIsInvalidLength, pagesInDoc, pageRange));
                        return GdPictureStatus.InvalidParameter;
                    }
                    else
                    {
                        // Process the range specified for the single range
                        string[] pageRanges = pageRange.Split('-');
                        int pageFrom;
                        int pageTo;

                        if (!int.TryParse(pageRanges[0], out pageFrom))
                        {
                            logger?.LogError(string.Format(StringsUtil.UnableToParserTheInitialRange, pageRange, GdPictureStatus.InvalidParameter));
                            return GdPictureStatus.InvalidParameter;
                        }

                        if (pageRanges.Length == 2)
                        {
                            if (!int.TryParse(pageRanges[1], out pageTo))
                            {
                                logger?.LogError(string.Format(StringsUtil.UnableToParserTheEndRange, pageRange, GdPictureStatus.InvalidParameter));
                                return GdPictureStatus.InvalidParameter;
                            }

                            if (pageTo > pagesInDoc)
                                pageTo = pagesInDoc;
                        }
                        else
                        {
                            pageTo = pageFrom;
                        }

                        using (GdPicturePDF targetPdf = new GdPicturePDF())
                        {
                            // Create a new document
                            status = targetPdf.NewPDF();

                            if (status != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(StringsUtil.FailedtoCreateANewTargetPDFPage, status));
                                return status;
                            }

                            // Process through from our from to our to
                            for (int pageNum = pageFrom; pageNum <= pageTo; pageNum++)
                            {
                                status = targetPdf.ClonePage(sourcePdf,
                                    pageNum);


                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailedtoCopyPageToTargetPDF, status));
                                    return status;
                                }

                            }

                            // Save the file to dist
                            string filename = Utilities.GetMultifileName(target, uniqueId + 1, pageFrom);

                            if (settings.RemoveUnusedResources)
                            {
                                status = targetPdf.RemoveUnusedResources();

                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailtoRemoveReources, status));
                                    return status;
                                }

                            }

                            if (settings.RetainMetadata)
                            {
                                string metadata = sourcePdf.GetMetadata();
                                status = sourcePdf.GetStat();
                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailedToGetSourcePDFMetadata, status));
                                    return status;
                                }               
                                targetPdf.SetMetadata(metadata);
                                status = targetPdf.GetStat();
                                if (status != GdPictureStatus.OK)
                                {
                                    logger?.LogError(string.Format(StringsUtil.FailedToSetTargetMetadata, status));
                                    return status;
                                }
                            }

                            status = targetPdf.SaveToFile(filename, true);

                            if (status != GdPictureStatus.OK)
                            {
                                logger?.LogError(string.Format(StringsUtil.FailedToSaveSplitFile, filename, status));
                                return status;
                            }

                            logger?.LogInformation(StringsUtil.FileString + filename + StringsUtil.HasBeenCreated);
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Helper method to get the bookmark dictionary from the document
        /// </summary>
        /// <param name="sourcePdf">GdPicturePDF objecti representing our document</param>
        /// <param name="bookmarks">Bookmark dictionary passed in as ref</param>
        /// <returns>Returns the GdPictureStatus of the bookmark dictionary method, resulting in an OK if successul</returns>
        private static GdPictureStatus GetBookmarkDictionary(GdPicturePDF sourcePdf, ref Dictionary<string, string> bookmarks)
        {
            GdPictureStatus status = GdPictureStatus.OK;
            PdfDestinationType destinationType = PdfDestinationType.PdfDestinationUnknown;

            int pageFrom = -1;
            int pageTo = -1;
            string title = string.Empty;
            float left = 0;
            float bottom = 0;
            float right = 0;
            float top = 0;
            float zoom = 0;

            // The ref argument is replaced with a fresh dictionary, so any entries the caller put
            // in are discarded.
            bookmarks = new Dictionary<string, string>();

            int totalPageCount = sourcePdf.GetPageCount();
            status = sourcePdf.GetStat();

            if (status != GdPictureStatus.OK)
            {
                return status;
            }

            // Get the root bookmark
            int bookmarkId = sourcePdf.GetBookmarkRootID();
            status = sourcePdf.GetStat();
            if (status != GdPictureStatus.OK)
            {
                return status;
            }

            int bookmarkActionId = sourcePdf.GetBookmarkActionID(bookmarkId);
            status = sourcePdf.GetStat();
            if (status != GdPictureStatus.OK)
            {
                return status;
            }

            // The root bookmark's destination page seeds pageTo, which becomes the start page of
            // the first emitted range.
            sourcePdf.GetActionPageDestination(bookmarkActionId, ref destinationType,
                ref pageTo, ref left, ref bottom, ref right, ref top, ref zoom);

            status = sourcePdf.GetStat();
            if (status != GdPictureStatus.OK)
            {
                return status;
            }
            
            title = sourcePdf.GetBookmarkTitle(bookmarkId);
            status = sourcePdf.GetStat();
            if (status != GdPictureStatus.OK)
            {
                return status;
            }

            // Walk only the siblings through GetBookmarkNextID, so child bookmarks never produce
            // entries of their own. Their pages fall inside the parent's range.
            do
            {
                // Get the next bookmark by ID
                bookmarkId = sourcePdf.GetBookmarkNextID(bookmarkId);

                status = sourcePdf.GetStat();
                // PropertyNotFound is let through on purpose, because it is how the end of the
                // sibling list can be reported. Any other failure aborts.
                if (status != GdPictureStatus.OK && status != GdPictureStatus.PropertyNotFound)
                {
                    return status;
                }

                // A zero id or PropertyNotFound means there is no next bookmark. The last pending
                // bookmark is closed against the final page of the document, and the method
                // returns OK even when the lookup itself reported PropertyNotFound.
                if (bookmarkId == 0 || status == GdPictureStatus.PropertyNotFound)
                {
                    // We've reached the end of the document possibly encountering an error
                    // Add the last bookmarks page to the end of the doc
                    if (pageTo == totalPageCount)
                    {
                        bookmarks.TryAdd(string.Format(StringsUtil.BookmarksDictionaryAdd1, totalPageCount), title);
                    }
                    else
                    {
                        bookmarks.Add(string.Format(StringsUtil.BookmarksDictionaryAdd2, pageTo, totalPageCount), title);
                    }
                    return GdPictureStatus.OK;
                }
                
                bookmarkActionId = sourcePdf.GetBookmarkActionID(bookmarkId);

                //Get the destination page of the action and fill the variables
                status = sourcePdf.GetStat();
                if (status != GdPictureStatus.OK)
                {
                    return status;
                }

                sourcePdf.GetActionPageDestination(bookmarkActionId, ref destinationType, ref pageFrom, ref left, ref bottom, ref right, ref top, ref zoom);

                status = sourcePdf.GetStat();

                if (status != GdPictureStatus.OK)
                {
                    return status;
                }
                
                // This range runs from the previous bookmark's page (pageTo) to the page before
                // the current bookmark's page (pageFrom). Example: bookmarks on pages 1 and 4 give
                // the range 1 to 3 for the first bookmark's title.
                // A page that an earlier bookmark already holds alone keeps that bookmark's title.
                if (pageFrom - 1 <= pageTo)
                {
                    bookmarks.TryAdd(string.Format(StringsUtil.BookmarksDictionaryAdd1, pageTo), title);
                }
                else
                {
                    bookmarks.Add(string.Format(StringsUtil.BookmarksDictionaryAdd2, pageTo, pageFrom - 1), title); 
                }

                // We've identified our range, prime it to the next bookmark
                pageTo = pageFrom;
                title = sourcePdf.GetBookmarkTitle(bookmarkId);
                
                status = sourcePdf.GetStat();

                if (status != GdPictureStatus.OK)
                {
                    return status;
                }


            } while (bookmarkId > 0);

            return status;

        }

    }
}
