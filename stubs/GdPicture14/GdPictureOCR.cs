// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureOCR, tesseract on an image of the
// image table, and key-value pairs read from its lines: "key: value", or a key and a value on one
// line with a wide gap between them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ImageMagick;

namespace GdPicture14
{
    public class GdPictureOCR : IDisposable
    {
        private sealed record Pair(string Key, string Value, float Confidence, (int L, int T, int W, int H) KeyBox, (int L, int T, int W, int H) ValueBox);

        private static readonly Dictionary<string, List<Pair>> results = new Dictionary<string, List<Pair>>();
        private readonly List<string> languages = new List<string>();
        private GdPictureStatus stat = GdPictureStatus.OK;
        private int imageId;

        public string ResourceFolder { get; set; }
        public bool EnableOrientationDetection { get; set; }
        public bool EnableSkewDetection { get; set; }
        /// <summary>
        /// MaxThreadCount is stored but never read: RunOCR makes one tesseract pass, whereas in the
        /// SDK this property caps the number of threads the OCR engine uses.
        /// </summary>
        public int MaxThreadCount { get; set; }

        public GdPictureStatus GetStat()
        {
            return stat;
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike the SDK, where it frees the resources held by
        /// the OCR engine.
        /// </summary>
        public void Dispose()
        {
        }

        public GdPictureStatus AddLanguage(OCRLanguage language)
        {
            string code = Tesseract.Language(language.ToString());
            if (!languages.Contains(code))
            {
                languages.Add(code);
            }
            return stat = GdPictureStatus.OK;
        }

        public GdPictureStatus SetImage(int imageId)
        {
            this.imageId = imageId;
            return stat = ImageStore.Get(imageId) == null ? GdPictureStatus.InvalidParameter : GdPictureStatus.OK;
        }

        /// <summary>OCRs the image set and returns the id of the result.</summary>
        public string RunOCR()
        {
            StoredImage image = ImageStore.Get(imageId);
            if (image == null)
            {
                stat = GdPictureStatus.InvalidParameter;
                return string.Empty;
            }
            try
            {
                using (IMagickImage<byte> page = image.Current.Clone())
                {
                    if (EnableOrientationDetection)
                    {
                        try
                        {
                            int rotation = Tesseract.Orientation(page);
                            if (rotation != 0) page.Rotate(-rotation);
                        }
                        catch (InvalidOperationException)
                        {
                            // Too little text to tell the orientation: the page is read as it is.
                        }
                    }
                    if (EnableSkewDetection)
                    {
                        page.BackgroundColor = MagickColors.White;
                        page.Deskew(new Percentage(40));
                        page.ResetPage();
                    }
                    List<Tesseract.Word> words = Tesseract.Recognize(page, languages.Count == 0 ? "eng" : string.Join("+", languages), ResourceFolder);
                    string id = Guid.NewGuid().ToString("N");
                    lock (results)
                    {
                        results[id] = Pairs(words);
                    }
                    stat = GdPictureStatus.OK;
                    return id;
                }
            }
            catch (Exception)
            {
                stat = GdPictureStatus.GenericError;
                return string.Empty;
            }
        }

        private static List<Pair> Pairs(List<Tesseract.Word> words)
        {
            List<Pair> pairs = new List<Pair>();
            foreach (List<Tesseract.Word> line in words.GroupBy(w => (w.Block, w.Line)).Select(g => g.OrderBy(w => w.Left).ToList()))
            {
                int split = line.FindIndex(w => w.Text.EndsWith(":")) + 1;
                if (split == 0)
                {
                    double height = line.Average(w => w.Height);
                    split = Enumerable.Range(1, Math.Max(0, line.Count - 1)).FirstOrDefault(i => line[i].Left - (line[i - 1].Left + line[i - 1].Width) > 2.5 * height);
                }
                if (split <= 0 || split >= line.Count)
                {
                    continue;
                }
                List<Tesseract.Word> key = line.Take(split).ToList(), value = line.Skip(split).ToList();
                pairs.Add(new Pair(string.Join(" ", key.Select(w => w.Text)).TrimEnd(':').Trim(), string.Join(" ", value.Select(w => w.Text)),
                    line.Min(w => w.Confidence), Box(key), Box(value)));
            }
            return pairs;
        }

        private static (int, int, int, int) Box(List<Tesseract.Word> words)
        {
            int left = words.Min(w => w.Left), top = words.Min(w => w.Top);
            return (left, top, words.Max(w => w.Left + w.Width) - left, words.Max(w => w.Top + w.Height) - top);
        }

        private Pair Get(string ocrResultId, int pairIdx)
        {
            lock (results)
            {
                if (ocrResultId != null && results.TryGetValue(ocrResultId, out List<Pair> pairs) && pairIdx >= 0 && pairIdx < pairs.Count)
                {
                    stat = GdPictureStatus.OK;
                    return pairs[pairIdx];
                }
            }
            stat = GdPictureStatus.InvalidParameter;
            return new Pair(string.Empty, string.Empty, 0, default, default);
        }

        public int GetKeyValuePairCount(string ocrResultId)
        {
            lock (results)
            {
                stat = ocrResultId != null && results.ContainsKey(ocrResultId) ? GdPictureStatus.OK : GdPictureStatus.InvalidParameter;
                return stat == GdPictureStatus.OK ? results[ocrResultId].Count : 0;
            }
        }

        public float GetKeyValuePairConfidence(string ocrResultId, int pairIdx) { return Get(ocrResultId, pairIdx).Confidence; }
        public string GetKeyValuePairKeyString(string ocrResultId, int pairIdx) { return Get(ocrResultId, pairIdx).Key; }
        public string GetKeyValuePairValueString(string ocrResultId, int pairIdx) { return Get(ocrResultId, pairIdx).Value; }

        /// <summary>The value's type, from its form.</summary>
        public DataType GetKeyValuePairDataType(string ocrResultId, int pairIdx)
        {
            string value = Get(ocrResultId, pairIdx).Value.Trim();
            if (Regex.IsMatch(value, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$")) return DataType.Email;
            if (Regex.IsMatch(value, @"^(https?://|www\.)\S+$", RegexOptions.IgnoreCase)) return DataType.URL;
            if (Regex.IsMatch(value, @"^([$€£¥]\s?[\d.,]+|[\d.,]+\s?([$€£¥]|USD|EUR|GBP))$")) return DataType.Currency;
            if (Regex.IsMatch(value, @"^\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}$") || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)) return DataType.Date;
            if (Regex.IsMatch(value, @"^[+-]?\d+([.,]\d+)*$")) return DataType.Number;
            if (Regex.IsMatch(value, @"^\+?[\d\s().-]{7,}$")) return DataType.Phone;
            return DataType.Text;
        }

        public GdPictureStatus GetKeyValuePairKeyRect(string ocrResultId, int pairIdx, ref int left, ref int top, ref int width, ref int height)
        {
            (left, top, width, height) = Get(ocrResultId, pairIdx).KeyBox;
            return stat;
        }

        public GdPictureStatus GetKeyValuePairValueRect(string ocrResultId, int pairIdx, ref int left, ref int top, ref int width, ref int height)
        {
            (left, top, width, height) = Get(ocrResultId, pairIdx).ValueBox;
            return stat;
        }
    }
}
