/*
 * Holds the settings for a barcode search: an optional rectangular area, a pattern string and two
 * integer type values, all stored without validation. The area starts with all four sides at -1.
 * The private TrySetArea either resets the area to that state or fills it from a colon-separated
 * string.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Welsavex.GdPictureWrapper.Utilities
{
    public class BarcodeSearchSettings
    {
        /// <summary>
        /// Each backing field is hidden from the debugger's variable view, so only the properties
        /// appear when an instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int left = -1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int top = -1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int width = -1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int height = -1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pattern = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int barcodeType1DBitwise = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int barcodeType2DBitwise = 0;
        public int Left
        {
            get
            {
                return this.left;
            }
            set
            {
                this.left = value;
            }
        }
        public int Top
        {
            get
            {
                return this.top;
            }
            set
            {
                this.top = value;
            }
        }
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }
        public string Pattern
        {
            get
            {
                return this.pattern;
            }
            set
            {
                this.pattern = value;
            }
        }
        public int BarcodeType1DBitwise
        {
            get
            {
                return this.barcodeType1DBitwise;
            }
            set
            {
                this.barcodeType1DBitwise = value;
            }
        }
        public int BarcodeType2DBitwise
        {
            get
            {
                return this.barcodeType2DBitwise;
            }
            set
            {
                this.barcodeType2DBitwise = value;
            }
        }
        /// <summary>
        /// Returns false and leaves the area unchanged when the string neither equals the fixed
        /// reset value nor matches the pattern. Otherwise it updates all four sides and returns
        /// true.
        /// </summary>
        private bool TrySetArea(string areaString)
        {
            bool result;
            if (areaString == i.S.A.ai(1478432399))
            {
                // The chained assignment sets Left first and passes -1 outward, so all four sides
                // end at -1.
                this.Height = (this.Width = (this.Top = (this.Left = -1)));
                result = true;
            }
            else
            {
                if (!Regex.IsMatch(areaString, i.S.A.ai(1478432419)))
                {
                    result = false;
                }
                else
                {
                    // Splits on ':' and reads the first four pieces in order; a string that split
                    // into 10, 20, 300 and 40 would give Left 10, Top 20, Width 300 and Height 40.
                    string[] array = areaString.Split(new char[]
                    {
                        ':'
                    });
                    this.Left = int.Parse(array[0]);
                    this.Top = int.Parse(array[1]);
                    this.Width = int.Parse(array[2]);
                    this.Height = int.Parse(array[3]);
                    result = true;
                }
            }
            return result;
        }
    }
}
