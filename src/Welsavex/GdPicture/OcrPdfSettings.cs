/*
 * OCR options with no non-zero defaults: every string starts null, every flag false and every
 * number zero until a caller sets it.
 */
namespace Welsavex.GdPicture
{
    public class OcrPdfSettings
    {
        public string DictionaryPath { get; set; }
        public string PageRange { get; set; }
        /// <summary>
        /// Unlike KVPSettings, no default dictionary is given here.
        /// </summary>
        public string Dictionary { get; set; }
        public int DPI { get; set; } = 0;
        public bool Autorotate { get; set; }
        public int ThreadLimit { get; set; } = 0;
        public bool IgnoreNonImagePages { get; set; }
        public int ImageLimit { get; set; } = 0;
        public bool IgnoreSearchablePages { get; set; }
        public bool IgnoreHiddenText { get; set; } = false;
        public int CharacterThreshold { get; set; } = 0;
    }
}
