/*
 * Adds a pass-through flag, on by default, and a renamed accessor for the inherited terms path.
 */
namespace Welsavex.GdPicture
{
    public class PatternEnumeratingSettings: PatternMatchingSettings
    {
        public string EnumeratingTermsPath { get { return MatchingTermsPath; } set { MatchingTermsPath = value; } }
        public bool PassThrough { get; set; } = true;
    }
}
