/*
 * Holds one set of options for a document conversion: load scope, output metadata, and layout or
 * image settings grouped by source type (TIFF, plain text, email, HTML, Office spreadsheets, PDF
 * output). Each field starts with its default and is exposed by a property that stores and returns
 * the value unchanged, with no validation, clamping or cross-checking between related values.
 * Callers that read these settings therefore receive exactly what was last assigned, and any range
 * or consistency rule has to be applied where the values are used.
 */
using GdPicture14;

namespace Welsavex.GdPicture
{
	public class ConversionSettings
    {
		#region conversion settings
		/// <summary>
		/// Load-scope options; both keep their defaults until a caller sets them, so a new instance
		/// has the first-page flag off and an empty page range.
		/// </summary>
		bool loadOnlyFirstPage = false;
		string pageRange = string.Empty;

		// General settings
		string author = string.Empty;
		/// <summary>
		/// The document metadata strings all start as empty strings rather than null, so a reader
		/// of a fresh instance gets a non-null value; the setters still accept null.
		/// </summary>
		string producer = string.Empty;
		string subject = string.Empty;
		string metadata = string.Empty;
		string title = string.Empty;
		string keywords = string.Empty;

		// TIFF
		bool tiffEnableExifRotate = true;													

		// TXT
		string txtFontFamily = "Courier New";
		/// <summary>
		/// Font size is a float, so fractional sizes such as 10.5 are stored as given.
		/// </summary>
		float txtFontSize = 12;
		bool txtFontBold = false;
		bool txtFontItalic = false;
		/// <summary>
		/// This field has no initializer, so it holds the enum's zero value until
		/// TxtHorizontalTextAlignment is assigned.
		/// </summary>
		TextAlignment txtHorizontalTextAlignment;
		/// <summary>
		/// Default text page height is greater than its width (842 against 595), giving a portrait
		/// page; each of the four margins defaults to 10 in the same unit.
		/// </summary>
		float txtPageHeight = 842f;
		float txtPageWidth = 595f;
		float txtPageMarginTop = 10;
		float txtPageMarginLeft = 10;
		float txtPageMarginBottom = 10;
		float txtPageMarginRight = 10;

		// Email attachments
		bool emailInjectHeader = true;
		/// <summary>
		/// Email page defaults are also portrait (612 wide, 792 high), with 10 on every margin.
		/// </summary>
		float emailPageWidth = 612;
		float emailPageHeight = 792;
		float emailPageMarginTop = 10;
		float emailPageMarginLeft = 10;
		float emailPageMarginBottom = 10;
		float emailPageMarginRight = 10;
		bool emailPreferOnePage = false;

		// HTML
		bool enableICC = true;
		/// <summary>
		/// HTML defaults to screen emulation with a wide 1440 by 810 page, zero margins and the
		/// one-page preference on.
		/// </summary>
		EmulationMedia htmlEmulationType = EmulationMedia.Screen;
		float htmlPageWidth = 1440f;
		float htmlPageHeight = 810f;
		float htmlPageMarginTop = 0;
		float htmlPageMarginLeft = 0;
		float htmlPageMarginBottom = 0;
		float htmlPageMarginRight = 0;
		bool htmlPreferCSSPageSize = false;
		/// <summary>
		/// Both page-size preferences are independent flags; nothing here stops them from being set
		/// together.
		/// </summary>
		bool htmlPreferOnePage = true;

		// Office documents
		bool splitExcelSheetsIntoPages = false;
		bool renderSheetHeadersAndFooters = false;
		/// <summary>
		/// Spreadsheet page size and margin overrides are nullable, and their only default is null;
		/// the getters return null until a value is assigned.
		/// </summary>
		float? spreadsheetPageWidthOverride = null;
		float? spreadsheetPageHeightOverride = null;
		bool spreadsheetRenderOnlyPrintArea = false;
		bool trackOfficeDocumentRevisions = false;
		/// <summary>
		/// Sheet content limits default to 7000 for both width and height, and the setters take any
		/// float.
		/// </summary>
		float spreadsheetMaximumContentWidthPerSheet = 7000f;
		float spreadsheetMaximumContentHeightPerSheet = 7000f;
		float? spreadsheetLeftMarginOverride = null;
		float? spreadsheetTopMarginOverride = null;
		float? spreadsheetRightMarginOverride = null;
		float? spreadsheetBottomMarginOverride = null;

