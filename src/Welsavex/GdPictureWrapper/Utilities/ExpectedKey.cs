/*
 * Holds an expected key name and a set of synonyms, using one string comparison for both. The
 * comparison is ordinal, or ordinal ignoring case when that is chosen at construction. Because the
 * synonym set is built with the same comparer, duplicates and matches against the key are judged
 * the same way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Welsavex.GdPictureWrapper.Utilities
{
    [Serializable]
    internal class ExpectedKey
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string key;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private HashSet<string> synonyms;
        /// <summary>
        /// Replaced by the case-insensitive comparer in the constructor when ignoreCase is true;
        /// being readonly, it cannot change afterwards.
        /// </summary>
        private readonly StringComparer stringComparer = StringComparer.Ordinal;
        public ExpectedKey(string key, bool ignoreCase)
        {
            this.Key = key;
            if (ignoreCase)
            {
                this.stringComparer = StringComparer.OrdinalIgnoreCase;
            }
            this.Synonyms = new HashSet<string>(this.stringComparer);
        }
        [JsonProperty("expectedKey")]
        internal string Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }
        [JsonProperty("synonyms")]
        internal HashSet<string> Synonyms
        {
            get
            {
                return this.synonyms;
            }
            set
            {
                this.synonyms = value;
            }
        }
        public void AddSynonym(string synonym)
        {
            this.Add(synonym);
        }
        public void AddSynonym(IEnumerable<string> synonyms)
        {
            foreach (string text in synonyms)
            {
                this.Add(text);
            }
        }
        /// <summary>
        /// A synonym equal to the key is dropped, and a repeat is ignored by the set. With
        /// ignoreCase true and key "Total", adding "TOTAL" stores nothing, and adding "Amount" then
        /// "AMOUNT" stores one entry.
        /// </summary>
        private void Add(string synonym)
        {
            if (!this.stringComparer.Equals(this.Key, synonym))
            {
                this.Synonyms.Add(synonym);
            }
        }
    }
}
