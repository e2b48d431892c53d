/*
 * Converts between short lowercase language codes such as "eng" and the language names of the
 * GdPicture14.OCRLanguage enum. One fixed code-to-name table is the only source of entries; the
 * static constructor reverses it once into a name-to-code table that ignores case. GetFilePrefix
 * turns an enum value or a name into its code, GetOCRLanguage turns a code into an enum value by
 * way of its name, and ValidPrefix tests whether a code is in the table. Neither table is changed
 * after type initialization.
 */
using System;
using System.Collections.Generic;

namespace Welsavex.GdPictureWrapper.Utilities
{
    public static class LanguageLookUp
    {
        /// <summary>
        /// Name-to-code reverse of OCRTesseractLanguages, filled only by the static constructor,
        /// with case-insensitive keys so "GERMAN" and "German" both give "deu".
        /// </summary>
        private static Dictionary<string, string> OCRTesseractLanguagesFilePrefix;

        /// <summary>
        /// Keys use the default case-sensitive comparer, so they must stay lowercase for the
        /// lowercased lookup in GetOCRLanguage to match; values must spell OCRLanguage member names
        /// exactly, because Enum.TryParse is called here without ignoring case.
        /// </summary>
        private static readonly Dictionary<string, string> OCRTesseractLanguages =
            new Dictionary<string, string>()
            {
                {"afr", "Afrikaans"},
                {"alb", "Albanian"},
                {"ara", "Arabic"},
                {"baq", "Basque"},
                {"bel", "Belarusian"},
                {"ben", "Bengali"},
                {"bos", "Bosnian"},
                {"bre", "Breton"},
                {"bul", "Bulgarian"},
                {"bur", "Burmese"},
                {"cat", "Catalan"},
                {"chi_sim", "ChineseSimplified"},
                {"chi_tra", "ChineseTraditional"},
                {"cos", "Corsican"},
                {"hrv", "Croatian"},
                {"ces", "Czech"},
                {"dan", "Danish"},
                {"nld", "Dutch"},
                {"eng", "English"},
                {"epo", "Esperanto"},
                {"est", "Estonian"},
                {"fao", "Faroese"},
                {"fin", "Finnish"},
                {"fra", "French"},
                {"fry", "Frisian"},
                {"glg", "Galician"},
                {"kat", "Georgian"},
                {"deu", "German"},
                {"gre", "Greek"},
                {"heb", "Hebrew"},
                {"hin", "Hindi"},
                {"hun", "Hungarian"},
                {"isl", "Icelandic"},
                {"ind", "Indonesian"},
                {"gle", "Irish"},
                {"ita", "Italian"},
                {"ita_old", "ItalianOld"},
                {"jpn", "Japanese"},
                {"kan", "Kannada"},
                {"kor", "Korean"},
                {"latin", "Latin"},
                {"lav", "Latvian"},
                {"lit", "Lithuanian"},
                {"ltz", "Luxembourgish"},
                {"mac", "Macedonian"},
                {"mlg", "Malagasy"},
                {"may", "Malay"},
                {"mal", "Malayalam"},
                {"mlt", "Maltese"},
                {"mri", "Maori"},
                {"mar", "Marathi"},
                {"mon", "Mongolian"},
                {"mne", "Montenegrin"},
                {"nor", "Norwegian"},
                {"nno", "Nynorsk"},
                {"oci", "Occitan"},
                {"per", "Persian"},
                {"pol", "Polish"},
                {"por", "Portuguese"},
                {"pan", "Punjabi"},
                {"pus", "Pashto"},
                {"rum", "Romanian"},
                {"raj", "Romansh"},
                {"rus", "Russian"},
                {"srp", "Serbian"},
                {"snd", "Sindhi"},
                {"sin", "Sinhala"},
                {"slk", "Slovak"},
                {"slv", "Slovenian"},
                {"spa", "Spanish"},
                {"spa_old", "SpanishOld"},
                {"swe", "Swedish"},
                {"sun", "Sundanese"},
                {"tam", "Tamil"},
                {"tgl", "Tagalog"},
                {"tat", "Tatar"},
                {"tel", "Telugu"},
                {"tha", "Thai"},
                {"tur", "Turkish"},
                {"ukr", "Ukrainian"},
                {"urd", "Urdu"},
                {"vie", "Vietnamese"},
                {"cym", "Welsh"},
                {"xho", "Xhosa"},
                {"yid", "Yiddish"}
            };

        /// <summary>
        /// Field initializers run before this body, so the code table is already filled when it is
        /// reversed.
        /// </summary>
        static LanguageLookUp()
        {
            OCRTesseractLanguagesFilePrefix = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var language in OCRTesseractLanguages.Keys)
            {
                // Add throws on a display name that repeats another one, ignoring case, and a
                // throw here makes every later use of the class fail with
                // TypeInitializationException.
                OCRTesseractLanguagesFilePrefix.Add(OCRTesseractLanguages[language], language);
            }

            // Printed once per process, the first time the class is used.
            Console.WriteLine("Loaded files");
        }

        public static string GetFilePrefix(GdPicture14.OCRLanguage LanguageName)
        {
            // Formatting an enum value gives its member name, for example OCRLanguage.English
            // gives "English" and then "eng"; a value with no member name formats as a number,
            // finds no match, and gives null.
            var Name = GetFilePrefix(string.Format("{0}", LanguageName));
            return Name;
        }

        // gets the file prefix of the language based on the language name
        public static string GetFilePrefix(string LanguageName)
        {
            var filePrefix = LanguageName.ToLowerInvariant();

            // Returns null for an unknown name, for example "Klingon", rather than throwing; a
            // null LanguageName throws at the line above.
            var Name = OCRTesseractLanguagesFilePrefix.ContainsKey(filePrefix) ? OCRTesseractLanguagesFilePrefix[filePrefix] : null;
            return Name;
        }

        //Gets the GDPicture OCRLanguage object based on the Language Name
        public static GdPicture14.OCRLanguage GetOCRLanguage(string LanguageName)
        {
            GdPicture14.OCRLanguage g;
            // Expects a code despite the parameter name, for example "DEU" becomes "deu", then
            // "German", then OCRLanguage.German.
            var name = LanguageName.ToLowerInvariant();
            if (OCRTesseractLanguages.ContainsKey(name))
            {
                string gdPictureLanguageName = OCRTesseractLanguages[name];
                if (!string.IsNullOrEmpty(gdPictureLanguageName) && Enum.TryParse(gdPictureLanguageName, out g))
                {
                    return g;
                }
            }

            // Used as a sentinel for an unknown code or a name that fails to parse; callers must
            // compare against (OCRLanguage)(-1) to detect it.
            return (GdPicture14.OCRLanguage)(-1);
        }

        public static bool ValidPrefix(string filePrefix)
        {
            // Case-sensitive with no lowercasing, so "eng" passes but "ENG" does not.
            return OCRTesseractLanguages.ContainsKey(filePrefix);
        }
    }
}