		// PDF
		int docxImageQuality = 75;    // Value between 0 and 100, reducing the value will lower the quality of the image on a Word document, thereby reducing the file size.
		/// <summary>
		/// PDF output options; the image quality default of 75 matches the Word image quality
		/// default.
		/// </summary>
		bool dropGdPictureAnnotations = false;
		int pdfImageQuality = 75;
		bool pdfEnableColorDetection = false;
		bool pdfEnableLinearization = false;
		/// <summary>
		/// Bitonal images default to JBIG2 compression and colour images to JPEG2000; both can be
		/// replaced with any PdfCompression value.
		/// </summary>
		PdfCompression pdfBitonalImageCompression = PdfCompression.PdfCompressionJBIG2;
		PdfCompression pdfColorImageCompression = PdfCompression.PdfCompressionJPEG2000;
		bool pdfUseDeflateOnJPEG = false;
		/// <summary>
		/// The default of 0 is stored like any other value; this class gives it no special
		/// handling.
		/// </summary>
		int pdfForceImageDPI = 0;
		/// <summary>
		/// Rasterization DPI is a float defaulting to 200, while the forced image DPI above is an
		/// int, so the two cannot be assigned to each other without a conversion.
		/// </summary>
		float rasterizationDPI = 200.0F;
		/// <summary>
		/// The JBIG2 threshold defaults to 0.85; no bounds are checked when it is assigned.
		/// </summary>
		float jbig2PMSThreshold = 0.85f;
		/// <summary>
		/// Defaults to -1; the property setter stores negative values without change.
		/// </summary>
		int timeoutMilliseconds = -1;
		#endregion

		#region Constuctors
		/// <summary>
		/// Creates a new instance of this class
		/// </summary>
		public ConversionSettings() { }    // Use the default conversion settings
		#endregion

		/// <summary>
		/// Every property from here on follows one pattern: the getter returns the field and the
		/// setter overwrites it, so assigning a value and reading it back always gives the same
		/// value.
		/// </summary>
		public string Author {
			get {
				return author;
			}
			set {
				author = value;
			}
		}

		/// <summary>
		/// The setter stores any int; the range given in the field's comment is not checked here.
		/// </summary>
		public int DocxImageQuality {
			get {
				return docxImageQuality;
			}
			set {
				docxImageQuality = value;
			}
		}

		public bool DropGdPictureAnnotations {
			get {
				return dropGdPictureAnnotations;
			}
			set {
				dropGdPictureAnnotations = value;
			}
		}

		/// <summary>
		/// Email layout properties map one-to-one onto the email fields, so page size and margins
		/// are set independently and may add up to more than the page.
		/// </summary>
		public bool EmailInjectHeader {
			get {
				return emailInjectHeader;
			}
			set {
				emailInjectHeader = value;
			}
		}

		/// <summary>
		/// Height and width are separate properties, so swapping the page orientation needs both to
		/// be set.
		/// </summary>
		public float EmailPageHeight {
			get {
				return emailPageHeight;
			}
			set {
				emailPageHeight = value;
			}
		}

		public float EmailPageMarginBottom {
			get {
				return emailPageMarginBottom;
			}
			set {
				emailPageMarginBottom = value;
			}
		}

		public float EmailPageMarginLeft {
			get {
				return emailPageMarginLeft;
			}
			set {
				emailPageMarginLeft = value;
			}
		}

		public float EmailPageMarginRight {
			get {
				return emailPageMarginRight;
			}
			set {
				emailPageMarginRight = value;
			}
		}

		public float EmailPageMarginTop {
			get {
				return emailPageMarginTop;
			}
			set {
				emailPageMarginTop = value;
			}
		}

		public float EmailPageWidth {
			get {
				return emailPageWidth;
			}
			set {
				emailPageWidth = value;
			}
		}

		public bool EmailPreferOnePage {
			get {
				return emailPreferOnePage;
			}
			set {
				emailPreferOnePage = value;
			}
		}

		public bool EnableICC {
			get {
				return enableICC;
			}
			set {
				enableICC = value;
			}
		}

		/// <summary>
		/// Accepts any EmulationMedia value; the default from the field is Screen.
		/// </summary>
		public EmulationMedia HtmlEmulationType {
			get {
				return htmlEmulationType;
			}
			set {
				htmlEmulationType = value;
			}
		}

		public float HtmlPageHeight {
			get {
				return htmlPageHeight;
			}
			set {
				htmlPageHeight = value;
			}
		}

		public float HtmlPageMarginBottom {
			get {
				return htmlPageMarginBottom;
			}
			set {
				htmlPageMarginBottom = value;
			}
		}

