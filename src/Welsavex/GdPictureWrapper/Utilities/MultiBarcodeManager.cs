/*
 * Reads barcodes from the pages of a GdPicture PDF into a dictionary keyed by page number, then
 * reshapes that dictionary into page ranges for splitting. GetMultiBarcodeDictionary parses JSON
 * search settings and renders each page in range. It runs the 1D reader, then the QR, MicroQR,
 * DataMatrix, MaxiCode, Aztec and PDF417 readers, and stops once every setting has a value. Each
 * reader releases the image it is given, so the page is rendered again before the next reader.
 * Found values are stripped to letters and digits. The three AddBarcodeForSplit methods then edit
 * the dictionary in place; they need at least one key, with keys in rising page order.
 */
using GdPicture14;
using Newtonsoft.Json;
using Welsavex.GdPicture;
using Welsavex.Logging.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Welsavex.GdPictureWrapper.Utilities.Enums;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// The class keeps no fields. All state travels in arguments, chiefly the page dictionary,
    /// which is passed by ref and which the methods add to and change in place.
    /// </summary>
    internal static class MultiBarcodeManager
    {
        /// <summary>
        /// Get barcode dictionary from gdpicturepdf list of images from 1 d Barcode
        /// </summary>
        /// <param name="gdPicturePDF"></param>
        /// <param name="pageCount"></param>
        /// <param name="settings"></param>
        /// <param name="barcodeDictionaries"></param>
        /// <param name="logger"></param>
        /// <param name="isSplit"></param>
        /// <returns></returns>
        public static GdPictureStatus GetMultiBarcodeDictionary(GdPicturePDF gdPicturePDF, int pageCount,
            MultiBarcodeSettings settings, ref Dictionary<string, List<string>> barcodeDictionaries,
            IWelsavexLogger logger, bool isSplit = false)
        {
            // This holds the last scanner or render status; a failure returns at once. After the
            // loop it is returned as the overall result, unless no page matched at all.
            var gdPictureStatus = GdPictureStatus.OK;

            // Each element of the parsed array is one search, and its index is the slot it fills
            // in foundBarcodeValues. Null here means the JSON was blank or failed to parse; the
            // parser has already logged why.
            var barcodeSearchSettingsList = MultiBarcodeManager.GetBarcodeSearchSettingsList(settings.BarcodeSearchSettingsJson, logger);
            if (barcodeSearchSettingsList == null)
            {
                logger?.LogError("Specified barcode list is invalid");
                return GdPictureStatus.InvalidParameter;
            }

            // This count fixes the length of the per-page result array, so every reader below
            // loops over exactly this many settings. An empty JSON array gives zero: no reader
            // finds anything, the "all filled" test passes at once, and every page in range gets
            // an empty list.
            var barcodeSearchSettingsCount = barcodeSearchSettingsList.Length;


            // Pages are one-based, from 1 to pageCount, and are handled in rising order. Keys
            // therefore enter the dictionary in page order, and the split methods index their keys
            // on that basis.
            for (var currentPageNo = 1; currentPageNo <= pageCount; currentPageNo++)
            {
                // A fresh array is made for each page. Slot i stays null until a reader accepts a
                // value for setting i. Null is the only "not found" marker, so every check below
                // counts nulls.
                var foundBarcodeValues = new string[barcodeSearchSettingsCount];

                // Pages that Utilities.IsPageInPageRange rejects for settings.Range are never
                // rendered and get no dictionary entry.
                if (!Utilities.IsPageInPageRange(currentPageNo, settings.Range))
                    continue;

                //Get image from page
                gdPictureStatus = gdPicturePDF.SelectPage(currentPageNo);
                // The render call below takes no page argument, so the page has to be selected
                // first. A failure ends the whole search with this status. Entries already added
                // for earlier pages stay, because the caller's dictionary is changed in place.
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to select page {currentPageNo}");
                    return gdPictureStatus;
                }

                // The call returns the new image id, so its success is read separately through
                // GetStat. The page is rendered at settings.DPI.
                int imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }


                logger?.LogInformation($"Searching for QR Barcodes on page {currentPageNo}");

                // 1D
                gdPictureStatus = MultiBarcodeManager.GetMulti1DBarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                // The 1D pass runs first and covers every setting, whatever its 2D type mask. Its
                // only non-OK result is InvalidParameter from a bad pattern, and by then it has
                // already released the image.
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;

                // Any null slot means at least one setting still lacks a value, so the next reader
                // is tried. When no slot is null, the page is stored and the remaining readers are
                // skipped. Example: with two settings and a 1D hit for the first only, the array
                // is [value, null] and the QR pass runs.
                if (!foundBarcodeValues.Any(x => x == null))
                {
                    // AddBarcodeValuesToDictionary uses Dictionary.Add, which throws if the key
                    // exists. The dictionary passed in must not already hold this page's number.
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                //Get New Image
                imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                // The previous reader released its image, so the page, which is still selected, is
                // rendered again. Each later pass repeats this render and status check.
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }

                //QR Code
                gdPictureStatus = MultiBarcodeManager.GetQRBarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                // The QR pass scans only the settings whose 2D mask includes QR. Slots of other
                // settings keep what the 1D pass wrote. A QR match for a setting replaces any
                // value already in that setting's slot.
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;

                // The array carries over between passes, so one page can end up with values from
                // several readers, one per slot.
                if (!foundBarcodeValues.Any(x => x == null))
                {
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                //Get New Image
                imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }


                //MicroQR
                gdPictureStatus = GetMicroQRBarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                // Each 2D pass has the same contract. It scans only the settings whose mask has
                // its type and writes the first accepted value into that setting's slot. It then
                // releases the image and returns OK, or InvalidParameter on a bad pattern.
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;
                if (!foundBarcodeValues.Any(x => x == null))
                {
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                //Get New Image
                imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }

                //DataMatrix
                gdPictureStatus = GetDataMatrixBarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;

                if (!foundBarcodeValues.Any(x => x == null))
                {
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                //Get New Image
                imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }

                //MaxiCode
                gdPictureStatus = GetMaxiCodeBarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;

                if (!foundBarcodeValues.Any(x => x == null))
                {
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                //Get New Image
                imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }

                //Aztec
                gdPictureStatus = GetAztecBarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;

                if (!foundBarcodeValues.Any(x => x == null))
                {
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                //Get New Image
                imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError($"Failed to render page {currentPageNo} to gdPictureImage");
                    return gdPictureStatus;
                }

                //PDF417
                gdPictureStatus = GetPDF417BarcodeOnPage(imageId, barcodeSearchSettingsList, logger, ref foundBarcodeValues);
                if (gdPictureStatus != GdPictureStatus.OK) return gdPictureStatus;

                // PDF417 is the last reader. Past this point, the page is kept only if at least
                // one slot is filled.
                if (!foundBarcodeValues.Any(x => x == null))
                {
                    AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                        ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    continue;
                }

                // This is reached only when some slot is still null after every reader. If all
                // slots are null, nothing was found for any setting and the page gets no key. The
                // split methods then see it as a gap between barcode pages.
                if (foundBarcodeValues.All(x => x == null))
                {
                    //No barcodes found on page
                    logger?.LogDebug($"No barcodes found on page {currentPageNo}");
                    continue;
                }

                // Partial results are kept. The stored list drops null slots, so list positions no
                // longer match setting indexes. With settings A, B and C and only B missing, the
                // page holds [a, c].
                AddBarcodeValuesToDictionary(currentPageNo, foundBarcodeValues,
                    ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);




            }

            // Count covers the whole dictionary, including entries it held on entry, not only
            // pages added in this call. The split methods read keys[0], so callers going on to
            // them need this empty case to have stopped them.
            if (barcodeDictionaries.Count == 0)
            {
                logger?.LogError("No barcodes were not found in any page");
                return GdPictureStatus.PropertyNotFound;
            }

            return gdPictureStatus;
        }

        /// <summary>
        /// Get multiple barcode values using Barcode1DReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetMulti1DBarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
            ref string[] validBarcodeValues)
        {
            // One imaging instance serves all settings. A setting with no region resets the ROI
            // that an earlier setting set.
            using (var imaging = new GdPictureImaging())
            {
                // The loop bound is the length of the result array, not of settings. Both come
                // from the same count in GetMultiBarcodeDictionary, so index i of one pairs with
                // index i of the other.
                for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
                {
                    var barcodeSearchSetting = settings[searchSettingsCount];

                    // A region is used only when Left, Top, Width and Height are all zero or more.
                    // A single negative value, such as -1, means the whole image is searched. A
                    // width or height of zero still counts as a region here.
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }
                    else
                        imaging.ResetROI();

                    logger?.LogInformation("Searching for Barcodes");
                    // The setting's BarcodeType1DBitwise integer is cast straight to
                    // Barcode1DReaderType, so the JSON value must use that enum's bit values. This
                    // pass uses BestSpeed, while every 2D pass uses BestQuality.
                    imaging.Barcode1DReaderDoScan(imageId, Barcode1DReaderScanMode.BestSpeed, (Barcode1DReaderType)barcodeSearchSetting.BarcodeType1DBitwise);

                    // Results are numbered from 1, so the loop below starts at 1 and includes the
                    // count.
                    int numberOfFoundBarcodes = imaging.Barcode1DReaderGetBarcodeCount();
                    logger?.LogDebug($"{numberOfFoundBarcodes} Barcodes found");

                    // Unlike the 2D readers, this loop has no break. Every accepted value is
                    // written to the same slot, so the last accepted barcode in the reader's
                    // result order is kept. Example: if hits "A12" then "B34" both pass, the slot
                    // ends as "B34".
                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.Barcode1DReaderGetBarcodeValue(foundBarcodeCount);
                        var barcodeType = imaging.Barcode1DReaderGetBarcodeType(foundBarcodeCount);

                        // Blank or whitespace-only values never fill a slot, so a slot stays null
                        // rather than holding an empty string.
                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        // Without a pattern, every non-blank value is accepted. The pattern is
                        // unanchored: Regex.IsMatch succeeds if any part of the value matches. So
                        // \d{4} accepts "AB1234CD", and ^ and $ are needed to require a full
                        // match.
                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                // Regex.IsMatch throws ArgumentException for a malformed pattern,
                                // and the catch turns that into InvalidParameter. The image is
                                // released before returning, so the caller must not use this image
                                // id again.
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.Barcode1DReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        // The array is the caller's own foundBarcodeValues, so the value is
                        // visible there as soon as it is written.
                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                    }

                    // The reader's results are cleared before the next setting scans with the same
                    // imaging instance.
                    imaging.Barcode1DReaderClear();
                }

                // Releasing here means the image cannot be scanned again, which is why the caller
                // renders a new one for the next reader.
                imaging.ReleaseGdPictureImage(imageId);
            }

            // OK is returned even when nothing matched; what was found shows only in the array.
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Get multiple barcode values using barcodeQRReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetQRBarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
            ref string[] validBarcodeValues)
        {
            // Each setting gets its own GdPictureImaging instance, disposed by the using block. No
            // region carries over to the next setting, so no ResetROI is needed.
            for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
            {
                var barcodeSearchSetting = settings[searchSettingsCount];

                // The test needs the QR bit set in BarcodeType2DBitwise. A mask holding QR and
                // DataMatrix is scanned here and again in the DataMatrix pass.
                if ((barcodeSearchSetting.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.QR) != (int)Enums.Barcode2DReaderTypes.QR)
                    continue;

                using (var imaging = new GdPictureImaging())
                {
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }

                    logger?.LogInformation("Searching for QR Barcodes");
                    // No type filter is passed, so any QR code inside the region is a candidate,
                    // and Pattern decides which one is taken.
                    imaging.BarcodeQRReaderDoScan(imageId, BarcodeQRReaderScanMode.BestQuality);

                    int numberOfFoundBarcodes = imaging.BarcodeQRReaderGetBarcodeCount();

                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.BarcodeQRReaderGetBarcodeValue(foundBarcodeCount);

                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                // A bad pattern ends the pass at this setting. Slots written for
                                // earlier settings stay in the array, but the caller returns the
                                // error without storing the page.
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.BarcodeQRReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        // The first match ends this setting's search; later settings are still
                        // scanned with this reader.
                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                        break;
                    }

                    imaging.BarcodeQRReaderClear();
                }
            }
            // The image is released once every setting has been scanned with it.
            using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
            // OK means only that no pattern failed, not that a QR code was found.
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Get multiple barcode values using BarcodeMicroQRReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetMicroQRBarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
          ref string[] validBarcodeValues)
        {
            // These are the same steps as the QR pass, using the MicroQR reader and the MicroQR
            // mask bit. A match here replaces any value an earlier pass wrote into the same slot.
            for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
            {
                var barcodeSearchSetting = settings[searchSettingsCount];

                if ((barcodeSearchSetting.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.MicroQR) != (int)Enums.Barcode2DReaderTypes.MicroQR)
                    continue;

                using (var imaging = new GdPictureImaging())
                {
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }

                    logger?.LogInformation("Searching for MicroQR Barcodes");
                    // The MicroQR scan takes BarcodeQRReaderScanMode, the QR reader's mode type,
                    // as its mode argument.
                    imaging.BarcodeMicroQRReaderDoScan(imageId, BarcodeQRReaderScanMode.BestQuality);

                    int numberOfFoundBarcodes = imaging.BarcodeMicroQRReaderGetBarcodeCount();

                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.BarcodeMicroQRReaderGetBarcodeValue(foundBarcodeCount);

                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.BarcodeMicroQRReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                // The MicroQR results are cleared and the image released before
                                // InvalidParameter goes back to GetMultiBarcodeDictionary, which
                                // returns it at once.
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                        break;
                    }

                    imaging.BarcodeMicroQRReaderClear();
                }
            }
            // The image is released once every setting has been scanned with it.
            using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Get multiple barcode values using BarcodeDataMatrixReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetDataMatrixBarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
            ref string[] validBarcodeValues)
        {
            // This is the same flow using the DataMatrix reader. A setting whose mask holds both
            // QR and DataMatrix can be written in both passes; when this pass runs and matches,
            // the DataMatrix value replaces the QR one.
            for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
            {
                var barcodeSearchSetting = settings[searchSettingsCount];

                if ((barcodeSearchSetting.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.DataMatrix) != (int)Enums.Barcode2DReaderTypes.DataMatrix)
                    continue;

                using (var imaging = new GdPictureImaging())
                {
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }

                    logger?.LogInformation("Searching for DataMatrix Barcodes");
                    // The DataMatrix reader uses BestQuality mode.
                    imaging.BarcodeDataMatrixReaderDoScan(imageId, BarcodeDataMatrixReaderScanMode.BestQuality);

                    int numberOfFoundBarcodes = imaging.BarcodeDataMatrixReaderGetBarcodeCount();

                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.BarcodeDataMatrixReaderGetBarcodeValue(foundBarcodeCount);

                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.BarcodeDataMatrixReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        // The first accepted value wins; the break stops reading the rest of this
                        // scan's results for this setting.
                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                        break;
                    }

                    imaging.BarcodeDataMatrixReaderClear();
                }
            }
            // The image is released once every setting has been scanned with it.
            using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Get multiple barcode values using BarcodeMaxiCodeReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetMaxiCodeBarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
          ref string[] validBarcodeValues)
        {
            // This pass follows the same flow, using the MaxiCode bit of BarcodeType2DBitwise to
            // choose settings.
            for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
            {
                var barcodeSearchSetting = settings[searchSettingsCount];

                if ((barcodeSearchSetting.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.MaxiCode) != (int)Enums.Barcode2DReaderTypes.MaxiCode)
                    continue;

                using (var imaging = new GdPictureImaging())
                {
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }

                    logger?.LogInformation("Searching for MaxiCode Barcodes");
                    imaging.BarcodeMaxiCodeReaderDoScan(imageId, BarcodeMaxiCodeReaderScanMode.BestQuality);

                    int numberOfFoundBarcodes = imaging.BarcodeMaxiCodeReaderGetBarcodeCount();

                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.BarcodeMaxiCodeReaderGetBarcodeValue(foundBarcodeCount);

                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.BarcodeMaxiCodeReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                // After the MaxiCode results are cleared and the image released,
                                // InvalidParameter becomes the overall status of
                                // GetMultiBarcodeDictionary.
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                        break;
                    }

                    imaging.BarcodeMaxiCodeReaderClear();
                }
            }
            // The image is released once every setting has been scanned with it.
            using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Get multiple barcode values using BarcodeAztecReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetAztecBarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
          ref string[] validBarcodeValues)
        {
            // In the Aztec pass, settings are checked in array order. A setting with a region is
            // scanned only inside it, and one with any negative coordinate is scanned across the
            // whole render.
            for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
            {
                var barcodeSearchSetting = settings[searchSettingsCount];

                if ((barcodeSearchSetting.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.Aztec) != (int)Enums.Barcode2DReaderTypes.Aztec)
                    continue;

                using (var imaging = new GdPictureImaging())
                {
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }

                    logger?.LogInformation("Searching for Aztec Barcodes");
                    imaging.BarcodeAztecReaderDoScan(imageId, BarcodeAztecReaderScanMode.BestQuality);

                    int numberOfFoundBarcodes = imaging.BarcodeAztecReaderGetBarcodeCount();

                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.BarcodeAztecReaderGetBarcodeValue(foundBarcodeCount);

                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.BarcodeAztecReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                        break;
                    }

                    imaging.BarcodeAztecReaderClear();
                }
            }
            // The image is released once every setting has been scanned with it.
            using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Get multiple barcode values using BarcodePDF417ReaderDoScan on the given imageId
        /// </summary>
        /// <param name="imageId"></param>
        /// <param name="settings"></param>
        /// <param name="logger"></param>
        /// <param name="validBarcodeValues"></param>
        private static GdPictureStatus GetPDF417BarcodeOnPage(int imageId, BarcodeSearchSettings[] settings, IWelsavexLogger logger,
          ref string[] validBarcodeValues)
        {
            // PDF417 is the last pass in the chain. Slots still null after it stay null, and
            // GetMultiBarcodeDictionary decides from them whether the page is kept.
            for (int searchSettingsCount = 0; searchSettingsCount < validBarcodeValues.Length; searchSettingsCount++)
            {
                var barcodeSearchSetting = settings[searchSettingsCount];

                if ((barcodeSearchSetting.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.PDF417) != (int)Enums.Barcode2DReaderTypes.PDF417)
                    continue;

                using (var imaging = new GdPictureImaging())
                {
                    bool isSearchRegion = barcodeSearchSetting.Left >= 0 &&
                        barcodeSearchSetting.Top >= 0 && barcodeSearchSetting.Width >= 0 && barcodeSearchSetting.Height >= 0;

                    if (isSearchRegion)
                    {
                        logger?.LogInformation($"Setting search region to Left: {barcodeSearchSetting.Left}, Top: {barcodeSearchSetting.Top}" +
                            $", Width: {barcodeSearchSetting.Width}, Height: {barcodeSearchSetting.Height}");
                        imaging.SetROI(barcodeSearchSetting.Left, barcodeSearchSetting.Top, barcodeSearchSetting.Width, barcodeSearchSetting.Height);
                    }

                    logger?.LogInformation("Searching for PDF417 Barcodes");
                    imaging.BarcodePDF417ReaderDoScan(imageId, BarcodePDF417ReaderScanMode.BestQuality);

                    int numberOfFoundBarcodes = imaging.BarcodePDF417ReaderGetBarcodeCount();

                    for (int foundBarcodeCount = 1; foundBarcodeCount <= numberOfFoundBarcodes; foundBarcodeCount++)
                    {
                        string barcodeValue = imaging.BarcodePDF417ReaderGetBarcodeValue(foundBarcodeCount);

                        if (string.IsNullOrWhiteSpace(barcodeValue))
                            continue;

                        if (!string.IsNullOrWhiteSpace(barcodeSearchSetting.Pattern))
                        {
                            try
                            {
                                bool patternMatches = Regex.IsMatch(barcodeValue, barcodeSearchSetting.Pattern);
                                if (!patternMatches)
                                    continue;
                            }
                            catch
                            {
                                logger?.LogError($"Barcode search pattern is invalid.");
                                imaging.BarcodePDF417ReaderClear();
                                imaging.ReleaseGdPictureImage(imageId);
                                return GdPictureStatus.InvalidParameter;
                            }
                        }

                        validBarcodeValues[searchSettingsCount] = barcodeValue;
                        break;
                    }

                    imaging.BarcodePDF417ReaderClear();
                }
            }
            // The image is released once every setting has been scanned with it.
            using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
            // The image is gone after this return, and GetMultiBarcodeDictionary renders nothing
            // further for this page.
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Attaches the first pages with null barcodes to the following barcode if SplitOption is Exclude
        /// Adds the last barcode value if does not exist and SplitOption is Include
        /// </summary>
        /// <param name="barcodes"></param>
        /// <param name="pageCount"></param>
        /// <param name="option"></param>
        /// <param name="logger"></param>
        public static void AddBarcodeForSplitOnFirstPage(ref Dictionary<string, List<string>> barcodes, int pageCount, BarcodeNoMatchOptions option, string noMatchTemplate, IWelsavexLogger logger = null)
        {
            // keys and barcodeList are copies taken before any change, so range keys added below
            // never join the loop. Both follow the dictionary's enumeration order, so index i of
            // one pairs with index i of the other. An empty dictionary makes keys[0] throw
            // ArgumentOutOfRangeException.
            var keys = barcodes.Keys.ToList();
            // The copied list holds the same List<string> objects as the dictionary.
            // barcodeList[i].Last() therefore reads the value that the following RemoveAt takes
            // out of barcodes[keys[i]].
            var barcodeList = barcodes.Values.ToList();
            // With CopyToOutput, pages before the first barcode page get their own entry holding
            // noMatchTemplate. Otherwise those pages get no key at all. Keys are compared as text,
            // which matches the plain "1" form that GetMultiBarcodeDictionary writes.
            if (option == BarcodeNoMatchOptions.CopyToOutput && keys[0] != "1")
            {
                var unusedPage = "1";
                // If the first barcode page is 3 or later, the unmatched leading pages form a
                // range. For a first key of "4", the range is "1-3". A first key of "2" gives
                // the single page "1".
                if (keys[0] != "2")
                    unusedPage = $"{1}-{int.Parse(keys[0]) - 1}";
                barcodes.Add(unusedPage, new List<string> { noMatchTemplate });
            }

            // Each barcode page extends forward to the page before the next barcode page. Trace
            // with pageCount 10 and keys 3 and 6: 3+1 is below 6, so the last value of page 3
            // moves to a new key "3-5". Adjacent keys such as 3 and 4 skip this step, and page 3
            // stays a single-page key.
            for (var i = 0; i < keys.Count - 1; i++)
            {
                if (int.Parse(keys[i]) + 1 >= int.Parse(keys[i + 1]))
                    continue;

                // Only the last value moves into the range. If the page held several values, the
                // others stay under the single-page key, which is removed only when its list ends
                // up empty.
                var currentBarcode = barcodeList[i].Last();
                barcodes[keys[i]].RemoveAt(barcodes[keys[i]].Count - 1);
                var unusedPage = $"{keys[i]}-{int.Parse(keys[i + 1]) - 1}";
                barcodes.Add(unusedPage, new List<string> { currentBarcode });
                if (barcodes[keys[i]].Count == 0) barcodes.Remove(keys[i]);
            }

            // The last barcode page runs to the end of the document. If it already equals
            // pageCount, it stays a single page. For the trace with keys 3 and 6, this adds
            // "6-10", giving "3-5", "6-10" and, under CopyToOutput, "1-2" with the template.
            if (keys[keys.Count - 1] != pageCount.ToString())
            {
                // This variable holds the last page key; the value to move comes from barcodeList.
                var currentBarcode = keys[keys.Count - 1];
                var lastBarcodeValue = barcodeList[keys.Count - 1].Last();
                barcodes[currentBarcode].RemoveAt(barcodes[currentBarcode].Count - 1);
                var unusedPage = $"{currentBarcode}-{pageCount}";
                barcodes.Add(unusedPage, new List<string> { lastBarcodeValue });
                if (barcodes[currentBarcode].Count == 0)
                    barcodes.Remove(currentBarcode);
            }
        }

        /// <summary>
        /// Attaches the first pages with null barcodes to the previous barcode if SplitOption is Exclude
        /// Adds the first barcode value if does not exist and SplitOption is Include
        /// </summary>
        /// <param name="barcodes"></param>
        /// <param name="pageCount"></param>
        /// <param name="option"></param>
        /// <param name="logger"></param>
        public static void AddBarcodeForSplitOnLastPage(ref Dictionary<string, List<string>> barcodes, int pageCount, BarcodeNoMatchOptions option, string noMatchTemplate, IWelsavexLogger logger = null)
        {
            // The same snapshot rules apply: copies taken before editing, paired by index, shared
            // list objects, and a throw on an empty dictionary.
            var keys = barcodes.Keys.ToList();
            var barcodeList = barcodes.Values.ToList();
            // With CopyToOutput, pages after the last barcode page get noMatchTemplate. For last
            // key 6 and pageCount 10, 6+1 is not 10, so the key is "7-10"; last key 9 gives the
            // single page "10". Without CopyToOutput, trailing pages get no key.
            if (option == BarcodeNoMatchOptions.CopyToOutput && keys[keys.Count - 1] != pageCount.ToString())
            {
                var lastBarcode = int.Parse(keys[keys.Count - 1]);
                var unusedPage = $"{pageCount}";
                if (lastBarcode + 1 != pageCount)
                    unusedPage = $"{lastBarcode + 1}-{pageCount}";
                barcodes.Add(unusedPage, new List<string> { noMatchTemplate });
            }

            // The loop walks backward so that each barcode page takes in the pages after the
            // previous barcode page, ending at itself. With keys 3 and 6, 6-1 is 5, which is above
            // 3, so the first value of page 6 moves to "4-6". Keys 3 and 4 are adjacent, so page 4
            // stays single.
            for (var i = keys.Count - 1; i > 0; i--)
            {
                if (int.Parse(keys[i]) - 1 <= int.Parse(keys[i - 1]))
                    continue;

                // First() reads from the shared list before RemoveAt(0) takes that same value out.
                // Any further values stay under the page key.
                var currentBarcode = barcodeList[i].First();
                barcodes[keys[i]].RemoveAt(0);
                var unusedPage = $"{int.Parse(keys[i - 1]) + 1}-{keys[i]}";
                barcodes.Add(unusedPage, new List<string> { currentBarcode });
                if (barcodes[keys[i]].Count == 0) barcodes.Remove(keys[i]);
            }

            // Leading pages go to the first barcode page, starting from 1. A first key of "3"
            // gives "1-3".
            if (keys[0] != "1")
            {
                // The loop never touches keys[0], so its list is intact here. With keys 3 and 6
                // and pageCount 10, the end result is "1-3", "4-6" and, under CopyToOutput,
                // "7-10".
                var currentBarcode = keys[0];
                var firstBarcodeValue = barcodeList[0].First();
                barcodes[currentBarcode].RemoveAt(0);
                var unusedPage = $"{1}-{currentBarcode}";
                barcodes.Add(unusedPage, new List<string> { firstBarcodeValue });
                if (barcodes[currentBarcode].Count == 0)
                    barcodes.Remove(currentBarcode);
            }
        }

        /// <summary>
        /// If splitRemoveBarcodePage is true, the barcode is attached to the first page (instead of 2nd page) and treated just like an unrecognized barcode
        /// </summary>
        /// <param name="barcodes"></param>
        /// <param name="pageCount"></param>
        /// <param name="option"></param>
        /// <param name="logger"></param>
        public static void AddBarcodeForSplitRemoveBarcodePage(ref Dictionary<string, List<string>> barcodes, int pageCount, BarcodeNoMatchOptions option, string noMatchTemplate, IWelsavexLogger logger = null)
        {
            // The same snapshot rules apply. In this method, a whole list is also moved to a new
            // key below, and barcodeList still reaches it because it is the same object.
            var keys = barcodes.Keys.ToList();
            var barcodeList = barcodes.Values.ToList();
            // Leading pages are handled as in AddBarcodeForSplitOnFirstPage. Under CopyToOutput
            // they get noMatchTemplate as "1" or as "1" to one before the first key.
            if (option == BarcodeNoMatchOptions.CopyToOutput && keys[0] != "1")
            {
                var unusedPage = "1";
                if (keys[0] != "2")
                    unusedPage = $"{1}-{int.Parse(keys[0]) - 1}";
                barcodes.Add(unusedPage, new List<string> { noMatchTemplate });
            }
            // Each barcode page leaves the output and its values move to the page after it. Trace
            // with pageCount 10 and keys 3 and 6: page 3's list moves to "4", then its last value
            // moves to "4-5". Adjacent keys such as 3 and 4 skip this step, so page 3 keeps its
            // key.
            for (var i = 0; i < keys.Count - 1; i++)
            {
                if (int.Parse(keys[i]) + 1 >= int.Parse(keys[i + 1]))
                    continue;

                var newBarcode = int.Parse(keys[i]) + 1;
                // The same List object is added under the new key before the old key is removed.
                // newBarcode is always below the next key, so this Add cannot collide with it.
                barcodes.Add(newBarcode.ToString(), barcodes[keys[i]]);
                barcodes.Remove(keys[i]);

                // With keys 3 and 5, newBarcode is 4, which is the page just before the next key,
                // so the whole list stays under "4" and no range is made.
                if (newBarcode != int.Parse(keys[i + 1]) - 1)
                {
                    var currentBarcode = barcodeList[i].Last();
                    barcodes[newBarcode.ToString()].RemoveAt(barcodes[newBarcode.ToString()].Count - 1);
                    var unusedPage = $"{newBarcode}-{int.Parse(keys[i + 1]) - 1}";
                    barcodes.Add(unusedPage, new List<string> { currentBarcode });
                }
                // The single-page key survives only if values remain after the last one moved into
                // the range.
                if (barcodes[newBarcode.ToString()].Count == 0) barcodes.Remove(newBarcode.ToString());
            }

            // The last barcode page moves the same way toward pageCount. Key 6 with pageCount 10
            // gives "7-10"; key 9 gives the single page "10"; a last key equal to pageCount is
            // left as it is.
            if (keys[keys.Count - 1] != pageCount.ToString())
            {
                var newBarcode = int.Parse(keys[keys.Count - 1]) + 1;
                barcodes.Add(newBarcode.ToString(), barcodes[keys[keys.Count - 1]]);
                barcodes.Remove(keys[keys.Count - 1]);

                if (newBarcode != pageCount)
                {
                    var lastBarcodeValue = barcodeList[keys.Count - 1].Last();
                    barcodes[newBarcode.ToString()].RemoveAt(barcodes[newBarcode.ToString()].Count - 1);
                    var unusedPage = $"{newBarcode}-{pageCount}";
                    barcodes.Add(unusedPage, new List<string> { lastBarcodeValue });
                }
                if (barcodes[newBarcode.ToString()].Count == 0)
                    barcodes.Remove(newBarcode.ToString());
            }
        }

        /// <summary>
        /// Get barcode search settings list from json string
        /// </summary>
        /// <param name="barcodeList"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        public static BarcodeSearchSettings[] GetBarcodeSearchSettingsList(string barcodeList, IWelsavexLogger logger)
        {
            // Null, empty or whitespace input returns null without any parse attempt, matching the
            // null that GetMultiBarcodeDictionary tests for.
            if (string.IsNullOrWhiteSpace(barcodeList))
            {
                logger?.LogError("Invalid settings structure");
                return null;
            }

            // Json.NET exceptions, such as for malformed JSON or a single object where an array is
            // expected, are logged with their message and turned into null. Callers therefore test
            // for null rather than catch.
            try
            {
                return JsonConvert.DeserializeObject<BarcodeSearchSettings[]>(barcodeList);
            }
            catch (Exception exception)
            {
                logger?.LogError("Failed to parse settings struct: " + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Adds a list of barcode values to the barcode dictionary
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="barcodeValues"></param>
        /// <param name="barcodes"></param>
        /// <param name="replaceInvalidCharactersWith"></param>
        /// <param name="logger"></param>
        private static void AddBarcodeValuesToDictionary(int pageNo, string[] barcodeValues, ref Dictionary<string, List<string>> barcodes,
            string replaceInvalidCharactersWith, IWelsavexLogger logger = null)
        {
            // Null slots are skipped, so the list can be shorter than the settings array, or
            // empty.
            List<string> validBarcodeValues = new List<string>();
            foreach (var barcode in barcodeValues.Where(x => x != null))
            {
                var replaceBarcode = ReplaceInvalidCharacter(barcode, replaceInvalidCharactersWith, logger);
                validBarcodeValues.Add(replaceBarcode);
            }
            // Dictionary.Add throws ArgumentException for an existing key.
            // GetMultiBarcodeDictionary adds each page at most once, because every add is followed
            // by continue or the end of the loop body.
            barcodes.Add(pageNo.ToString(), validBarcodeValues);
        }

        /// <summary>
        /// Replaces characters that are not letters or digits in a barcode value
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="ReplaceInvalidCharactersWith"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        private static string ReplaceInvalidCharacter(string barcode, string ReplaceInvalidCharactersWith, IWelsavexLogger logger)
        {
            // The class allows only ASCII letters and digits, so spaces, punctuation and letters
            // outside A to Z, such as é, all count as invalid. The + makes each run of such
            // characters a single match.
            var searchBarcodeRegexPattern = "[^0-9a-zA-Z]+";
            // This is true as soon as the value holds at least one invalid character.
            var isSearchValid = Regex.IsMatch(barcode, searchBarcodeRegexPattern);
            if (isSearchValid)
            {
                logger?.LogInformation("Barcode value contains invalid characters - " + barcode);
                // Each run becomes one copy of the replacement: "AB-/12 3" with "_" gives
                // "AB_12_3". Values with no invalid characters come back unchanged and are not
                // logged.
                return Regex.Replace(barcode, searchBarcodeRegexPattern, ReplaceInvalidCharactersWith);
            }

            return barcode;
        }
    }
}
