namespace Welsavex.GdPictureWrapper.Utilities.Enums
{
        /// <summary>
        /// Each value is a single bit, so types can be combined with |; QR | DataMatrix is 5.
        /// Without [Flags], ToString of a combined value prints the number.
        /// </summary>
        public enum Barcode2DReaderTypes
        {
            None = 0,
            QR = 1,
            MicroQR = 2,
            DataMatrix = 4,
            MaxiCode = 8,
            Aztec = 16,
            PDF417 = 32
        }

        /// <summary>
        /// Implicit values 0 to 3 follow declaration order, so reordering members changes their
        /// numbers.
        /// </summary>
        public enum OfficeTypes
        {
            DOCX,
            PPTX,
            XLSX,
            SVG
        }

        /// <summary>
        /// Implicit values 0 to 3 follow declaration order, so reordering members changes their
        /// numbers.
        /// </summary>
        public enum SplitTypes
        {
            /// <summary>
            /// Splits a document into a document per page
            /// </summary>
            SplitIntoSinglePages,
            /// <summary>
            /// Splits a document based on a page range such as 2-3,5,10,esle. 
            /// The list of the resulting output files must match the ranges
            /// </summary>
            SplitByPageRange,
            /// <summary>
            /// Split a document file every N pages. When a many-to-one mapping exists, 
            /// the number of output files will be calculated based on the ranges provided, 
            /// and each range corresponds to a different output file.
            /// ehowever if the passed ranges result in fewer output documents
            /// than the number of input Documents, the last range will be used to split 
            /// the rest input Documents.
            /// </summary>
            SplitByRepeatingRange,
            /// <summary>
            /// Split a document file based on the bookmarks on its content
            /// Note: Only available for PDF documents.
            /// </summary>
            SplitByBookmark
        }

        public enum BarcodeNoMatchOptions
        {
            CopyToOutput = 0,
            DoNotCopyToOutput
        }
        
        public enum BarcodeSplitModes
        {
            /// <summary>Start of new series is identified by barcode pages at the
            /// start of each new series of documents</summary>
            BarcodeOnFirstPage = 0,
            /// <summary>End of file is identified by barcode pages at the end of
            /// each series of documents</summary>
            BarcodeOnLastPage,
            /// <summary>Barcode page required to identify start or end of new document
            /// but is removed from the output.</summary>
            RemoveBarcodePage
        }

        public enum PageSeparatorPlacements
        {
            Top,
            Bottom
        }

        /// <summary>
        /// Contains options for which files are included in the zip
        /// </summary>
        public enum ZipOption
        {
            /// <summary>
            /// Only include the top level folder in the Zip
            /// </summary>
            TopLevelZip,
            /// <summary>
            /// Recursively add all items in subdirectories
            /// </summary>
            ZipRecursive,
            /// <summary>
            /// Recursively add all items in subdirectories to a given level
            /// </summary>
            ZipRecursiveWithLimit
        }
}
