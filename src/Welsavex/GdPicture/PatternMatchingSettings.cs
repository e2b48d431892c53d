/*
 * Shared base for the pattern settings: pattern, terms path, case flag and an RGBA colour that
 * defaults to opaque black.
 */
namespace Welsavex.GdPicture
{
    public abstract class PatternMatchingSettings
    {
        public string Pattern { get; set; }
        public string MatchingTermsPath { get; set; }
        public bool CaseSensitive { get; set; }
        public byte Red { get; set; } = 0;
        public byte Green { get; set; } = 0;
        public byte Blue { get; set; } = 0;
        public byte Alpha { get; set; } = 255;
    }
}
