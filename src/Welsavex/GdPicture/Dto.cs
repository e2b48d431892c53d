using System;
using System.Xml.Serialization;
using System.Diagnostics;
using Welsavex.GdPictureWrapper.Utilities.Enums;
using System.Linq;
namespace Welsavex.GdPicture
{
	/// <summary>
	/// Option set for splitting by barcode. Every symbology flag starts false, so a new instance
	/// reads no barcode type until at least one Read flag is set. When XmlSerializer loads these
	/// classes it runs the field initialisers first, so elements missing from the XML keep the
	/// defaults shown here.
	/// </summary>
	public class SplitByBarcodeSettings
	{
		/// <summary> Whether to Retain Document and Image Metadata (where possible) </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool retainMetadata = true;
		/// <summary>
		/// Public get/set pairs like this one are what XmlSerializer reads and writes. The backing
		/// fields are private and hidden from the debugger, so only the properties appear in both.
		/// </summary>
		public bool RetainMetadata {
			get { return retainMetadata; }
			set { retainMetadata = value; }
		}

		/// <summary> Whether to locate and read QR Code barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readQRCode = false;
		public bool ReadQRCode {
			get { return readQRCode; }
			set { readQRCode = value; }
		}

		/// <summary> Whether to locate and read Micro QR barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readMicroQR = false;
		public bool ReadMicroQR {
			get { return readMicroQR; }
			set { readMicroQR = value; }
		}

		/// <summary> Whether to locate and read Data Matrix barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readDataMatrix = false;
		public bool ReadDataMatrix {
			get { return readDataMatrix; }
			set { readDataMatrix = value; }
		}

		/// <summary> Whether to locate and read PDF417 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readPDF417 = false;
		public bool ReadPDF417 {
			get { return readPDF417; }
			set { readPDF417 = value; }
		}

		/// <summary> Whether to locate and read Aztec barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readAztec = false;
		public bool ReadAztec {
			get { return readAztec; }
			set { readAztec = value; }
		}

		/// <summary> Whether to locate and read MaxiCode barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readMaxiCode = false;
		public bool ReadMaxiCode {
			get { return readMaxiCode; }
			set { readMaxiCode = value; }
		}

		/// <summary> Whether to locate and read Industrial 2 of 5 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readIndustrial2of5 = false;
		public bool ReadIndustrial2of5 {
			get { return readIndustrial2of5; }
			set { readIndustrial2of5 = value; }
		}

		/// <summary> Whether to locate and read Inverted 2 of 5 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readInverted2of5 = false;
		public bool ReadInverted2of5 {
			get { return readInverted2of5; }
			set { readInverted2of5 = value; }
		}

		/// <summary> Whether to locate and read Interleaved 2 of 5 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readInterleaved2of5 = false;
		public bool ReadInterleaved2of5 {
			get { return readInterleaved2of5; }
			set { readInterleaved2of5 = value; }
		}

		/// <summary> Whether to locate and read IATA 2 of 5 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readIata2of5 = false;
		public bool ReadIata2of5 {
			get { return readIata2of5; }
			set { readIata2of5 = value; }
		}

		/// <summary> Whether to locate and read Matrix 2 of 5 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readMatrix2of5 = false;
		public bool ReadMatrix2of5 {
			get { return readMatrix2of5; }
			set { readMatrix2of5 = value; }
		}

		/// <summary> Whether to locate and read Code 39 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readCode39 = false;
		public bool ReadCode39 {
			get { return readCode39; }
			set { readCode39 = value; }
		}

		/// <summary> Whether to locate and read Codabar barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readCodeabar = false;
		/// <summary>
		/// The property name is spelled as it stands. Renaming it changes the XML element name and
		/// breaks previously saved settings.
		/// </summary>
		public bool ReadCodeabar {
			get { return readCodeabar; }
			set { readCodeabar = value; }
		}

		/// <summary> Whether to locate and read BCD matrix barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readBcdMatrix = false;
		public bool ReadBcdMatrix {
			get { return readBcdMatrix; }
			set { readBcdMatrix = value; }
		}

		/// <summary> Whether to locate and read DataLogic 2 of 5 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readDataLogic2of5 = false;
		public bool ReadDataLogic2of5 {
			get { return readDataLogic2of5; }
			set { readDataLogic2of5 = value; }
		}

