/*
 * Declares service data contracts that have no members, all under one XML namespace, each with a
 * contract name equal to its CLR name. The enums use int as their underlying type and define no
 * values, so the contract serializer cannot write any of their values. The classes carry no data
 * members, so they serialize as empty elements.
 */
namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    // Data contracts of the document converter service that the generated client refers to and
    // that were not generated with it. No member of them is used by this program.
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MSGEmbeddedObjectIconDisplayMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum MSGEmbeddedObjectIconDisplayMode : int {
    }
    
    /// <summary>
    /// With no members, default(MSGPlainTextLineBreaks) is 0, a value that has no name, so ToString
    /// on it gives "0".
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MSGPlainTextLineBreaks", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum MSGPlainTextLineBreaks : int {
    }
    
    /// <summary>
    /// Enum.GetValues returns an empty array for this type, so any loop over its values runs zero
    /// times.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MediaType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum MediaType : int {
    }
    
    /// <summary>
    /// Enum.IsDefined is false for every value of this type, the default 0 included.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MergeMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum MergeMode : int {
    }
    
    /// <summary>
    /// A cast such as (NamedDestinationProcessingMode)3 compiles and holds 3, because an enum may
    /// hold any value of its underlying int.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="NamedDestinationProcessingMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum NamedDestinationProcessingMode : int {
    }
    
    /// <summary>
    /// DataContractSerializer writes only enum values marked with EnumMember, and this type has
    /// none, so writing any value throws a SerializationException.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OCRLanguage", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum OCRLanguage : int {
    }
    
    /// <summary>
    /// Enum.TryParse with any name returns false here, while a numeric string such as "2" still
    /// parses to the value 2.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum OperationType : int {
    }
    
    /// <summary>
    /// The contract name given to the attribute equals the type name, so the wire name is the same
    /// as it would be with Name left unset.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputFormat", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum OutputFormat : int {
    }
    
    /// <summary>
    /// The name and the namespace together identify a contract, and every contract here shares this
    /// namespace, so a new contract needs a name that no other one uses.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PDFConvertAttachmentMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PDFConvertAttachmentMode : int {
    }
    
    /// <summary>
    /// The type is not marked with FlagsAttribute, so a value combined with | is a plain int whose
    /// ToString prints only the number.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PDFNavigationPane", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PDFNavigationPane : int {
    }
    
    /// <summary>
    /// The ": int" only restates the default underlying type. Changing it would change the range of
    /// values the type can hold.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PDFPageLayout", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PDFPageLayout : int {
    }
    
    /// <summary>
    /// A field of this type left unassigned holds 0, which matches no named member because none
    /// exist.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PDFPageScalingMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PDFPageScalingMode : int {
    }
    
    /// <summary>
    /// A switch over this type can only use constants cast from int, because there are no member
    /// names to write cases with.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PDFProfile", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PDFProfile : int {
    }
    
    /// <summary>
    /// Reading a contract value of this type fails as well, because there is no EnumMember name to
    /// map the incoming text to.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PageOrientation", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PageOrientation : int {
    }
    
    /// <summary>
    /// Each member added here also needs EnumMember; without that attribute the member stays
    /// outside the data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PageType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PageType : int {
    }
    
    /// <summary>
    /// Enum.GetNames returns an empty array, so no lookup by name can succeed for this type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PdfBuiltInProperties", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PdfBuiltInProperties : int {
    }
    
    /// <summary>
    /// Values compare by their underlying int, so (PdfColorImageCompression)1 &gt;
    /// default(PdfColorImageCompression) is true.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PdfColorImageCompression", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PdfColorImageCompression : int {
    }
    
    /// <summary>
    /// Converting to int and back loses nothing for any int, because the underlying type is int
    /// itself.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PdfCompression", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PdfCompression : int {
    }
    
    /// <summary>
    /// Enum.GetName returns null for every value, because no value has a name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PresentationsPrintOutputType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PresentationsPrintOutputType : int {
    }
    
    /// <summary>
    /// This is one of several PrimeOCR_ contracts in this file. All of them are empty in the same
    /// way, and none refers to another.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_AccuracyLevel", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_AccuracyLevel : int {
    }
    
    /// <summary>
    /// Enum.Format with format "G" prints the number, because no name matches any value.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyCategories", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PropertyCategories : int {
    }
    
    /// <summary>
    /// Every int from int.MinValue to int.MaxValue fits, since the range is that of the underlying
    /// int.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QRCodeVersion", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum QRCodeVersion : int {
    }
    
    /// <summary>
    /// Enum.Parse with any name throws ArgumentException here, because there is no name to match.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ScaleMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum ScaleMode : int {
    }
    
    /// <summary>
    /// HasFlag works on the raw bits even without FlagsAttribute, so (SecurityOptions)3 has the
    /// flag (SecurityOptions)1.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityOptions", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum SecurityOptions : int {
    }
    
    /// <summary>
    /// The attribute takes effect only when the type goes through DataContractSerializer;
    /// XmlSerializer ignores it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TOCLocation", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum TOCLocation : int {
    }
    
    /// <summary>
    /// A nullable UnsupportedFileBehaviour? can stand for "not set", since no member of the enum
    /// itself is set aside for that.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="UnsupportedFileBehaviour", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum UnsupportedFileBehaviour : int {
    }
    
    /// <summary>
    /// Equality compares the underlying int, so two casts of the same number are always equal.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="VAlign", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum VAlign : int {
    }
    
    /// <summary>
    /// Code that also imports another type named VPosition must qualify this one with its
    /// namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="VPosition", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum VPosition : int {
    }
    
    /// <summary>
    /// Any contract member typed as this enum would fail to serialize whatever its value, the
    /// default 0 included.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="WebServiceExceptionType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum WebServiceExceptionType : int {
    }
    
    /// <summary>
    /// Members added here with explicit values keep their numbers on the wire even if their order
    /// in the source changes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="WordBuiltInProperties", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum WordBuiltInProperties : int {
    }
    
    /// <summary>
    /// default(WordWrap) and (WordWrap)0 are the same value, and neither has a name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="WordWrap", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum WordWrap : int {
    }
    
    /// <summary>
    /// The attribute's Namespace is an XML namespace name written on the wire, not a location the
    /// program fetches.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MacroSecurityOption", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum MacroSecurityOption : int {
    }
    
    /// <summary>
    /// Enum.IsDefined(typeof(OCROutputType), 0) is false, so a check with IsDefined rejects even
    /// the default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OCROutputType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum OCROutputType : int {
    }
    
    /// <summary>
    /// Convert.ToInt32 on a boxed value of this type returns the stored int, whatever that int is.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OCRPerformance", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum OCRPerformance : int {
    }
    
    /// <summary>
    /// Any value held in this type prints as its number in logs, because ToString finds no member
    /// name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationStatus", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum OperationStatus : int {
    }
    
    /// <summary>
    /// The underscore is part of both the CLR name and the contract name, so the wire name keeps
    /// it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_AutoZone", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_AutoZone : int {
    }
    
    /// <summary>
    /// It has the same empty shape as the other PrimeOCR_ enums, and giving it members does not
    /// affect them.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_Deskew", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_Deskew : int {
    }
    
    /// <summary>
    /// With no FlagsAttribute, ToString on a combined value such as
    /// (PrimeOCR_ImageProcessingOptions)5 prints "5" rather than a list of names.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_ImageProcessingOptions", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_ImageProcessingOptions : int {
    }
    
    /// <summary>
    /// Enum.TryParse on an empty string returns false, so empty input never parses to the default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_LexicalChecking", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_LexicalChecking : int {
    }
    
    /// <summary>
    /// The ++ operator is defined on enums and adds 1 to the underlying int, so
    /// (PrimeOCR_PageQuality)0 becomes (PrimeOCR_PageQuality)1.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_PageQuality", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_PageQuality : int {
    }
    
    /// <summary>
    /// Enum.GetUnderlyingType returns System.Int32 for this type, as the ": int" states.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_PrintType", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_PrintType : int {
    }
    
    /// <summary>
    /// A value cast from an int is never checked against names, so any number is accepted.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PrimeOCR_ZoneContent", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum PrimeOCR_ZoneContent : int {
    }
    
    /// <summary>
    /// This enum and the markup mode below are separate types, so one cannot be assigned to the
    /// other without a cast.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RevisionsAndCommentsDisplayMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum RevisionsAndCommentsDisplayMode : int {
    }
    
    /// <summary>
    /// This is the last of the empty enums. The data contract classes that follow have no members
    /// and share the same namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RevisionsAndCommentsMarkupMode", Namespace="http://types.tordatia.com/2009/10/06")]
    public enum RevisionsAndCommentsMarkupMode : int {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CadConversionElement", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class CadConversionElement {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CompressionSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class CompressionSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Defaults", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Defaults {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FileSplitOptions", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class FileSplitOptions {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GDPEmailSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class GDPEmailSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GDPHTMLSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class GDPHTMLSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GDPTextSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class GDPTextSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="InfoPathView", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class InfoPathView {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MergeSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class MergeSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NameValuePair", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class NameValuePair {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OCRResult", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class OCRResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OCRSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class OCRSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceFile", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class SourceFile {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscriptionSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class SubscriptionSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BatchResults", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class BatchResults {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BookmarkMapping", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class BookmarkMapping {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BookmarkOptions", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class BookmarkOptions {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticRequestItem", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class DiagnosticRequestItem {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticResultItem", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class DiagnosticResultItem {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Diagnostics", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Diagnostics {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FileMergeSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class FileMergeSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GDPictureWrapperSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class GDPictureWrapperSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetDocumentPropertiesRequest", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class GetDocumentPropertiesRequest {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GetDocumentPropertiesResult", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class GetDocumentPropertiesResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OCREngineSpecificSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class OCREngineSpecificSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OCRRegion", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class OCRRegion {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OpenOptions", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class OpenOptions {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Status", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Status {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusRequest", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class StatusRequest {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusRequestItem", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class StatusRequestItem {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusResultItem", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class StatusResultItem {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class SystemSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BookmarkOptions_WordProcessing", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class BookmarkOptions_WordProcessing : BookmarkOptions {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings_WordProcessing", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class ConverterSpecificSettings_WordProcessing : ConverterSpecificSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OCREngineSpecificSettings_PrimeOCR", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class OCREngineSpecificSettings_PrimeOCR : OCREngineSpecificSettings {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Ellipse", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Ellipse : Element {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Image", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Image : Element {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Line", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Line : Element {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LinearBarcode", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class LinearBarcode : Element {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Rectangle", Namespace="http://types.tordatia.com/2009/10/06")]
    public partial class Rectangle : Element {
    }
    
}
