/*
 * Redaction options; RedactedTermsPath reads and writes the inherited MatchingTermsPath directly.
 */
namespace Welsavex.GdPicture
{
    public class PatternRedactionSettings : PatternMatchingSettings
    {
        public string RedactedTermsPath { get { return MatchingTermsPath; } set { MatchingTermsPath = value; } }
    }
}
