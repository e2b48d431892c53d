using GdPicture14;
using GdPicture14.Imaging;
using static GdPicture14.GdPicturePDF;

namespace Welsavex.GdPicture;

/// <summary>
/// This class contains all the settings associated with smart redaction operations.
/// </summary>
public class SmartRedactionSettings
{
    /// <summary>
    /// The page range on which the <see cref="M:GdPicture14.GdPicturePDF.PerformSmartRedaction(GdPicture14.GdPicturePDF.SmartRedactionOptions)" /> method must be applied. Pages are separated by semicolons. Page range closed by hyphens. Page ranges starting by &lt; mean from beginning to page n. Page ranges ending by &gt; mean from page n to the end of the file. NULL string value or an empty value corresponds to all pages.
    /// </summary>
    public string PageRange { get; set; }

    /// <summary>
    /// Specifies whether email addresses should be redacted or not.
    /// </summary>
    public bool RedactEmailAddresses { get; set; }

    /// <summary>
    /// Specifies whether URIs should be redacted or not.
    /// </summary>
    public bool RedactURIs { get; set; }

    /// <summary>
    /// Specifies whether IBANs should be redacted or not.
    /// </summary>
    public bool RedactIBANs { get; set; }

    /// <summary>
    /// Specifies whether vehicle identification numbers should be redacted or not.
    /// </summary>
    public bool RedactVehicleIdentificationNumbers { get; set; }

    /// <summary>
    /// Specifies whether phone numbers should be redacted or not.
    /// </summary>
    public bool RedactPhoneNumbers { get; set; }

    /// <summary>
    /// Specifies whether VAT identification numbers should be redacted or not.
    /// </summary>
    public bool RedactVatIDs { get; set; }

    /// <summary>
    /// Specifies whether credit card numbers should be redacted or not.
    /// </summary>
    public bool RedactCreditCardNumbers { get; set; }

    /// <summary>
    /// Specifies whether social security numbers should be redacted or not.
    /// </summary>
    public bool RedactSocialSecurityNumbers { get; set; }

    /// <summary>
    /// Specifies whether postal addresses should be redacted or not.
    /// </summary>
    public bool RedactPostalAddresses { get; set; }

    /// <summary>
    /// Specifies whether IP addresses (IPv4 or IPv6) should be redacted or not.
    /// </summary>
    public bool RedactIPAddresses { get; set; }

    /// <summary>
    /// Determines if page orientation should be detected or not.
    /// </summary>
    /// <remarks>
    /// This property is used to automatically detect the orientation of the pages in the PDF.
    /// </remarks>
    public bool DetectOrientation { get; set; }

    /// <summary>
    /// Path to the Support files folder in the installation directory.
    /// </summary>
    /// <remarks>
    /// This property is used to specify the path to the resource folder in case of manual resources deployment.
    /// </remarks>
    public string ResourcePath { get; set; }

    /// <summary>
    /// Path to the dictionary file.
    /// </summary>
    public string Dictionary { get; set; }

    /// <summary>
    /// Color of the markers used to replace redacted text.
    /// </summary>
    public GdPictureColor MarkColor { get; set; }

    /// <summary>
    /// Redaction timeout in milliseconds. Specify -1 to disable the timeout.
    /// </summary>
    public int TimeoutMilliseconds { get; set; }

    /// <summary>
    /// Creates a new instance of <see cref="SmartRedactionOptions"/> initialized with the the settings contained inside of this object. 
    /// </summary>
    /// <returns>
    /// A <see cref="SmartRedactionOptions"/> object initialized with the settings contained inside of this object.
    /// </returns>
    public SmartRedactionOptions ToSmartRedactionOptions()
    {
        // Each setting is copied one to one onto a new options object, so every call returns a
        // fresh instance and later changes to this object do not affect options already created.
        // Null strings such as PageRange, ResourcePath or Dictionary are passed through as they
        // are; a null or empty PageRange means all pages.
        SmartRedactionOptions smartRedactionOptions = new SmartRedactionOptions
        {
            ResourcePath = ResourcePath,
            Dictionary = Dictionary,
            RedactCreditCardNumbers = RedactCreditCardNumbers,
            RedactEmailAddresses = RedactEmailAddresses,
            RedactPhoneNumbers = RedactPhoneNumbers,
            RedactVatIDs = RedactVatIDs,
            RedactURIs = RedactURIs,
            RedactIBANs = RedactIBANs,
            RedactVehicleIdentificationNumbers = RedactVehicleIdentificationNumbers,
            RedactSocialSecurityNumbers = RedactSocialSecurityNumbers,
            RedactPostalAddresses = RedactPostalAddresses,
            RedactIPAddresses = RedactIPAddresses,
            MarkColor = MarkColor,
            DetectOrientation = DetectOrientation,
            PageRange = PageRange
        };
        // The -1 "no timeout" value of this class is mapped to 0 on the options; any other value,
        // including 0 or other negatives, is passed through unchanged. For example, 30000 stays
        // 30000 and -1 becomes 0.
        smartRedactionOptions.TimeoutMillisec = ((TimeoutMilliseconds == -1) ? 0 : TimeoutMilliseconds);
        // These fixed values are always applied after the copied settings and cannot be changed
        // through this class. Callers wanting other values must set them on the returned options
        // object.
        smartRedactionOptions.Immediate = true;
        // A thread count of 0 is passed as is to the redaction engine, whatever the caller's
        // settings.
        smartRedactionOptions.ThreadCount = 0;
        // No OCR strategy is used, so only the existing text of the pages is searched for the
        // selected kinds of data.
        smartRedactionOptions.OCRStrategy = OCRStrategy.OCRStrategyNone;
        return smartRedactionOptions;
    }
}
