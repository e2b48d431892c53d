/*
 * Extracts key-value pairs from a PDF or image file by OCR and writes them to a JSON, XML or CSV
 * file. Both entry points run the same steps. They resolve the '+'-separated dictionary names to
 * OCR languages and optionally parse an expected-keys JSON list. Then, for each page in range,
 * they run OCR, drop pairs below the confidence threshold, optionally trim punctuation and attach
 * boxes, page, confidence and type, and collect everything into one list. An empty list returns an
 * error status before any file is touched. With expected keys, each one is matched by name or
 * synonym and its best match is written; otherwise OutputKVP writes the whole list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Welsavex.Logging;
using Welsavex.Logging.Abstractions;
using Welsavex.Logging.AutoStrings;
using Newtonsoft.Json;

namespace Welsavex.GdPictureWrapper.Utilities
{
  /// <summary>
  /// Holds no state: every method works only on its parameters, so calls from separate threads
  /// share nothing here.
  /// </summary>
  internal static class KVPManager
  {
    /// <summary>
    /// Processes a PDF file and returns a KVP provided by the GdPicture OCR tool.
    /// </summary>
    /// <param name="source">Source file from which to process KVP.</param>
    /// <param name="target">Target file where the KVP output will be written to.</param>
    /// <param name="settings">Settings to include dictionary, autorotate and page range configurations.</param>
    /// <param name="logger">Option logger for debugging purposes.</param>
    public static GdPicture14.GdPictureStatus KeyValuePDFProcess(string source, string target, GdPicture.KVPSettings settings, IWelsavexLogger logger = null)
    {
      // One status variable is reused by each step; every call that can fail is followed by a
      // check that returns on anything but OK.
      GdPicture14.GdPictureStatus status = GdPicture14.GdPictureStatus.OK;
      List<KVPData> kvpDataList = new List<KVPData>();
      List<GdPicture14.OCRLanguage> languageList;
      // Languages are resolved before the PDF is opened, so a missing dictionary file fails fast
      // without loading the document.
      status = GetLanguageList(settings.Dictionary, settings.DictionaryPath, logger, out languageList);
      if (status != GdPicture14.GdPictureStatus.OK)
      {
        logger?.LogError($"[{status}]-Errors During LanguageLookup");
        return status;
      }

      // Stays null when ExpectedKeys is blank; the same blank test at the end then picks
      // OutputKVP, so this null never reaches ProcessExpectedKeys.
      List<ExpectedKey> expectedKeysList = null;
      if (!string.IsNullOrWhiteSpace(settings.ExpectedKeys))
      {
        // A null result covers both an empty input and JSON that failed to parse, and both become
        // InvalidParameter here.
        expectedKeysList = KVPManager.GetExpectedKeysList(settings.ExpectedKeys, settings.ExpectedKeysIsPath, logger);
        if (expectedKeysList == null)
        {
          logger?.LogError(AutoStrings.ExpectedKeyListFailed);
          return GdPicture14.GdPictureStatus.InvalidParameter;
        }
      }

      using (GdPicture14.GdPicturePDF pdfIn = new GdPicture14.GdPicturePDF())
      {
        status = pdfIn.LoadFromFile(source, false);
        if (status != GdPicture14.GdPictureStatus.OK)
        {
          logger?.LogError($"[{status}]-Errors During Loading PDF");
          return status;
        }

        // GetPageCount reports failure only through GetStat, which is why the status is read on
        // the next line rather than from the return value.
        int pageCount = pdfIn.GetPageCount();
        status = pdfIn.GetStat();
        if (status != GdPicture14.GdPictureStatus.OK)
        {
          logger?.LogError($"[{status}]-Errors Determining Page Count");
          return status;
        }

        // The whole document is checked against the page range before any page is rendered, so an
        // out-of-range request costs no OCR work.
        if (!Utilities.IsDocInPageRange(pageCount, settings.PageRange))
        {
          logger?.LogError($"Doc[{pageCount}] not in Requested Page Range[{settings.PageRange}]");
          return GdPicture14.GdPictureStatus.InvalidParameter;
        }

        using (GdPicture14.GdPictureImaging imaging = new GdPicture14.GdPictureImaging())
        {
          // Pages are numbered from 1 up to and including pageCount; pages outside the range are
          // skipped one by one.
          for (int pageNumber = 1; pageNumber <= pageCount; ++pageNumber)
          {
            if (!Utilities.IsPageInPageRange(pageNumber, settings.PageRange))
              continue;

            // A fresh OCR engine is built for each page, so the languages and options below are
            // set again every time and the engine is disposed when the page is done.
            using (GdPicture14.GdPictureOCR ocrCore = new GdPicture14.GdPictureOCR())
            {
              ocrCore.EnableOrientationDetection = settings.Autorotate;
              ocrCore.ResourceFolder = settings.DictionaryPath;
              // Skew detection is always on, while orientation detection follows the Autorotate
              // setting.
              ocrCore.EnableSkewDetection = true;
              ocrCore.MaxThreadCount = settings.ThreadLimit;
              foreach (GdPicture14.OCRLanguage language in languageList)
              {
                status = ocrCore.AddLanguage(language);
                if (status != GdPicture14.GdPictureStatus.OK)
                {
                  logger?.LogError($"[{language}]-Implementation Error: Adding Language[{status}]");
                  return status;
                }
              }

              // The page must be selected before rendering, because RenderPageToGdPictureImageEx
              // draws the currently selected page at settings.DPI.
              pdfIn.SelectPage(pageNumber);
              int imageID = pdfIn.RenderPageToGdPictureImageEx((float) settings.DPI, true);
              status = pdfIn.GetStat();
              if (status != GdPicture14.GdPictureStatus.OK)
              {
                logger?.LogError($"[{status}]-Implementation Error: Render to Image");
                return status;
              }

              // The result id returned by RunOCR is the handle every later key-value getter needs
              // for this page.
              ocrCore.SetImage(imageID);
              string ocrResultId = ocrCore.RunOCR();
              status = ocrCore.GetStat();
              if (status != GdPicture14.GdPictureStatus.OK)
              {
                logger?.LogError($"[{status}]-Implementation Error: Running OCR");
                imaging.ReleaseGdPictureImage(imageID);
                return status;
              }

              // Pair indexes run from 0 to KvpCount - 1 within this page's result only.
              int KvpCount = ocrCore.GetKeyValuePairCount(ocrResultId);
              for (int index = 0; index < KvpCount; ++index)
              {
                float confidence = ocrCore.GetKeyValuePairConfidence(ocrResultId, index);
                // Only pairs strictly below the threshold are dropped: with a threshold of 80, a
                // pair at 80 is kept and one at 79.9 is skipped.
                if (confidence < settings.ConfidenceThreshold)
                  continue;
                string pairKeyString = ocrCore.GetKeyValuePairKeyString(ocrResultId, index);
                string value = ocrCore.GetKeyValuePairValueString(ocrResultId, index);
                // Pairs with a blank key or value are skipped with a debug log. The test runs
                // before trimming, so a value such as "--" passes here and becomes empty after
                // TrimSymbols.
                if (string.IsNullOrWhiteSpace(pairKeyString) || string.IsNullOrWhiteSpace(value))
                {
                  logger?.LogDebug($"[{pairKeyString}]-Value[{value}][InVALID-CONTINUE]");
                  continue;
                }

                if (settings.TrimSymbols)
                {
                  value = KVPManager.TrimSymbols(value);
                }
                KVPData kvpData = new KVPData(pairKeyString, value);
                if (settings.IncludeKeyBoundingBox)
                {
                  // The rectangle comes back through ref parameters, so the locals are zeroed
                  // first and then copied into a BoundingBox.
                  int left = 0, top = 0, width = 0, height = 0;
                  ocrCore.GetKeyValuePairKeyRect(ocrResultId, index, ref left, ref top, ref width, ref height);
                  kvpData.KeyBoundingBox = new BoundingBox(){ Left = left, Top = top, Width = width, Height = height };
                }

                if (settings.IncludeValueBoundingBox)
                {
                  int left = 0, top = 0, width = 0, height = 0;
                  ocrCore.GetKeyValuePairValueRect(ocrResultId, index, ref left, ref top, ref width, ref height);
                  kvpData.ValueBoundingBox = new BoundingBox(){ Left = left, Top = top, Width = width, Height = height };
                }

                // Optional fields are set only when their flag is on; otherwise they keep whatever
                // KVPData holds after construction.
                if (settings.IncludePageNumber)
                  kvpData.PageNumber = pageNumber;
                if (settings.IncludeConfidence)
                  kvpData.Confidence = confidence;
                if (settings.IncludeType)
                  kvpData.Type = ocrCore.GetKeyValuePairDataType(ocrResultId, index);
                kvpDataList.Add(kvpData);
              }

              // The rendered page image is released here, or before an OCR failure returns.
              imaging.ReleaseGdPictureImage(imageID);
            }
          }
        }
      }

      // A count of zero means no pair passed the filters on any page in range, so nothing is
      // written.
      if (kvpDataList.Count == 0)
      {
        logger?.LogError(AutoStrings.KVP_NoKVPsFound);
        // Returns the status whose numeric value is 28; no output file is created or deleted in
        // this case.
        return (GdPicture14.GdPictureStatus) 28;
      }

      // Expected keys present means only the matched pairs are written; otherwise every collected
      // pair goes straight to OutputKVP.
      return !string.IsNullOrWhiteSpace(settings.ExpectedKeys) ? ProcessExpectedKeys(target, settings, kvpDataList, expectedKeysList, logger) : OutputKVP(target, settings.KVPFormat, kvpDataList, logger);
    }

    /// <summary>
    /// Processes an Image file and returns a KVP provided by the GdPicture OCR tool.
    /// </summary>
    /// <param name="source">Source file from which to process KVP.</param>
    /// <param name="target">Target file where the KVP output will be written to.</param>
    /// <param name="settings">Settings to include dictionary, autorotate and page range configurations.</param>
    /// <param name="logger">Option logger for debugging purposes.</param>
    public static GdPicture14.GdPictureStatus KeyValueImageProcess(string source, string target, GdPicture.KVPSettings settings, IWelsavexLogger logger = null)
    {
      GdPicture14.GdPictureStatus gdPictureStatus = GdPicture14.GdPictureStatus.OK;
      List<KVPData> kvpDataList = new List<KVPData>();
      List<GdPicture14.OCRLanguage> languageList;
      gdPictureStatus = GetLanguageList(settings.Dictionary, settings.DictionaryPath, logger, out languageList);
      if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
      {
        logger?.LogError($"[{gdPictureStatus}]-Errors During LanguageLookup");
        return gdPictureStatus;
      }

      List<ExpectedKey> expectedKeysList = null;
      if (!string.IsNullOrWhiteSpace(settings.ExpectedKeys))
      {
        expectedKeysList = KVPManager.GetExpectedKeysList(settings.ExpectedKeys, settings.ExpectedKeysIsPath, logger);
        if (expectedKeysList == null)
        {
          logger?.LogError(AutoStrings.ExpectedKeyListFailed);
          return GdPicture14.GdPictureStatus.InvalidParameter;
        }
      }

      // Unlike the PDF path, one OCR engine serves every page, so languages are added once before
      // the image is loaded.
      using (GdPicture14.GdPictureOCR ocrCore = new GdPicture14.GdPictureOCR())
      {
        ocrCore.EnableOrientationDetection = settings.Autorotate;
        ocrCore.ResourceFolder = settings.DictionaryPath;
        ocrCore.EnableSkewDetection = true;
        ocrCore.MaxThreadCount = settings.ThreadLimit;
        foreach (GdPicture14.OCRLanguage language in languageList)
        {
          gdPictureStatus = ocrCore.AddLanguage(language);
          if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
          {
            logger?.LogError($"[{language}]-Implementation Error: Adding Language[{gdPictureStatus}]");
            return gdPictureStatus;
          }
        }

        using (GdPicture14.GdPictureImaging imaging = new GdPicture14.GdPictureImaging())
        {
          // The whole file is loaded as one image handle; the pages of a multipage image are
          // reached through SelectPage on that same handle.
          int image = imaging.CreateGdPictureImageFromFile(source);
          gdPictureStatus = imaging.GetStat();
          if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
          {
            logger?.LogError($"[{gdPictureStatus}]-Implementation Error: Create IMG from File");
            return gdPictureStatus;
          }

          // As with the PDF path, the page count's success is known only from GetStat, and the
          // image is released before each early return from here on.
          int pageCount = imaging.GetPageCount(image);
          gdPictureStatus = imaging.GetStat();
          if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
          {
            logger?.LogError($"[{gdPictureStatus}]-Errors Determining Page Count");
            imaging.ReleaseGdPictureImage(image);
            return gdPictureStatus;
          }

          if (!Utilities.IsDocInPageRange(pageCount, settings.PageRange))
          {
            logger?.LogError($"Doc[{pageCount}] not in Requested Page Range[{settings.PageRange}]");
            imaging.ReleaseGdPictureImage(image);
            return GdPicture14.GdPictureStatus.InvalidParameter;
          }

          for (int pageNumber = 1; pageNumber <= pageCount; ++pageNumber)
          {
            if (!Utilities.IsPageInPageRange(pageNumber, settings.PageRange))
              continue;

            // Selecting the frame before SetImage makes each RunOCR read the current page of the
            // shared image.
            imaging.SelectPage(image, pageNumber);
            ocrCore.SetImage(image);
            string ocrResultId = ocrCore.RunOCR();
            gdPictureStatus = ocrCore.GetStat();
            if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
            {
              logger?.LogError($"[{gdPictureStatus}]-Implementation Error: Running OCR");
              imaging.ReleaseGdPictureImage(image);
              return gdPictureStatus;
            }

            int KvpCount = ocrCore.GetKeyValuePairCount(ocrResultId);
            for (int index = 0; index < KvpCount; ++index)
            {
              float confidence = ocrCore.GetKeyValuePairConfidence(ocrResultId, index);
              // Same rule as the PDF path: pairs exactly at the threshold are kept.
              if (confidence < settings.ConfidenceThreshold)
                continue;

              // This path has no blank check, so pairs with an empty key or value are collected as
              // the engine returns them.
              string keyString = ocrCore.GetKeyValuePairKeyString(ocrResultId, index);
              string value = ocrCore.GetKeyValuePairValueString(ocrResultId, index);

              if (settings.TrimSymbols)
              {
                  value = KVPManager.TrimSymbols(value);
              }
              KVPData kvpData = new KVPData(keyString, value);
              if (settings.IncludeKeyBoundingBox)
              {
                int left = 0, top = 0, width = 0, height = 0;
                ocrCore.GetKeyValuePairKeyRect(ocrResultId, index, ref left, ref top, ref width, ref height);
                kvpData.KeyBoundingBox = new BoundingBox(){ Left = left, Top = top, Width = width, Height = height };
              }

              if (settings.IncludeValueBoundingBox)
              {
                int left = 0, top = 0, width = 0, height = 0;
                ocrCore.GetKeyValuePairValueRect(ocrResultId, index, ref left, ref top, ref width, ref height);
                kvpData.ValueBoundingBox = new BoundingBox(){ Left = left, Top = top, Width = width, Height = height };
              }

              if (settings.IncludePageNumber)
                kvpData.PageNumber = pageNumber;
              if (settings.IncludeConfidence)
                kvpData.Confidence = ocrCore.GetKeyValuePairConfidence(ocrResultId, index);
              if (settings.IncludeType)
                kvpData.Type = ocrCore.GetKeyValuePairDataType(ocrResultId, index);
              kvpDataList.Add(kvpData);
            }
          }

          // The single image is released after all pages, or before an earlier step returns.
          imaging.ReleaseGdPictureImage(image);
        }
      }

      if (kvpDataList.Count == 0)
      {
        logger?.LogError(AutoStrings.KVP_NoKVPsFound);
        return (GdPicture14.GdPictureStatus) 28;
      }

      return !string.IsNullOrWhiteSpace(settings.ExpectedKeys) ? ProcessExpectedKeys(target, settings, kvpDataList, expectedKeysList, logger) : OutputKVP(target, settings.KVPFormat, kvpDataList, logger);
    }

    /// <summary>
    /// Processes the input string of dictionaries into a list of usable values
    /// </summary>
    /// <param name="Dictionaries">Dictionaries input string</param>
    /// <param name="DictionaryPath">Path to dictionaries folder, used to check they're valid names.</param>
    /// <param name="logger">Logger for debugging</param>
    /// <param name="LanguageList">Languages returned</param>
    /// <returns>GdPictureStatus value relating to any issues encountered</returns>
    private static GdPicture14.GdPictureStatus GetLanguageList(string Dictionaries, string DictionaryPath, IWelsavexLogger logger, out List<GdPicture14.OCRLanguage> LanguageList)
    {
      logger?.LogDebug(AutoStrings.KVP_FindDictionaries);
      // Assigned before any return, so callers always receive a list, even on failure.
      LanguageList = new List<GdPicture14.OCRLanguage>();
      if (string.IsNullOrWhiteSpace(Dictionaries))
      {
        logger?.LogError(AutoStrings.KVP_NoDictionaryProvided);
        return GdPicture14.GdPictureStatus.InvalidParameter;
      }
      // Splitting "eng+fra" yields "eng" and "fra", checked as DictionaryPath/eng.res and
      // DictionaryPath/fra.res; a trailing '+' yields an empty name whose path ends in ".res".
      string[] strArray = Dictionaries.Split('+');
      foreach (string language in strArray)
      {
        string path = System.IO.Path.Combine(DictionaryPath, language + ".res");
        if (!System.IO.File.Exists(path))
        {
          logger?.LogError("Dictionary File[" + path + "] Not Found");
          // Stops at the first missing file with the status numbered 801; languages added before
          // it stay in the list, but callers discard it on any non-OK status.
          return (GdPicture14.GdPictureStatus) 801;
        }
        // The name is mapped to an OCRLanguage by LanguageLookUp only after its resource file is
        // known to exist.
        LanguageList.Add(LanguageLookUp.GetOCRLanguage(language));
      }
      return GdPicture14.GdPictureStatus.OK;
    }

    /// <summary>
    /// Processes the set of kvpDataList to the desired fileType and writes it to outputFile respectively
    /// </summary>
    /// <param name="outputFile">File to write the KVP set to.</param>
    /// <param name="fileType">Format to process the KVP set to</param>
    /// <param name="KVPDataList">Key value pair set</param>
    /// <param name="logger">Logger to keep track of changes</param>
    /// <returns>GdPictureStatus defining pass or fail</returns>
    private static GdPicture14.GdPictureStatus OutputKVP(string outputFile, string fileType,
      List<KVPData> KVPDataList, IWelsavexLogger logger)
    {
      GdPicture14.GdPictureStatus gdPictureStatus = GdPicture14.GdPictureStatus.OK;
      try
      {
        string str;
        // The match is case-sensitive, so "JSON" falls to the default branch even though
        // IsKVPFormatValid accepts it.
        switch (fileType)
        {
          case "json":
            // ChangeExtension replaces the target's extension, e.g. "out/result.txt" becomes
            // "out/result.json"; a target without one gets ".json" appended.
            str = System.IO.Path.ChangeExtension(outputFile, "json");
            // Any existing file is removed first, and a failed delete returns before anything is
            // written.
            gdPictureStatus = Utilities.Delete(str, logger);
            if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
            {
              logger?.LogError($"Failed to delete file[{str}][{gdPictureStatus}]");
              return gdPictureStatus;
            }
            Utilities.OutputJSON(str, KVPDataList, logger);
            break;
          case "xml":
            string xmlFilepath = System.IO.Path.ChangeExtension(outputFile, "xml");
            gdPictureStatus = Utilities.Delete(xmlFilepath, logger);
            if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
            {
              logger?.LogError($"Failed to delete file[{xmlFilepath}][{gdPictureStatus}]");
              return gdPictureStatus;
            }
            Utilities.OutputXML(xmlFilepath, KVPDataList, logger);
            break;
          case "csv":
            string csvFilepath = System.IO.Path.ChangeExtension(outputFile, "csv");
            gdPictureStatus = Utilities.Delete(csvFilepath, logger);
            if (gdPictureStatus != GdPicture14.GdPictureStatus.OK)
            {
              logger?.LogError($"Failed to delete file[{csvFilepath}][{gdPictureStatus}]");
              return gdPictureStatus;
            }
            Utilities.OutputCsv(csvFilepath, KVPDataList, logger);
            break;
          default:
            logger?.LogError($"KVPFormat[{fileType}] is not supported");
            return GdPicture14.GdPictureStatus.InvalidParameter;
        }
      }
      catch (System.Exception ex)
      {
        logger?.LogError("Failed to output KVPs Caught Exception:" + ex.Message);
        return (GdPicture14.GdPictureStatus) 41;
      }
      return GdPicture14.GdPictureStatus.OK;
    }

    /// <summary>
    /// Checks whether the input format is a valid KVP output format or not.
    /// </summary>
    /// <param name="KVPFormat">Output format to verify</param>
    /// <returns>True if it is, False if it isn't.</returns>
    public static bool IsKVPFormatValid(string KVPFormat) =>
       KVPFormat.ToLowerInvariant() == "json" ||
       KVPFormat.ToLowerInvariant() == "xml" ||
       KVPFormat.ToLowerInvariant() == "csv" ?
       true :
       false;

    /// <summary>
    /// Given a list of expected keys and the KVP found within the source document, 
    /// this function picks the best matching KVP for each expected key and writes the result
    /// </summary>
    private static GdPicture14.GdPictureStatus ProcessExpectedKeys(string outputFileName,
      GdPicture.KVPSettings settings, List<KVPData> list, List<ExpectedKey> expectedKeys, IWelsavexLogger logger)
    {
      logger?.LogInformation(AutoStrings.KVP_ProcessingExpectedKeys);
      // Guards direct calls; the public entry points already return before reaching here with a
      // null list.
      if (expectedKeys == null)
        return GdPicture14.GdPictureStatus.InvalidParameter;
      List<KVPData> resultList = new List<KVPData>();
      // Output order follows the expected-keys list, one entry per expected key, not the order the
      // OCR found pairs in.
      foreach (ExpectedKey expectedKey in expectedKeys)
      {
        // The first match is the highest-confidence pair only when IncludeConfidence is on;
        // otherwise it is the earliest in OCR order, by page and then index.
        List<KVPData> matches = SortExpectedKeys(settings.IncludeConfidence, expectedKey, list, logger);
        if (matches.Count < 1)
        {
          logger?.LogDebug(AutoStrings.KVP_NoKeysMatchedExpectedKeyKeyValueCreated(expectedKey.Key));
          // An unmatched expected key is still written with an empty value, so the output has
          // exactly one row per expected key.
          resultList.Add(new KVPData()
          {
            Key = expectedKey.Key,
            Value = string.Empty
          });
        }
        else
        {
          // The best match is copied under the expected key, so the OCR list keeps its own keys
          // and two expected keys that match the same pair each get their own entry.
          KVPData first = matches.First();
          resultList.Add(new KVPData(expectedKey.Key, first.Value) { KeyBoundingBox = first.KeyBoundingBox, ValueBoundingBox = first.ValueBoundingBox, PageNumber = first.PageNumber, Confidence = first.Confidence, Type = first.Type });
        }
      }
      return OutputKVP(outputFileName, settings.KVPFormat, resultList, logger);
    }

    /// <summary>
    /// Uses the keys list to determine matched values, ordered by highest confidence when confidence is included
    /// </summary>
    /// <param name="includeConfidence">Whether the confidence is to be included</param>
    private static List<KVPData> SortExpectedKeys(
      bool includeConfidence,
      ExpectedKey expectedKey,
      List<KVPData> list,
      IWelsavexLogger logger)
    {
      // A pair matches when its key equals the expected key ignoring case, or equals any synonym
      // under ordinal ignore-case comparison. For example, "Invoice No" with synonym "Inv #"
      // matches OCR keys "invoice no" and "INV #".
      List<KVPData> matches = list.Where(
         (KVPData x) =>
         {
           if (string.Compare(expectedKey.Key, x.Key, true) != 0)
           {
             return expectedKey.Synonyms.Contains(x.Key, StringComparer.OrdinalIgnoreCase);
           }
           else
           {
             return true;
           }
         })
         .ToList();
      // Sorting happens only with IncludeConfidence, because otherwise Confidence was never set on
      // the pairs. OrderByDescending is stable, so ties keep OCR order.
      if (includeConfidence)
        matches = matches.OrderByDescending(x => x.Confidence).ToList();
      return matches;
    }

    /// <summary>
    /// If required, this function loads the expected keys list from the source file path and converts JSON into the list of expected keys for subsequent usage.
    /// </summary>
    public static List<ExpectedKey> GetExpectedKeysList(string expectedKeys, 
      bool isFilePath, IWelsavexLogger logger)
    {
      string input = expectedKeys;
      // For a path, a missing file leaves the input empty, and that ends in the null return below
      // rather than an exception.
      if (isFilePath)
      {
        input = string.Empty;
        if (System.IO.File.Exists(expectedKeys))
          input = Utilities.GetTextFromFile(expectedKeys, logger);
      }
      if (string.IsNullOrWhiteSpace(input))
      {
        logger?.LogError(AutoStrings.KVP_NoExpectedKeysProvided);
        return null;
      }
      try
      {
        // Expects a JSON array of ExpectedKey objects; the literal "null" deserializes to null,
        // which the callers also treat as failure.
        return JsonConvert.DeserializeObject<List<ExpectedKey>>(input);
      }
      catch (System.Exception ex)
      {
        logger?.LogError(AutoStrings.FailedToParseExpectedKeysListException + ex.Message);
        return null;
      }
    }

    /// <summary>
    /// Strips expected symbols from input strings
    /// </summary>
    /// <param name="inputString">String to be stripped</param>
    /// <returns>String with symbols stripped</returns>
    public static string TrimSymbols(string inputString)
    {
      // Strips only leading and trailing runs of whitespace and Unicode punctuation, leaving inner
      // characters alone: "(Total):" becomes "Total", and "  $1,200.00." becomes "$1,200.00"
      // because '$' is a symbol, not punctuation.
      string input = System.Text.RegularExpressions.Regex.Replace(inputString, @"^[\s\p{P}]+|[\s\p{P}]+$", string.Empty);
      return input;
    }
  }
}