		public float HtmlPageMarginLeft {
			get {
				return htmlPageMarginLeft;
			}
			set {
				htmlPageMarginLeft = value;
			}
		}

		public float HtmlPageMarginRight {
			get {
				return htmlPageMarginRight;
			}
			set {
				htmlPageMarginRight = value;
			}
		}

		public float HtmlPageMarginTop {
			get {
				return htmlPageMarginTop;
			}
			set {
				htmlPageMarginTop = value;
			}
		}

		public float HtmlPageWidth {
			get {
				return htmlPageWidth;
			}
			set {
				htmlPageWidth = value;
			}
		}

		public bool HtmlPreferCSSPageSize {
			get {
				return htmlPreferCSSPageSize;
			}
			set {
				htmlPreferCSSPageSize = value;
			}
		}

		public bool HtmlPreferOnePage {
			get {
				return htmlPreferOnePage;
			}
			set {
				htmlPreferOnePage = value;
			}
		}

		/// <summary>
		/// Stores the JBIG2 threshold as given, including values outside the range of the 0.85
		/// default.
		/// </summary>
		public float JBIG2PMSThreshold {
			get {
				return jbig2PMSThreshold;
			}
			set {
				jbig2PMSThreshold = value;
			}
		}

		public string Keywords {
			get {
				return keywords;
			}
			set {
				keywords = value;
			}
		}

		/// <summary>
		/// The getter reads through this while the setter does not; both access the same field.
		/// </summary>
		public bool LoadOnlyFirstPage
		{
			get
			{
				return this.loadOnlyFirstPage;
			}
			set {
				loadOnlyFirstPage = value;
			}
		}

		public string Metadata {
			get {
				return metadata;
			}
			set {
				metadata = value;
			}
		}

		/// <summary>
		/// Passes the string through without parsing, so an invalid range is kept until the code
		/// that reads it interprets it.
		/// </summary>
		public string PageRange
		{
			get
			{
				return this.pageRange;
			}
			set
			{
				pageRange = value;
			}
		}

		public PdfCompression PdfBitonalImageCompression {
			get {
				return pdfBitonalImageCompression;
			}
			set {
				pdfBitonalImageCompression = value;
			}
		}

		public PdfCompression PdfColorImageCompression {
			get {
				return pdfColorImageCompression;
			}
			set {
				pdfColorImageCompression = value;
			}
		}

		public bool PdfEnableColorDetection {
			get {
				return pdfEnableColorDetection;
			}
			set {
				pdfEnableColorDetection = value;
			}
		}

		public bool PdfEnableLinearization {
			get {
				return pdfEnableLinearization;
			}
			set {
				pdfEnableLinearization = value;
			}
		}

		/// <summary>
		/// An int property, unlike RasterizationDPI, so fractional values cannot be stored here.
		/// </summary>
		public int PdfForceImageDPI {
			get {
				return pdfForceImageDPI;
			}
			set {
				pdfForceImageDPI = value;
			}
		}

		public int PdfImageQuality {
			get {
				return pdfImageQuality;
			}
			set {
				pdfImageQuality = value;
			}
		}

		public bool PdfUseDeflateOnJPEG {
			get {
				return pdfUseDeflateOnJPEG;
			}
			set {
				pdfUseDeflateOnJPEG = value;
			}
		}

		public string Producer {
			get {
				return producer;
			}
			set {
				producer = value;
			}
		}

		/// <summary>
		/// Stored as a float with a default of 200 and no lower bound.
		/// </summary>
		public float RasterizationDPI {
			get {
				return rasterizationDPI;
			}
			set {
				rasterizationDPI = value;
			}
		}

		public bool RenderSheetHeadersAndFooters {
			get {
				return renderSheetHeadersAndFooters;
			}
			set {
				renderSheetHeadersAndFooters = value;
			}
		}

		public bool SplitExcelSheetsIntoPages {
			get {
				return splitExcelSheetsIntoPages;
			}
			set {
				splitExcelSheetsIntoPages = value;
			}
		}

		/// <summary>
		/// The four spreadsheet margin overrides accept null to clear an earlier override, because
		/// the nullable field is assigned directly.
		/// </summary>
		public float? SpreadsheetBottomMarginOverride {
			get {
				return spreadsheetBottomMarginOverride;
			}
			set {
				spreadsheetBottomMarginOverride = value;
			}
		}

		public float? SpreadsheetLeftMarginOverride {
			get {
				return spreadsheetLeftMarginOverride;
			}
			set {
				spreadsheetLeftMarginOverride = value;
			}
		}

