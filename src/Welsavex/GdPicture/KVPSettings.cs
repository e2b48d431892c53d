/*
 * Key-value extraction options, with defaults for dictionary ("win_en"), 400 DPI, autorotation and
 * page range "all"; every other option starts off, null or zero until a caller sets it.
 */
namespace Welsavex.GdPicture
{
    public class KVPSettings
    {
        public string Dictionary { get; set; } = "win_en";
        public string DictionaryPath { get; set; }
        /// <summary>
        /// Defaults to 400, higher than the 300 used in MultiBarcodeSettings.
        /// </summary>
        public int DPI { get; set; } = 400;
        public string KVPFormat { get; set; }
        public bool Autorotate { get; set; } = true;
        public string PageRange { get; set; } = "all";
        public bool TrimSymbols { get; set; }
        public bool IncludeKeyBoundingBox { get; set; }
        public bool IncludeValueBoundingBox { get; set; }
        public bool IncludePageNumber { get; set; }
        public bool IncludeConfidence { get; set; }
        public float ConfidenceThreshold { get; set; } = 0.0f;
        public bool IncludeType { get; set; }
        public string ExpectedKeys { get; set; }
        /// <summary>
        /// Tells how to read ExpectedKeys; defaults to false.
        /// </summary>
        public bool ExpectedKeysIsPath { get; set; } = false;
        public int ThreadLimit { get; set; } = 0;
    }
}