		/// <summary> Whether to locate and read Code128 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readCode128 = false;
		public bool ReadCode128 {
			get { return readCode128; }
			set { readCode128 = value; }
		}

		/// <summary> Whether to locate and read Code 93 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readCode93 = false;
		public bool ReadCode93 {
			get { return readCode93; }
			set { readCode93 = value; }
		}

		/// <summary> Whether to locate and read EAN-13 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readEAN13 = false;
		public bool ReadEAN13 {
			get { return readEAN13; }
			set { readEAN13 = value; }
		}

		/// <summary> Whether to locate and read UPC-A barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readUPCA = false;
		public bool ReadUPCA {
			get { return readUPCA; }
			set { readUPCA = value; }
		}

		/// <summary> Whether to locate and read EAN-8 barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readEAN8 = false;
		public bool ReadEAN8 {
			get { return readEAN8; }
			set { readEAN8 = value; }
		}

		/// <summary> Whether to locate and read UPC-E barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readUPCE = false;
		public bool ReadUPCE {
			get { return readUPCE; }
			set { readUPCE = value; }
		}

		/// <summary> Whether to locate and read EAN 5 add-on code barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readADD5 = false;
		public bool ReadADD5 {
			get { return readADD5; }
			set { readADD5 = value; }
		}

		/// <summary> Whether to locate and read EAN 2 add-on code barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool readADD2 = false;
		public bool ReadADD2 {
			get { return readADD2; }
			set { readADD2 = value; }
		}

		/// <summary> Range of pages to be processed </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string range = "";
		/// <summary>
		/// Starts as an empty string, not null, so callers can test its length without a null
		/// check.
		/// </summary>
		public string Range {
			get { return range; }
			set { range = value; }
		}

		/// <summary> Regex filter for searching inside extracted barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string pattern = string.Empty;
		/// <summary>
		/// Starts as string.Empty, not null. Code that passes it to Regex gets an empty pattern,
		/// which matches every input, rather than a null argument.
		/// </summary>
		public string Pattern {
			get { return pattern; }
			set { pattern = value; }
		}

		/// <summary> Scan DPI (OutputDpi) </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int dpi = 300;
		/// <summary>
		/// Defaults to 300. The value is stored unchecked, so zero or negative values pass through
		/// unchanged.
		/// </summary>
		public int DPI {
			get { return dpi; }
			set { dpi = value; }
		}

		/// <summary> (BarcodeSearchArea)using specified left search area start value </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int left = -1;
		/// <summary>
		/// Left, Top, Width and Height all start at -1. This class treats -1 only as the unset
		/// value, and any rule for reading it belongs to the code that builds the search area.
		/// </summary>
		public int Left {
			get { return left; }
			set { left = value; }
		}

		/// <summary> (BarcodeSearchArea)using specified top search area start value </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int top = -1;
		public int Top {
			get { return top; }
			set { top = value; }
		}

		/// <summary> (BarcodeSearchArea)using specified width of the specified search area </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int width = -1;
		public int Width {
			get { return width; }
			set { width = value; }
		}

		/// <summary> (BarcodeSearchArea)using specified height of the specified search area </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int height = -1;
		public int Height {
			get { return height; }
			set { height = value; }
		}

		/// <summary> Remove embedded image that are not used </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool removeUnusedResources = true;
		/// <summary>
		/// Defaults to true, so output files drop unused embedded resources unless this is cleared.
		/// </summary>
		public bool RemoveUnusedResources {
			get { return removeUnusedResources; }
			set { removeUnusedResources = value; }
		}

		/// <summary> Value to use to replace disallowed file name characters </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string replaceInvalidCharactersWith = "";
		/// <summary>
		/// Defaults to an empty string. Used as a replacement, that removes disallowed characters
		/// rather than substituting them.
		/// </summary>
		public string ReplaceInvalidCharactersWith {
			get { return replaceInvalidCharactersWith; }
			set { replaceInvalidCharactersWith = value; }
		}
	}

	/// <summary>
	/// Adds split-placement and no-match handling on top of the options inherited from
	/// MultiBarcodeSettings.
	/// </summary>
	public class SplitByMultiBarcodeSettings : MultiBarcodeSettings
	{
		/// <summary> Where extracted barcode appears in relation to it's document </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		BarcodeSplitModes barcodeSplitMode = BarcodeSplitModes.BarcodeOnFirstPage;
		/// <summary>
		/// Defaults to BarcodeSplitModes.BarcodeOnFirstPage when the value is not set or is absent
		/// from the XML.
		/// </summary>
		public BarcodeSplitModes BarcodeSplitMode {
			get { return barcodeSplitMode; }
			set { barcodeSplitMode = value; }
		}

