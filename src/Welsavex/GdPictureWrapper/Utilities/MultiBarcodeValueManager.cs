/*
 * Reads barcodes from the pages of a PDF and collects their text per page.
 * GetMultiBarcodeValueDictionary parses a JSON array of search settings once. For each page in
 * range, it selects the page, renders it to an image and passes that image id through seven reader
 * passes in a fixed order: 1D, QR, Micro QR, Data Matrix, MaxiCode, Aztec and PDF417. Each pass
 * walks the settings entries, sets or resets the region of interest, scans, filters values by the
 * entry's optional regex and appends them to one shared per-page list. The page's values, with
 * certain characters replaced, are then stored in the caller's dictionary, keyed by the page
 * number as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Welsavex.GdPicture;
using Welsavex.Logging.Abstractions;
using GdPicture14;
using Newtonsoft.Json;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// Holds no state of its own; all data moves through parameters, the shared ref list of a page
    /// and the caller's ref dictionary.
    /// </summary>
    static class MultiBarcodeValueManager
	{
        /// <summary>
        /// Returns the first failing step's status at once; pages already stored in
        /// barcodeDictionaries stay there. The caller owns the dictionary, and it must not already
        /// hold a key for a scanned page, because Dictionary.Add throws on a duplicate key.
        /// Example: with pageCount 3, pages 1 and 3 in range and only page 3 holding a barcode, the
        /// run adds one entry with key "3" and returns OK.
        /// </summary>
        public static GdPictureStatus GetMultiBarcodeValueDictionary(GdPicturePDF gdPicturePDF, int pageCount, MultiBarcodeSettings settings, ref Dictionary<string, List<string>> barcodeDictionaries, IWelsavexLogger logger, bool isSplit = false)
        {
            List<string> pageBarcodeValues = default(List<string>);
            GdPictureStatus status = GdPictureStatus.OK;

            // Null here covers both a missing or blank JSON text and JSON that fails to parse. The
            // same array is reused for every page and every pass.
            BarcodeSearchSettings[] barcodeSearchSettings = GetBarcodeSearchSettingsList(settings.BarcodeSearchSettingsJson, logger);
            if (barcodeSearchSettings == null)
            {
                logger?.LogError("Mssing Barcode List");
                return GdPictureStatus.InvalidParameter;
            }



            // Pages are numbered from 1 up to and including pageCount. A pageCount of zero or less
            // runs no iterations and falls through to the empty-dictionary check.
            for (int page = 1; page <= pageCount; page++)
            {
            

                // Each page gets a fresh imaging object, disposed at the end of the block even on
                // continue or an early return, so region and reader state set for one page never
                // reaches the next.
                using (GdPictureImaging gdpictureImaging = new GdPictureImaging())
                {

                    // Replaced for every page, so values never carry over from an earlier page.
                    pageBarcodeValues = new List<string>();

                    // The range test runs after the imaging object is created, so skipped pages
                    // still create and dispose one. It runs before SelectPage, so out-of-range
                    // pages are never rendered.
                    if (!Utilities.IsPageInPageRange(page, settings.Range))
                    {
                        // Skip pages not in page range
                        continue;
                    }

                    // Rendering works on the selected page, so selection must come first.
                    status = gdPicturePDF.SelectPage(page);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while select page {0} in BarcodeProcessor", page));
                        return status;
                    }

                    // Returns an image id rather than a status, so failure is read through GetStat
                    // on the next step. Region values used by the passes apply to this rendered
                    // image, so changing DPI changes what a given region covers.
                    int imageId = gdPicturePDF.RenderPageToGdPictureImageEx(settings.DPI, true, 0.0);

                    status = gdPicturePDF.GetStat();
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while rendering the PDF to image on page {0} in BarcodeProcessor", page));
                        return status;
                    }

                    logger?.LogInformation(string.Format("Process barcode in Page {0}", page));
                    // The passes share pageBarcodeValues by ref and only append to it. The list
                    // therefore ends in pass order: 1D values first, then QR, Micro QR, Data
                    // Matrix, MaxiCode, Aztec and PDF417. Any non-OK pass stops the run for this
                    // page and all later pages.
                    status = GetMulti1DBarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while reading get multi1DBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;
                    }

                    status = GetQRBarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while getQRBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;
                    }


                    status = GetMicroQRBarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while getMicroQRBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;
                    }

                    status = GetDataMatrixBarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while getDataMatrixBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;
                    }

                    status = GetMaxiCodeBarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while getMaxiCodeBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;
                    }

                    status = GetAztecBarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while getAztecBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;
                    }

                    status = GetPDF417BarcodeOnPage(imageId, gdpictureImaging, barcodeSearchSettings, logger, ref pageBarcodeValues);
                    if (status != GdPictureStatus.OK)
                    {
                        logger?.LogError(string.Format("Error while getAztecBarcodeOnPage {0} in BarcodeProcessor", page));
                        return status;

                    }

                    // The passes add only non-blank strings, so this is true exactly when the list
                    // is empty, since All over an empty sequence returns true. Such pages get no
                    // dictionary entry.
                    bool isBarCodeEmpty = pageBarcodeValues.All(x => x == null);
                    if (isBarCodeEmpty)
                    {
                        logger?.LogDebug(string.Format("Skip Dictionary for page {0}:The list contains only empty values.", page));
                        gdpictureImaging.ReleaseGdPictureImage(imageId);
                        continue;
                    }

                    // Values are stored after character replacement. The image can be released
                    // afterwards because the dictionary holds only strings.
                    AddBarcodeValuesToDictionary(page, pageBarcodeValues, ref barcodeDictionaries, settings.ReplaceInvalidCharactersWith, logger);
                    gdpictureImaging.ReleaseGdPictureImage(imageId);


                }




            }

            // Counts the whole dictionary, including entries present before the call.
            // PropertyNotFound therefore means the dictionary holds no page at all, not merely
            // that this run found none.
            if (barcodeDictionaries.Count == 0)
            {
                logger?.LogError("The barcode Json no barcode found in the Page");
                return GdPictureStatus.PropertyNotFound;
            }

            // Every non-OK status has already been returned, so reaching this point returns OK.
            // When all pages are out of range, status keeps its initial OK, but the check above
            // still catches an empty dictionary.
            return status;
        }

        /// <summary>
        /// Unlike the 2D passes, this pass has no enable check and scans once for every settings
        /// entry. The reader types come from BarcodeType1DBitwise cast to Barcode1DReaderType, so
        /// an entry with no 1D flags still triggers a scan call.
        /// </summary>
        private static GdPictureStatus GetMulti1DBarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
            foreach (BarcodeSearchSettings search in settings)
            {
                // The region is applied only when all four values are zero or more; any negative
                // value resets the region that a previous entry set on this imaging object.
                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();


                logger?.LogInformation("Scanning Barcode1DReaderDoScan");
                // Uses the BestQuality scan mode, while each 2D pass uses BestSpeed.
                gdpictureImaging.Barcode1DReaderDoScan(imageId, Barcode1DReaderScanMode.BestQuality, (Barcode1DReaderType)search.BarcodeType1DBitwise, false, 0, true);
                int barcodeCount = gdpictureImaging.Barcode1DReaderGetBarcodeCount();
                logger?.LogDebug(string.Format("Total object count {0}",barcodeCount));

                // Reader results are indexed from 1 up to the count, inclusive.
                for (int i = 1; i <= barcodeCount; i++)
                {

                    string barcodeValue = gdpictureImaging.Barcode1DReaderGetBarcodeValue(i);
                    gdpictureImaging.Barcode1DReaderGetBarcodeType(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }

                    // A blank pattern accepts every non-blank value. Regex.IsMatch finds a match
                    // anywhere in the value, so the pattern \d{4} accepts "INV-20481"; anchor it
                    // with ^ and $ to require the whole value to match.
                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            // Regex throws for a malformed pattern. This catch takes any
                            // exception, clears the reader and releases the page image itself
                            // before returning InvalidParameter. The pattern is only evaluated
                            // once a non-blank value reaches it, so an entry that finds nothing
                            // never tests its pattern.
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.Barcode1DReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }
                    // No de-duplication takes place: the same barcode matched by two entries, or
                    // found in overlapping regions, is added twice.
                    validBarcodeValues.Add(barcodeValue);
                }

                // Clearing after each entry makes the next entry's count and indices refer only to
                // its own scan.
                gdpictureImaging.Barcode1DReaderClear();
            }

            return GdPictureStatus.OK;

        }

        /// <summary>
        /// Skips entries whose BarcodeType2DBitwise lacks the QR flag; otherwise it follows the
        /// same region, regex, error and clearing steps as the 1D pass.
        /// </summary>
        private static GdPictureStatus GetQRBarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
            
            foreach (BarcodeSearchSettings search in settings)
            {
                // The AND test requires every bit of the flag. An entry with QR|DataMatrix
                // therefore enables both this pass and the Data Matrix pass, and each pass scans
                // separately.
                bool qRReaderEnable = (search.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.QR) == (int)Enums.Barcode2DReaderTypes.QR;
                if (!qRReaderEnable)
                {
                    continue;
                }

                // Without the reset, an entry with a negative value would scan inside whatever
                // region the previous entry or pass left on this page's imaging object.
                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();

                logger?.LogInformation("Scanning BarcodeQRReaderDoScan");
                int barcodeCount;
                // The scan fills the reader's results, which the count and value calls then read.
                gdpictureImaging.BarcodeQRReaderDoScan(imageId, BarcodeQRReaderScanMode.BestSpeed);
                barcodeCount = gdpictureImaging.BarcodeQRReaderGetBarcodeCount();


                for (int i = 1; i <= barcodeCount; i++)
                {
                    string barcodeValue = gdpictureImaging.BarcodeQRReaderGetBarcodeValue(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.BarcodeQRReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }
                    // Appended after any values from the 1D pass and earlier QR entries on this
                    // page.
                    validBarcodeValues.Add(barcodeValue);
                }
                // Cleared per entry, as in the 1D pass, so counts never mix results from two
                // entries.
                gdpictureImaging.BarcodeQRReaderClear();
            }
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Keyed on the MicroQR flag and scanned with the QR scan-mode enum. Otherwise it follows
        /// the same per-entry flow as the QR pass.
        /// </summary>
        private static GdPictureStatus GetMicroQRBarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
         
            foreach (BarcodeSearchSettings search in settings)
            {
                // Independent of the QR flag, so an entry can enable QR, Micro QR or both.
                bool mQRReaderEnable = (search.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.MicroQR) == (int)Enums.Barcode2DReaderTypes.MicroQR;
                if (!mQRReaderEnable)
                {
                    continue;
                }

                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();


                logger?.LogInformation("Scanning BarcodeMicroQRReaderDoScan");
                int barcodeCount;
                gdpictureImaging.BarcodeMicroQRReaderDoScan(imageId, BarcodeQRReaderScanMode.BestSpeed);
                barcodeCount = gdpictureImaging.BarcodeMicroQRReaderGetBarcodeCount();


                for (int i = 1; i <= barcodeCount; i++)
                {
                    string barcodeValue = gdpictureImaging.BarcodeMicroQRReaderGetBarcodeValue(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.BarcodeMicroQRReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }
                    validBarcodeValues.Add(barcodeValue);
                }
                gdpictureImaging.BarcodeMicroQRReaderClear();
            }
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Data Matrix pass, keyed on the DataMatrix flag, with the same region, regex, error and
        /// clearing steps as the passes before it.
        /// </summary>
        private static GdPictureStatus GetDataMatrixBarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
            
             foreach (BarcodeSearchSettings search in settings)
            {
                bool dataMatrixReaderEnable = (search.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.DataMatrix) == (int)Enums.Barcode2DReaderTypes.DataMatrix;
                if (!dataMatrixReaderEnable)
                {
                    continue;
                }

                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();

                logger?.LogInformation("Scanning BarcodeDataMatrixReaderDoScan");
                int barcodeCount;
                gdpictureImaging.BarcodeDataMatrixReaderDoScan(imageId, BarcodeDataMatrixReaderScanMode.BestSpeed);
                barcodeCount = gdpictureImaging.BarcodeDataMatrixReaderGetBarcodeCount();


                for (int i = 1; i <= barcodeCount; i++)
                {
                    string barcodeValue = gdpictureImaging.BarcodeDataMatrixReaderGetBarcodeValue(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }


                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.BarcodeDataMatrixReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }


                    validBarcodeValues.Add(barcodeValue);
                }

                gdpictureImaging.BarcodeDataMatrixReaderClear();
            }
            
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// MaxiCode pass, keyed on the MaxiCode flag. A regex failure here clears the MaxiCode
        /// reader before returning.
        /// </summary>
        private static GdPictureStatus GetMaxiCodeBarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
            
             foreach (BarcodeSearchSettings search in settings)
            {
                bool maxiCodeReaderEnable = (search.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.MaxiCode) == (int) Enums.Barcode2DReaderTypes.MaxiCode;
                if (!maxiCodeReaderEnable)
                {
                    continue;
                }

                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();

                logger?.LogInformation("Scanning BarcodeDataMatrixReaderDoScan");
                int barcodeCount;
                gdpictureImaging.BarcodeMaxiCodeReaderDoScan(imageId, BarcodeMaxiCodeReaderScanMode.BestSpeed);
                barcodeCount = gdpictureImaging.BarcodeMaxiCodeReaderGetBarcodeCount();


                for (int i = 1; i <= barcodeCount; i++)
                {
                    string barcodeValue = gdpictureImaging.BarcodeMaxiCodeReaderGetBarcodeValue(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }  
                        }
                        catch
                        {
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.BarcodeMaxiCodeReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }

                    validBarcodeValues.Add(barcodeValue);
                }

                gdpictureImaging.BarcodeMaxiCodeReaderClear();
            }
            
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Aztec pass, keyed on the Aztec flag, with the same per-entry steps.
        /// </summary>
        private static GdPictureStatus GetAztecBarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
            
             foreach (BarcodeSearchSettings search in settings)
            {
                bool aztecReaderEnable = (search.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.Aztec) == (int)Enums.Barcode2DReaderTypes.Aztec;
                if (!aztecReaderEnable)
                {
                    continue;
                }

                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();

                logger?.LogInformation("Scanning BarcodeDataMatrixReaderDoScan");
                int barcodeCount;
                gdpictureImaging.BarcodeAztecReaderDoScan(imageId, BarcodeAztecReaderScanMode.BestSpeed);
                barcodeCount = gdpictureImaging.BarcodeAztecReaderGetBarcodeCount();


                for (int i = 1; i <= barcodeCount; i++)
                {
                    string barcodeValue = gdpictureImaging.BarcodeAztecReaderGetBarcodeValue(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.BarcodeAztecReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }

                    validBarcodeValues.Add(barcodeValue);
                }

                gdpictureImaging.BarcodeAztecReaderClear();
            }
           
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// PDF417 pass, the last of the seven, so its values end the page's list.
        /// </summary>
        private static GdPictureStatus GetPDF417BarcodeOnPage(int imageId, GdPictureImaging gdpictureImaging, BarcodeSearchSettings[] settings, IWelsavexLogger logger, ref List<string> validBarcodeValues)
        {
           
            foreach (BarcodeSearchSettings search in settings)
            {
                bool pdf417ReaderEnable = (search.BarcodeType2DBitwise & (int)Enums.Barcode2DReaderTypes.PDF417) == (int)Enums.Barcode2DReaderTypes.PDF417;
                if (!pdf417ReaderEnable)
                {
                    continue;
                }

                if (search.Left >= 0 && search.Top >= 0 && search.Width >= 0 && search.Height >= 0)
                {
                    logger?.LogInformation(string.Format("SetROI({0},{1},{2},{3})", search.Left, search.Top, search.Width, search.Height));
                    gdpictureImaging.SetROI(search.Left, search.Top, search.Width, search.Height);
                }
                else
                    gdpictureImaging.ResetROI();

                logger?.LogInformation("Scanning BarcodePDF417ReaderDoScan");
                int barcodeCount;
                gdpictureImaging.BarcodePDF417ReaderDoScan(imageId, BarcodePDF417ReaderScanMode.BestSpeed);
                barcodeCount = gdpictureImaging.BarcodePDF417ReaderGetBarcodeCount();


                for (int i = 1; i <= barcodeCount; i++)
                {
                    string barcodeValue = gdpictureImaging.BarcodePDF417ReaderGetBarcodeValue(i);
                    if (string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(search.Pattern))
                    {
                        try
                        {
                            if (!System.Text.RegularExpressions.Regex.IsMatch(barcodeValue, search.Pattern))
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            logger?.LogError("Invalid Regular expression Pattern");
                            gdpictureImaging.BarcodePDF417ReaderClear();
                            gdpictureImaging.ReleaseGdPictureImage(imageId);
                            return GdPictureStatus.InvalidParameter;
                        }

                    }

                    validBarcodeValues.Add(barcodeValue);
                }
                gdpictureImaging.BarcodePDF417ReaderClear();
            }
            
          
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Public entry for parsing the settings JSON. It returns null and logs for blank input or
        /// JSON that Json.NET rejects. The JSON text null also deserializes to null. The text []
        /// yields an empty array, which passes the caller's null check but runs no scans, so no
        /// page gets values.
        /// </summary>
        public static BarcodeSearchSettings[] GetBarcodeSearchSettingsList(string barcodeList, IWelsavexLogger logger)
        {
            // Null, empty and whitespace-only inputs all take this path.
            if (string.IsNullOrWhiteSpace(barcodeList))
            {
                logger?.LogError("Missing Barcode Searching List.");
                return null;
            }

            try
            {
                // The JSON must be an array; a single object fails to deserialize and is caught
                // below.
                var list = JsonConvert.DeserializeObject<BarcodeSearchSettings[]>(barcodeList);
                return list;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller sees the same null as for
                // missing input.
                logger?.LogError("Invalid Barcode List Json. Error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a new list for the page and stores it under pageNo.ToString(), so page 12 becomes
        /// the key "12".
        /// </summary>
        private static void AddBarcodeValuesToDictionary(int pageNo, List<string> barcodeValues, ref Dictionary<string, List<string>> barcodes, string replaceInvalidCharactersWith, IWelsavexLogger logger = null)
        {
            List<string> pageBarcodeList = new List<string>();
            // Keeps the original order while dropping nulls, which the passes never add.
            foreach (var barcode in barcodeValues.Where(x => x != null))
            {
                string barcodeStr = ReplaceInvalidCharacter(barcode, replaceInvalidCharactersWith, logger);
                pageBarcodeList.Add(barcodeStr);
            }

            // Dictionary.Add throws ArgumentException if this page key is already present.
            barcodes.Add(pageNo.ToString(), pageBarcodeList);

        }

        /// <summary>
        /// IsMatch runs first, so values without any listed character come back unchanged and only
        /// changed values are logged.
        /// </summary>
        private static string ReplaceInvalidCharacter(string barcode, string ReplaceInvalidCharactersWith, IWelsavexLogger logger)
        {
            // The character class covers # % & : ; < > ? / { | and }. Inside brackets, | is a
            // literal character, not alternation.
            string regx = @"[#%&:;<>?/{|}]";

            bool isRegxMatch = Regex.IsMatch(barcode, regx);
            if (isRegxMatch)
            {
                logger?.LogInformation("Barcode with invalid Character:" + barcode);
                // Each occurrence is replaced separately by the whole replacement string. With
                // "_", "A/B:C" becomes "A_B_C"; with "--", it becomes "A--B--C". Regex.Replace
                // treats $ sequences in the replacement as substitutions.
                string newBarCode = Regex.Replace(barcode, regx, ReplaceInvalidCharactersWith);
                return newBarCode;
            }
            else
            {
                return barcode;
            }
        }
    }
}
