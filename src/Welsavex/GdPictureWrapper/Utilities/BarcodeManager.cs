/*
 * Reads barcodes from a range of pages in a GdPicture PDF and turns them into a dictionary of page
 * labels and barcode values. GetBarcodeDictionary walks the pages in ascending order and renders
 * each one to an image. It runs the 1D reader first, then each 2D reader enabled in the settings,
 * and stops at the first reader that accepts a value. Every reader releases the image it is given,
 * so the page is rendered again before each further reader. The collected (page, value) pairs go
 * either to AddBarcodeForSplit, which labels page ranges, or to AddBarcodeForExtract, which labels
 * single pages. Both pass each value through ReplaceInvalidCharacter first.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Welsavex.Logging.Abstractions;
using GdPicture14;
using GdPicturePDF = GdPicture14.GdPicturePDF;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// Holds no state of its own: each call gets the PDF, settings and logger as parameters, and
    /// each reader creates and disposes its own GdPictureImaging instance.
    /// </summary>
    internal static class BarcodeManager
    {
        /// <summary>
        /// Returns OK only when at least one barcode was accepted and the dictionary was filled.
        /// Any select, render or reader failure is returned at once, and barcodes found on earlier
        /// pages are then discarded without being added. If no page yields a value, including when
        /// pageCount is zero or no page is in range, it returns PropertyNotFound. The caller must
        /// pass a non-null dictionary because entries are added to it with Add.
        /// </summary>
        public static GdPictureStatus GetBarcodeDictionary(GdPicturePDF gdPicturePDF, int pageCount, Welsavex.GdPicture.SplitByBarcodeSettings settings, ref Dictionary<string, string> barcodeDictionary, bool isSplit, IWelsavexLogger logger)
        {
            // Every non-OK status returns early, so by the final return this still holds OK from
            // the last page that was processed.
            GdPictureStatus status = GdPictureStatus.OK;
            // Collects one (page number, raw barcode value) pair per page with a barcode, in
            // ascending page order. Both label builders depend on that order.
            var tempBarcodes = new List<System.Tuple<int, string>>();
            // Page numbers are 1-based and run up to pageCount inclusive.
            for (int pageNumber = 1; pageNumber <= pageCount; pageNumber++)
            {
                // Pages that fail the range check are skipped before any rendering or logging, so
                // they never appear in the result.
                if (!Utilities.IsPageInPageRange(pageNumber, settings.Range))
                    continue;
                // Reset for each page; the readers assign this ref value only when they accept a
                // barcode, so it stays empty when nothing was accepted.
                string barcodeValue = string.Empty;
                // The page must be selected before rendering, because RenderPageToGdPictureImageEx
                // works on the currently selected page.
                status = gdPicturePDF.SelectPage(pageNumber);
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToSelectPageNo_pageNumber, pageNumber));
                    return status;
                }
                // The returned value is an image id owned by the GdPicture engine, and success is
                // read back through GetStat rather than from the id.
                int imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                status = gdPicturePDF.GetStat();
                if (status != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber));
                    return status;
                }
                logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_CheckPageNoForBarcode_pageNumber, pageNumber));
                // The 1D reader is always tried, whatever the 2D flags say; which 1D symbologies
                // count is decided inside by the per-type settings.
                status = Get1DBarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                if (status != GdPictureStatus.OK) return status;
                // The first reader to accept a value settles the page, so a page with both a 1D
                // code and a QR code records only the 1D value.
                if (!string.IsNullOrWhiteSpace(barcodeValue))
                {
                    tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                    continue;
                }

                // The page is rendered again because Get1DBarcodeOnPage has already released the
                // previous imageId; reusing it would point at a freed image.
                if (settings.ReadQRCode)
                {
                    imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber));
                        return status;
                    }
                    status = GetQRBarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                    if (status != GdPictureStatus.OK) return status;
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                        continue;
                    }
                }

                // Each block below repeats the pattern: render a fresh image, check GetStat, run
                // one reader, and move on to the next page if that reader accepted a value.
                if (settings.ReadMicroQR)
                {
                    imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber));
                        return status;
                    }
                    status = GetMicroQRBarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                    if (status != GdPictureStatus.OK) return status;
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                        continue;
                    }
                }
                // The 2D readers run in a fixed priority order: QR, Micro QR, Data Matrix,
                // MaxiCode, Aztec and PDF417. Reordering these blocks changes which value wins
                // when a page carries several symbologies.
                if (settings.ReadDataMatrix)
                {
                    imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber));
                        return status;
                    }
                    status = GetDataMatrixBarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                    if (status != GdPictureStatus.OK) return status;
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                        continue;
                    }
                }
                if (settings.ReadMaxiCode)
                {
                    imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber));
                        return status;
                    }
                    status = GetMaxiCodeBarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                    if (status != GdPictureStatus.OK) return status;
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                        continue;
                    }
                }
                if (settings.ReadAztec)
                {
                    imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber));
                        return status;
                    }
                    status = GetAztecBarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                    if (status != GdPictureStatus.OK) return status;
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                        continue;
                    }
                }
                if (settings.ReadPDF417)
                {
                    imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true);
                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format(Strings.Resources.Strings.ERROR_1131_FailedToRenderPageNo_pageNumber, pageNumber)); return status;
                    }
                    status = GetPDF417BarcodeOnPage(imageId, settings, logger, ref barcodeValue);
                    if (status != GdPictureStatus.OK) return status;
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        tempBarcodes.Add(new System.Tuple<int, string>(pageNumber, barcodeValue));
                        continue;
                    }
                }
                // Reached only when every reader that ran found nothing acceptable; the page is
                // left out of tempBarcodes, and for a split it falls inside the range of the
                // barcode page before it.
                logger?.LogDebug(string.Format(Strings.Resources.Strings.Debug_1020_NoBarcodeOnPageNo_pageNumber, pageNumber));
            }
            // An empty result is reported as PropertyNotFound, so the dictionary is left
            // untouched.
            if (tempBarcodes.Count == 0)
            {
                logger?.LogError(Strings.Resources.Strings.ERROR_1131_NoBarcodeFound);
                return GdPictureStatus.PropertyNotFound;
            }
            // The isSplit flag chooses the label scheme: consecutive page ranges for splitting, or
            // one entry per barcode page for extraction.
            if (isSplit) AddBarcodeForSplit(tempBarcodes, ref barcodeDictionary, pageCount, settings.ReplaceInvalidCharactersWith, logger);
            else AddBarcodeForExtract(tempBarcodes, ref barcodeDictionary, pageCount, settings.ReplaceInvalidCharactersWith, logger);
            // The status here is always OK, since every failure inside the loop has already
            // returned.
            return status;
        }
        /// <summary>
        /// Scans one rendered page with the 1D reader in BestSpeed mode. It accepts the first
        /// non-blank value that matches settings.Pattern and whose symbology is enabled, and writes
        /// it to validBarcodeValue. It returns OK even when nothing is accepted, and
        /// InvalidParameter when the pattern cannot be evaluated. It always releases imageId before
        /// returning, so the caller must not reuse that id.
        /// </summary>
        private static GdPictureStatus Get1DBarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            // The ROI is set on this local instance only, which is why every reader method sets it
            // again.
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                // The ROI is applied only when all four values are zero or more; any negative
                // value leaves the whole page scanned. A zero width or height still passes this
                // check.
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // The scan results stay inside gdPictureImaging until Barcode1DReaderClear is
                // called, and every exit path below calls it.
                gdPictureImaging.Barcode1DReaderDoScan(imageId, Barcode1DReaderScanMode.BestSpeed);
                int count = gdPictureImaging.Barcode1DReaderGetBarcodeCount();
                logger?.LogDebug(string.Format(Strings.Resources.Strings.Debug_1020_Total_count_barcode_found_on_the_page, count));
                // Barcode ids are 1-based, so the loop runs from 1 to count; if count is 0 the
                // loop is skipped and the method falls through to cleanup.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.Barcode1DReaderGetBarcodeValue(barcodeId);
                    Barcode1DReaderType barcodeType = gdPictureImaging.Barcode1DReaderGetBarcodeType(barcodeId);
                    // Blank or whitespace values are ignored without being checked against the
                    // pattern or the type, so they can never be returned.
                    bool isNullOrEmptyValue = string.IsNullOrWhiteSpace(barcodeValue);
                    if (!isNullOrEmptyValue)
                    {
                        // An empty or whitespace pattern turns pattern filtering off, so any
                        // non-blank value is allowed through to the type check.
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            // The pattern is compiled only when a non-blank barcode is found, so
                            // an invalid pattern goes unreported on pages with no readable
                            // barcode.
                            try
                            {
                                // IsMatch looks for a match anywhere in the value, so a pattern
                                // such as "INV" accepts "XINV42" unless the pattern is anchored
                                // with ^ and $.
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                // The bare catch turns any failure while evaluating the pattern,
                                // such as an invalid expression, into InvalidParameter after
                                // clearing the reader and releasing the image.
                                // GetBarcodeDictionary then stops the whole run.
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.Barcode1DReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // The pattern filter runs before the symbology filter; a value must pass
                        // both to be accepted.
                        switch (barcodeType)
                        {
                            case Barcode1DReaderType.Barcode1DReaderIndustrial2of5:
                                // A continue inside this switch moves on to the next barcode in
                                // the for loop, so a disabled symbology skips only that barcode
                                // and not the page.
                                if (!settings.ReadIndustrial2of5) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderInverted2of5:
                                if (!settings.ReadInverted2of5) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderInterleaved2of5:
                                if (!settings.ReadInterleaved2of5) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderIata2of5:
                                if (!settings.ReadIata2of5) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderMatrix2of5:
                                if (!settings.ReadMatrix2of5) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderCode39:
                                if (!settings.ReadCode39) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderCodabar:
                                // Codabar is gated by the settings property as it is spelled here.
                                if (!settings.ReadCodeabar) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderBcdMatrix:
                                if (!settings.ReadBcdMatrix) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderDataLogic2of5:
                                if (!settings.ReadDataLogic2of5) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderCode128:
                                if (!settings.ReadCode128) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderCode93:
                                if (!settings.ReadCode93) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderEAN8:
                                if (!settings.ReadEAN8) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderEAN13:
                                if (!settings.ReadEAN13) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderUPCA:
                                if (!settings.ReadUPCA) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderUPCE:
                                if (!settings.ReadUPCE) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderADD2:
                                if (!settings.ReadADD2) continue;
                                break;
                            case Barcode1DReaderType.Barcode1DReaderADD5:
                                if (!settings.ReadADD5) continue;
                                break;
                            // Symbologies not listed here are always skipped, whatever the
                            // settings say.
                            default:
                                continue;
                        }
                        // Only the first accepted barcode is kept; any later barcodes on the same
                        // page are not examined.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.Barcode1DReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // Cleanup for the case where no barcode was accepted; validBarcodeValue keeps the
                // empty value the caller passed in.
                gdPictureImaging.Barcode1DReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Same flow as the 1D reader, but it uses the QR reader in BestQuality mode and has no
        /// per-symbology filter. Any non-blank value that matches the pattern is accepted, and
        /// imageId is released on every return path.
        /// </summary>
        private static GdPictureStatus GetQRBarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                // Same ROI rule as the 1D reader: all four settings must be zero or more for the
                // region to be applied.
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // BestQuality is used here while the 1D reader uses BestSpeed, so QR scans may
                // take longer per page.
                gdPictureImaging.BarcodeQRReaderDoScan(imageId, BarcodeQRReaderScanMode.BestQuality);
                int count = gdPictureImaging.BarcodeQRReaderGetBarcodeCount();
                // Ids are 1-based; the first non-blank value that matches the pattern ends the
                // scan.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.BarcodeQRReaderGetBarcodeValue(barcodeId);
                    if (string.IsNullOrWhiteSpace(barcodeValue) == false)
                    {
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            // An invalid pattern is only noticed when a non-blank QR value exists,
                            // and it then fails the whole run with InvalidParameter.
                            try
                            {
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.BarcodeQRReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // The value is returned as read; it is cleaned up for invalid characters
                        // only later, in the label builders.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.BarcodeQRReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // Runs when no value was accepted: the reader is cleared and the image released
                // before returning OK with the value unchanged.
                gdPictureImaging.BarcodeQRReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Reads Micro QR codes with the same accept-first-match flow as the QR reader. It releases
        /// imageId on every return path.
        /// </summary>
        private static GdPictureStatus GetMicroQRBarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // The Micro QR scan takes the QR reader's scan-mode enum.
                gdPictureImaging.BarcodeMicroQRReaderDoScan(imageId, BarcodeQRReaderScanMode.BestQuality);
                int count = gdPictureImaging.BarcodeMicroQRReaderGetBarcodeCount();
                // Barcode ids are 1-based and are checked in the order the reader reports them.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.BarcodeMicroQRReaderGetBarcodeValue(barcodeId);
                    if (string.IsNullOrWhiteSpace(barcodeValue) == false)
                    {
                        // With no pattern set, the first non-blank Micro QR value is accepted.
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            try
                            {
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.BarcodeMicroQRReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // Clear and release must come before the return, because the
                        // GdPictureImaging instance is disposed when the using block ends.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.BarcodeMicroQRReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // Reached when the reader found no value that is non-blank and matches the
                // pattern.
                gdPictureImaging.BarcodeMicroQRReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Reads Data Matrix codes in BestQuality mode and accepts the first non-blank value that
        /// matches the pattern. It releases imageId on every return path.
        /// </summary>
        private static GdPictureStatus GetDataMatrixBarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // Any ROI set above limits this scan to that region of the rendered image.
                gdPictureImaging.BarcodeDataMatrixReaderDoScan(imageId, BarcodeDataMatrixReaderScanMode.BestQuality);
                int count = gdPictureImaging.BarcodeDataMatrixReaderGetBarcodeCount();
                // Barcode ids are 1-based and are checked in the order the reader reports them.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.BarcodeDataMatrixReaderGetBarcodeValue(barcodeId);
                    if (string.IsNullOrWhiteSpace(barcodeValue) == false)
                    {
                        // The same pattern is used for every reader, so one expression must fit
                        // the values of every enabled symbology.
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            try
                            {
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.BarcodeDataMatrixReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // The first accepted value is returned and any other Data Matrix codes on
                        // the page are ignored.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.BarcodeDataMatrixReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // Reached when no value was accepted; the image is still released, so the caller
                // renders again for the next reader.
                gdPictureImaging.BarcodeDataMatrixReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Reads MaxiCode symbols with the same accept-first-match flow and cleanup as the other 2D
        /// readers.
        /// </summary>
        private static GdPictureStatus GetMaxiCodeBarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // The scan uses BestQuality mode, like the other 2D readers.
                gdPictureImaging.BarcodeMaxiCodeReaderDoScan(imageId, BarcodeMaxiCodeReaderScanMode.BestQuality);
                int count = gdPictureImaging.BarcodeMaxiCodeReaderGetBarcodeCount();
                // Barcode ids are 1-based and are checked in the order the reader reports them.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.BarcodeMaxiCodeReaderGetBarcodeValue(barcodeId);
                    if (string.IsNullOrWhiteSpace(barcodeValue) == false)
                    {
                        // An empty or whitespace pattern accepts any non-blank value.
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            try
                            {
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.BarcodeMaxiCodeReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // The accepted value goes back through the ref parameter; the status alone
                        // does not show whether a barcode was found.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.BarcodeMaxiCodeReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // Reached when no value was accepted: the reader is cleared and the image released
                // before returning OK.
                gdPictureImaging.BarcodeMaxiCodeReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Reads Aztec codes with the same accept-first-match flow and cleanup as the other 2D
        /// readers.
        /// </summary>
        private static GdPictureStatus GetAztecBarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // The scan uses BestQuality mode and honours any ROI set above.
                gdPictureImaging.BarcodeAztecReaderDoScan(imageId, BarcodeAztecReaderScanMode.BestQuality);
                int count = gdPictureImaging.BarcodeAztecReaderGetBarcodeCount();
                // Barcode ids are 1-based and are checked in the order the reader reports them.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.BarcodeAztecReaderGetBarcodeValue(barcodeId);
                    if (string.IsNullOrWhiteSpace(barcodeValue) == false)
                    {
                        // The pattern check only runs for non-blank values; blank ones are skipped
                        // before it.
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            try
                            {
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.BarcodeAztecReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // The first Aztec value that passes ends the scan and settles the page.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.BarcodeAztecReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // Reached when no value was accepted; the image is released either way.
                gdPictureImaging.BarcodeAztecReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Reads PDF417 codes, the last reader tried for a page. It uses the same
        /// accept-first-match flow and cleanup as the other 2D readers.
        /// </summary>
        private static GdPictureStatus GetPDF417BarcodeOnPage(int imageId, Welsavex.GdPicture.SplitByBarcodeSettings settings, IWelsavexLogger logger, ref string validBarcodeValue)
        {
            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                if (settings.Left >= 0 && settings.Top >= 0 && settings.Width >= 0 && settings.Height >= 0)
                {
                    logger?.LogInformation(string.Format(Strings.Resources.Strings.Info_1071_SetROI_left_top_with_width_height, settings.Left, settings.Top, settings.Width, settings.Height));
                    gdPictureImaging.SetROI(settings.Left, settings.Top, settings.Width, settings.Height);
                }
                logger?.LogInformation(Strings.Resources.Strings.Info_1071_ScanningBarcode);
                // The scan uses BestQuality mode and honours any ROI set above.
                gdPictureImaging.BarcodePDF417ReaderDoScan(imageId, BarcodePDF417ReaderScanMode.BestQuality);
                int count = gdPictureImaging.BarcodePDF417ReaderGetBarcodeCount();
                // Barcode ids are 1-based and are checked in the order the reader reports them.
                for (int barcodeId = 1; barcodeId <= count; barcodeId++)
                {
                    string barcodeValue = gdPictureImaging.BarcodePDF417ReaderGetBarcodeValue(barcodeId);
                    if (string.IsNullOrWhiteSpace(barcodeValue) == false)
                    {
                        // An empty or whitespace pattern accepts any non-blank value.
                        if (!string.IsNullOrWhiteSpace(settings.Pattern))
                        {
                            try
                            {
                                if (!Regex.IsMatch(barcodeValue, settings.Pattern))
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                logger?.LogError(Strings.Resources.Strings.ERROR_1131_InvalidRegularExpressionPattern);
                                gdPictureImaging.BarcodePDF417ReaderClear();
                                gdPictureImaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }
                        // The accepted value is written back through the ref parameter before
                        // cleanup.
                        validBarcodeValue = barcodeValue;
                        gdPictureImaging.BarcodePDF417ReaderClear();
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                        return GdPictureStatus.OK;
                    }
                }
                // If this reader also finds nothing, the caller logs that the page has no barcode.
                gdPictureImaging.BarcodePDF417ReaderClear();
                gdPictureImaging.ReleaseGdPictureImage(imageId);
            }
            return GdPictureStatus.OK;
        }
        /// <summary>
        /// Gives each barcode page a label covering itself and every following page up to the next
        /// barcode page, and the last barcode reaches pageCount. For example, with barcodes on
        /// pages 1, 4 and 5 of 7, page 1 covers 1 to 3, page 4 stands alone because the next
        /// barcode is on page 5, and page 5 covers 5 to 7. Labels come from the resource format
        /// strings, and Dictionary.Add throws if a label already exists in the dictionary.
        /// </summary>
        private static void AddBarcodeForSplit(List<System.Tuple<int, string>> tempBarcodes, ref Dictionary<string, string> barcodes, int pageCount, string replaceInvalidCharactersWith, IWelsavexLogger logger = null)
        {
            for (int count = 0; count < tempBarcodes.Count; count++)
            {
                // Values are cleaned before being stored, so the dictionary holds the replaced
                // text and not the raw barcode.
                string barcodeValue = ReplaceInvalidCharacter(tempBarcodes[count].Item2, replaceInvalidCharactersWith, logger);

                // Every entry except the last is bounded by the next barcode's page; the last one
                // is bounded by pageCount.
                if (count + 1 < tempBarcodes.Count)
                {
                    // True when the next barcode sits on the very next page, for example pages 4
                    // and 5 (4 >= 5 - 1). The range would then be one page long, so the
                    // single-page label is used.
                    if (tempBarcodes[count].Item1 >= tempBarcodes[count + 1].Item1 - 1)
                    {
                        barcodes.Add(string.Format(Strings.Resources.Strings.Info_1071_Page_pageNumber, tempBarcodes[count].Item1), barcodeValue);
                        continue;
                    }
                    else
                    {
                        // The range ends one page before the next barcode. For example, with
                        // barcodes on pages 1 and 4, this entry covers pages 1 to 3.
                        barcodes.Add(string.Format(Strings.Resources.Strings.Info_1071_Page_pageNumber_to_pageTo, tempBarcodes[count].Item1, tempBarcodes[count + 1].Item1 - 1), barcodeValue);
                    }
                }
                else
                {
                    // A last barcode on the final page (page 7 of 7) gets a single-page label
                    // rather than a range of one page.
                    if (tempBarcodes[count].Item1 >= pageCount)
                    {
                        barcodes.Add(string.Format(Strings.Resources.Strings.Info_1071_Page_pageNumber, tempBarcodes[count].Item1), barcodeValue);
                    }
                    else
                    {
                        // Pages after the last barcode belong to it through to the end of the
                        // document, even pages outside the scanned range.
                        barcodes.Add(string.Format(Strings.Resources.Strings.Info_1071_Page_pageNumber_to_pageCount, tempBarcodes[count].Item1, pageCount), barcodeValue);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one single-page label per barcode page, with no ranges, so pages without a barcode
        /// are not covered by any entry. Dictionary.Add throws if a label is already in the
        /// dictionary.
        /// </summary>
        private static void AddBarcodeForExtract(List<System.Tuple<int, string>> tempBarcodes, ref Dictionary<string, string> barcodes, int pageCount, string replaceInvalidCharactersWith, IWelsavexLogger logger = null)
        {
            for (int count = 0; count < tempBarcodes.Count; count++)
            {
                // The same character cleanup as for splitting is applied before the value is
                // stored.
                string barcodeValue = ReplaceInvalidCharacter(tempBarcodes[count].Item2, replaceInvalidCharactersWith, logger);
                barcodes.Add(string.Format(Strings.Resources.Strings.Info_1071_Page_pageNumber, tempBarcodes[count].Item1), barcodeValue);
            }
        }
        /// <summary>
        /// Replaces each character in the set &lt; &gt; : " / \ | ? * and the single quote with the
        /// given replacement; for example, "A/B:1" with "_" becomes "A_B_1". A value with none of
        /// these characters is returned unchanged. The replacement is used as a regex substitution
        /// string, so "$" sequences in it are treated as substitutions and not as literal text.
        /// </summary>
        public static string ReplaceInvalidCharacter(string barcode, string ReplaceInvalidCharactersWith, IWelsavexLogger logger)
        {
            // A character class listing the characters to replace; the doubled quote is the
            // verbatim-string escape for one ".
            string pattern = @"[<>:""/\\|?*']";
            // This first match check only decides whether the replacement is logged; the
            // replacement itself searches the value again.
            bool isMatched = Regex.IsMatch(barcode, pattern);
            if (isMatched)
            {
                // The log entry holds the value before replacement.
                logger?.LogInformation(Strings.Resources.Strings.ReplacingInvalidCharacter + barcode);
                return Regex.Replace(barcode, pattern, ReplaceInvalidCharactersWith);
            }
            else
            {
                // Returned as is, so callers receive the same string when nothing needed
                // replacing.
                return barcode;
            }
        }
    }
}