		/// <summary>
		/// Non-nullable, unlike the page-size overrides, so a value is always present and starts at
		/// 7000.
		/// </summary>
		public float SpreadsheetMaximumContentHeightPerSheet {
			get {
				return spreadsheetMaximumContentHeightPerSheet;
			}
			set {
				spreadsheetMaximumContentHeightPerSheet = value;
			}
		}

		public float SpreadsheetMaximumContentWidthPerSheet {
			get {
				return spreadsheetMaximumContentWidthPerSheet;
			}
			set {
				spreadsheetMaximumContentWidthPerSheet = value;
			}
		}

		public float? SpreadsheetPageHeightOverride {
			get {
				return spreadsheetPageHeightOverride;
			}
			set {
				spreadsheetPageHeightOverride = value;
			}
		}

		public float? SpreadsheetPageWidthOverride {
			get {
				return spreadsheetPageWidthOverride;
			}
			set {
				spreadsheetPageWidthOverride = value;
			}
		}

		public bool SpreadsheetRenderOnlyPrintArea {
			get {
				return spreadsheetRenderOnlyPrintArea;
			}
			set {
				spreadsheetRenderOnlyPrintArea = value;
			}
		}

		public float? SpreadsheetRightMarginOverride {
			get {
				return spreadsheetRightMarginOverride;
			}
			set {
				spreadsheetRightMarginOverride = value;
			}
		}

		public float? SpreadsheetTopMarginOverride {
			get {
				return spreadsheetTopMarginOverride;
			}
			set {
				spreadsheetTopMarginOverride = value;
			}
		}

		public string Subject {
			get {
				return subject;
			}
			set {
				subject = value;
			}
		}

		public bool TiffEnableExifRotate {
			get {
				return tiffEnableExifRotate;
			}
			set {
				tiffEnableExifRotate = value;
			}
		}

		/// <summary>
		/// This parameter indicates how many milliseconds the library should wait before timing out.
		/// </summary>
		public int TimeoutMilliseconds {
			// Returns the stored timeout, which is -1 on a new instance.
			get {
				return timeoutMilliseconds;
			}

			set {
				timeoutMilliseconds = value;
			}
		}

		/// <summary>
		/// Title is one of the six metadata strings and, like the others, starts empty.
		/// </summary>
		public string Title {
			get {
				return title;
			}
			set {
				title = value;
			}
		}

		public bool TrackOfficeDocumentRevisions {
			get {
				return trackOfficeDocumentRevisions;
			}
			set {
				trackOfficeDocumentRevisions = value;
			}
		}

		public bool TxtFontBold {
			get {
				return txtFontBold;
			}
			set {
				txtFontBold = value;
			}
		}

		public string TxtFontFamily {
			get {
				return txtFontFamily;
			}
			set {
				txtFontFamily = value;
			}
		}

		public bool TxtFontItalic {
			get {
				return txtFontItalic;
			}
			set {
				txtFontItalic = value;
			}
		}

		public float TxtFontSize {
			get {
				return txtFontSize;
			}
			set {
				txtFontSize = value;
			}
		}

		/// <summary>
		/// Returns the enum's zero value unless a value was assigned, because the backing field has
		/// no initializer.
		/// </summary>
		public TextAlignment TxtHorizontalTextAlignment {
			get {
				return txtHorizontalTextAlignment;
			}
			set {
				txtHorizontalTextAlignment = value;
			}
		}

		public float TxtPageHeight {
			get {
				return txtPageHeight;
			}
			set {
				txtPageHeight = value;
			}
		}

		public float TxtPageMarginBottom {
			get {
				return txtPageMarginBottom;
			}
			set {
				txtPageMarginBottom = value;
			}
		}

		public float TxtPageMarginLeft {
			get {
				return txtPageMarginLeft;
			}
			set {
				txtPageMarginLeft = value;
			}
		}

		public float TxtPageMarginRight {
			get {
				return txtPageMarginRight;
			}
			set {
				txtPageMarginRight = value;
			}
		}

		public float TxtPageMarginTop {
			get {
				return txtPageMarginTop;
			}
			set {
				txtPageMarginTop = value;
			}
		}

		/// <summary>
		/// The last text layout property; width and height are independent, and nothing checks that
		/// they exceed the left plus right or top plus bottom margins.
		/// </summary>
		public float TxtPageWidth {
			get {
				return txtPageWidth;
			}
			set {
				txtPageWidth = value;
			}
		}
	}
}
