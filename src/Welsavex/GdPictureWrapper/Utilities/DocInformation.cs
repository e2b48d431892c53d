/*
 * Records page counts for a document: a total and four category counts, each starting at 0.
 * Nothing here ties the counts together. The categories are not required to sum to PageCount or to
 * stay within it; the code that fills the object decides that.
 */
using System;
using System.Diagnostics;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// Marked [Serializable], so serializers that honour this attribute can write out the object's
    /// private fields.
    /// </summary>
    [Serializable]
    public class DocInformation
    {
        /// <summary>
        /// Fields are hidden from the debugger, and every setter stores its value as given,
        /// negatives included.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pageCount = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int searchableTextPages = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int visibleTextPages = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int hiddenTextPages = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int imagePages = 0;
        public int PageCount
        {
            get
            {
                return this.pageCount;
            }
            set
            {
                this.pageCount = value;
            }
        }
        public int SearchableTextPages
        {
            get
            {
                return this.searchableTextPages;
            }
            set
            {
                this.searchableTextPages = value;
            }
        }
        public int VisibleTextPages
        {
            get
            {
                return this.visibleTextPages;
            }
            set
            {
                this.visibleTextPages = value;
            }
        }
        public int HiddenTextPages
        {
            get
            {
                return this.hiddenTextPages;
            }
            set
            {
                this.hiddenTextPages = value;
            }
        }
        public int ImagePages
        {
            get
            {
                return this.imagePages;
            }
            set
            {
                this.imagePages = value;
            }
        }
    }
}
