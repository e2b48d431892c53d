/*
 * Highlighting options; HighlightedTermsPath reads and writes the inherited MatchingTermsPath
 * directly.
 */
namespace Welsavex.GdPicture
{
    public class PatternHighlightingSettings : PatternMatchingSettings
    {
        public string HighlightedTermsPath { get { return MatchingTermsPath; } set { MatchingTermsPath = value; } }
    }
}
