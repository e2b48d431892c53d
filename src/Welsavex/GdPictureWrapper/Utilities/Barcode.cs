/*
 * Pairs a page number with a barcode's text value in a small mutable object whose two properties
 * are set freely, with no checks.
 */
namespace Welsavex.GdPictureWrapper.Utilities
{

	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::System.Linq;
	using global::System.Runtime.CompilerServices;
	using global::System.Text;

	public class Barcode

    {

        /// <summary>
        /// Starts at -1, so an instance whose page was never set differs from any page number of
        /// zero or more.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int page = -1;

        /// <summary>
        /// Starts empty rather than null, although the setter can still store null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string barcodeValue = string.Empty;

        public int Page
        {
            get
            {
                return page;
            }
            set
            {
                page = value;
            }
        }
        public string Value
        {
            get
            {
                return barcodeValue;
            }
            set
            {
                barcodeValue = value;
            }
        }

    }
}