		/// <summary> Action to take when unable to read a barcode from a page </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		BarcodeNoMatchOptions pagesWithNoMatch = BarcodeNoMatchOptions.CopyToOutput;
		/// <summary>
		/// Defaults to BarcodeNoMatchOptions.CopyToOutput, so pages without a readable barcode are
		/// kept unless configured otherwise.
		/// </summary>
		public BarcodeNoMatchOptions PagesWithNoMatch {
			get { return pagesWithNoMatch; }
			set { pagesWithNoMatch = value; }
		}

		/// <summary> Output filename template for documents that have no barcodes </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string noBarcodeMatchTemplate = "";
		/// <summary>
		/// Starts as an empty string, not null.
		/// </summary>
		public string NoBarcodeMatchTemplate {
			get { return noBarcodeMatchTemplate; }
			set { noBarcodeMatchTemplate = value; }
		}
	}

	/// <summary>
	/// Text-based splitting keeps only resolution, page range and filename replacement. It has no
	/// metadata or resource options, unlike the other two classes.
	/// </summary>
	public class SplitByTextSettings
	{

		/// <summary> Scan DPI (OutputDpi) </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int dpi = 300;
		/// <summary>
		/// Same 300 default as the barcode settings, stored without range checking.
		/// </summary>
		public int DPI {
			get { return dpi; }
			set { dpi = value; }
		}

		/// <summary> Range of pages to be processed </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string range = "";
		/// <summary>
		/// Starts as an empty string, not null.
		/// </summary>
		public string Range {
			get { return range; }
			set { range = value; }
		}

		/// <summary> Value to use to replace disallowed file name characters </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string replaceInvalidCharactersWith = "";
		/// <summary>
		/// Defaults to an empty string, like SplitByBarcodeSettings.ReplaceInvalidCharactersWith.
		/// </summary>
		public string ReplaceInvalidCharactersWith {
			get { return replaceInvalidCharactersWith; }
			set { replaceInvalidCharactersWith = value; }
		}
	}

	/// <summary>
	/// Option set for splitting by page range or by interval. Only RetainMetadata and
	/// RemoveUnusedResources have explicit defaults. The other three fields take their type
	/// defaults: a null string, zero and the zero enum member.
	/// </summary>
	public class SplitPdfSettings
	{
		/// <summary> Whether to Retain Document and Image Metadata (where possible) </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool retainMetadata = true;
		/// <summary>
		/// Defaults to true here and in SplitByBarcodeSettings, so metadata is kept unless turned
		/// off.
		/// </summary>
		public bool RetainMetadata {
			get { return retainMetadata; }
			set { retainMetadata = value; }
		}

		/// <summary> Which strategy to use when splitting an input document </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SplitTypes splitType;
		/// <summary>
		/// Without an initialiser this holds the SplitTypes member whose value is zero, so a
		/// settings object built with no SplitType element gets that strategy.
		/// </summary>
		public SplitTypes SplitType {
			get { return splitType; }
			set { splitType = value; }
		}

		/// <summary> Split Ranges </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string range;
		/// <summary>
		/// Unlike the Range of the other settings classes, this field has no initialiser, so it
		/// stays null, not empty, until it is set or deserialised.
		/// </summary>
		public string Range {
			get { return range; }
			set { range = value; }
		}

		/// <summary> Page Frequency </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int repeatEvery;
		/// <summary>
		/// Defaults to 0 because the field has no initialiser. Any splitting code that divides by
		/// this value or steps by it needs it set first.
		/// </summary>
		public int RepeatEvery {
			get { return repeatEvery; }
			set { repeatEvery = value; }
		}

		/// <summary> Remove embedded image that are not used </summary> 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool removeUnusedResources = true;
		/// <summary>
		/// Defaults to true, matching SplitByBarcodeSettings.RemoveUnusedResources.
		/// </summary>
		public bool RemoveUnusedResources {
			get { return removeUnusedResources; }
			set { removeUnusedResources = value; }
		}
	}
}
