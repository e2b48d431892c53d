/*
 * Runs page-level operations on PDF files through the GdPicture library and cleans text with a
 * regular expression. GetBarcodeDictionary walks the pages of an already loaded document,
 * rendering each selected page and releasing its image. SplitByTextMulti loads a file and disposes
 * the PDF object afterwards. ReplaceInvalidCharacter substitutes every match of a fixed pattern.
 * Errors go to the optional logger and come back as GdPicture status values.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using Welsavex.GdPicture;
using Welsavex.Logging.Abstractions;
using GdPicture14;
using Newtonsoft.Json;

namespace Welsavex.GdPictureWrapper.Utilities
{
    internal static class ExtractTextManager
    {
        /// <summary>
        /// Pages are numbered from 1, and pages outside settings.Range are skipped. The first
        /// failing select or render stops the loop and returns that status. Otherwise the result is
        /// OK, including when pageCount is below 1.
        /// </summary>
        public static GdPictureStatus GetBarcodeDictionary(GdPicturePDF gdPicturePDF, int pageCount, SplitByTextSettings settings, IWelsavexLogger logger)
        {
            GdPictureStatus gdPictureStatus = GdPictureStatus.OK;
            for (int pageIndex = 1; pageIndex <= pageCount; pageIndex++)
            {
                if (!Utilities.IsPageInPageRange(pageIndex, settings.Range))
                {
                    continue;
                }
                gdPictureStatus = gdPicturePDF.SelectPage(pageIndex);
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(i.S.A.ai(1478441578), pageIndex));
                    return gdPictureStatus;
                }
                // Success is judged through GetStat() on the next line; the page image is then
                // released.
                int imageId = gdPicturePDF.RenderPageToGdPictureImageEx((float)settings.DPI, true, 0d);
                gdPictureStatus = gdPicturePDF.GetStat();
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(i.S.A.ai(1478441520), pageIndex));
                    return gdPictureStatus;
                }
                using (var imaging = new GdPictureImaging()) imaging.ReleaseGdPictureImage(imageId);
                logger?.LogInformation(string.Format(i.S.A.ai(1478431656), pageIndex));
            }
            return gdPictureStatus;
        }
        /// <summary>
        /// Returns the load status when loading fails and OK otherwise. The finally block disposes
        /// the PDF even if loading throws, and the exception then propagates.
        /// </summary>
        public static GdPictureStatus SplitByTextMulti(string source, string target, SplitByTextSettings settings, IWelsavexLogger logger)
        {
            GdPictureStatus gdPictureStatus = default(GdPictureStatus);
            logger?.LogInformation(string.Concat(new string[]
            {
                i.S.A.ai(1478432380),
                source,
                i.S.A.ai(1478432365),
            }));
            GdPicturePDF gdPicturePDF = new GdPicturePDF();
            GdPictureStatus result;
            try
            {
                gdPictureStatus = gdPicturePDF.LoadFromFile(source, false);
                if (gdPictureStatus != GdPictureStatus.OK)
                {
                    logger?.LogError(string.Format(i.S.A.ai(1478439348), source, gdPictureStatus));
                    result = gdPictureStatus;
                }
                else
                {
                    result = GdPictureStatus.OK;
                }
            }
            finally
            {
                gdPicturePDF.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Every match of the fixed pattern is replaced with the given string, and the original
        /// text is logged; with no match the input comes back unchanged. A null text makes
        /// Regex.IsMatch throw, and '$' sequences in the replacement are read as Regex
        /// substitutions.
        /// </summary>
        public static string ReplaceInvalidCharacter(string text, string ReplaceInvalidCharactersWith, IWelsavexLogger logger)
        {
            string invalidCharacterPattern = i.S.A.ai(1478432477);
            string result;
            if (Regex.IsMatch(text, invalidCharacterPattern))
            {
                logger?.LogInformation(i.S.A.ai(1478432256) + text);
                result = Regex.Replace(text, invalidCharacterPattern, ReplaceInvalidCharactersWith);
            }
            else
            {
                result = text;
            }
            return result;
        }
    }
}
