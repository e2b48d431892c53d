/*
 * Holds the log texts of the key-value pair extraction as constant strings, plus one method that
 * builds its text around a key.
 */
namespace Welsavex.Logging.AutoStrings
{
    /// <summary>
    /// Log texts of the key-value pair extraction.
    /// </summary>
    public static class AutoStrings
    {
        public static string ExpectedKeyListFailed => "The expected key list could not be read.";
        public static string FailedToParseExpectedKeysListException => "Failed to parse the expected keys list: ";
        public static string KVP_FindDictionaries => "Finding the OCR dictionaries.";
        public static string KVP_NoDictionaryProvided => "No OCR dictionary has been provided.";
        public static string KVP_NoExpectedKeysProvided => "No expected keys have been provided.";
        public static string KVP_NoKVPsFound => "No key-value pairs were found.";
        public static string KVP_ProcessingExpectedKeys => "Processing the expected keys.";

        /// <summary>
        /// Puts the key between single quotes by concatenation. A null key adds nothing, so the
        /// quotes come out empty, and quotes inside the key are not escaped.
        /// </summary>
        public static string KVP_NoKeysMatchedExpectedKeyKeyValueCreated(string key)
        {
            return "No key matched the expected key '" + key + "'; an empty key-value pair was created.";
        }
    }
}
