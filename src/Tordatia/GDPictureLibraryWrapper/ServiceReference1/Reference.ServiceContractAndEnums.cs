namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BarcodeType", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data.Graphics")]
    public enum BarcodeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Codabar = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code11 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code32 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code39 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code39Extended = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code93 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code93Extended = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code128 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code128A = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code128B = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Code128C = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GS1Code128 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UPC_A = 12,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BookmarkGenerationOption", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum BookmarkGenerationOption : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Automatic = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanEnum", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum BooleanEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        True = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        False = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CadConversionElementType", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum CadConversionElementType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllLayouts = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NamedLayout = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopView = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BottomView = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LeftView = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RightView = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FrontView = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BackView = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SW_IsometricView = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SE_IsometricView = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NE_IsometricView = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NW_IsometricView = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NamedView = 12,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CadEmptyLayoutDetectionMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum CadEmptyLayoutDetectionMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SkipNone = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SkipEmptyLayouts = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SkipLayoutsWithoutViewports = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CadLayoutSortOrder", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum CadLayoutSortOrder : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ascending = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Descending = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TabOrder = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContentScale", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum ContentScale : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoScale = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FitWidth = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FitHeight = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FitPage = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConversionFidelities", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    [System.FlagsAttribute()]
    public enum ConversionFidelities : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConversionQuality", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum ConversionQuality : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OptimizeForPrint = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OptimizeForOnScreen = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Original = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConversionRange", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum ConversionRange : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VisibleDocuments = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllDocuments = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveDocuments = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentStartPage", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum DocumentStartPage : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Next = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Odd = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Even = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorCorrectionLevel", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data.Graphics")]
    public enum ErrorCorrectionLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quartile = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileSplitType", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum FileSplitType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByNumberOfPages = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByBookmarkLevel = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FontStyle", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data.Graphics")]
    [System.FlagsAttribute()]
    public enum FontStyle : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Regular = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bold = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Italic = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Underline = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Strikeout = 16,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ForceMessageHeaderEncoding", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum ForceMessageHeaderEncoding : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UTF8 = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HAlign", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data.Graphics")]
    public enum HAlign : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Center = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Justify = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HPosition", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data.Graphics")]
    public enum HPosition : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Absolute = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Random = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Center = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HTMLRenderingEngine", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum HTMLRenderingEngine : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebKit = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Chromium = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HTMLScaleMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum HTMLScaleMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FitWidth = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoScale = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FitWidthScaleImagesOnly = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FitWidthScaleWideImagesOnly = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImageQuality", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum ImageQuality : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityDefault = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityVeryLow = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityLow = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityMedium = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityHigh = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityVeryHigh = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageQualityVeryVeryHigh = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MSGBestBodyMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum MSGBestBodyMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Strict = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MSGEmailAddressDisplayMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum MSGEmailAddressDisplayMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NameAndAddress = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Address = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NameAndSMTPAddress = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MSGEmbeddedObjectDisplayMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebServi" +
        "ce.Data")]
    public enum MSGEmbeddedObjectDisplayMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InlineNoScale = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InlineFitWidth = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.tordatia.com/2009/10/06", ConfigurationName="ServiceReference1.DocumentConverterService")]
    public interface DocumentConverterService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/Convert", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ConvertResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ConvertWebServiceFault" +
            "ExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        byte[] Convert(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/Convert", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ConvertResponse")]
        System.Threading.Tasks.Task<byte[]> ConvertAsync(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplyWatermark", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplyWatermarkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplyWatermarkWebSer" +
            "viceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        byte[] ApplyWatermark(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplyWatermark", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplyWatermarkResponse")]
        System.Threading.Tasks.Task<byte[]> ApplyWatermarkAsync(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplySecurity", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplySecurityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplySecurityWebSer" +
            "viceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        byte[] ApplySecurity(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplySecurity", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ApplySecurityResponse")]
        System.Threading.Tasks.Task<byte[]> ApplySecurityAsync(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessChanges", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessChangesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessChangesWebSer" +
            "viceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        byte[] ProcessChanges(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessChanges", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessChangesResponse")]
        System.Threading.Tasks.Task<byte[]> ProcessChangesAsync(byte[] sourceFile, OpenOptions openOptions, ConversionSettings conversionSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessBatch", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessBatchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessBatchWebServi" +
            "ceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        BatchResults ProcessBatch(ProcessingOptions options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessBatch", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ProcessBatchResponse")]
        System.Threading.Tasks.Task<BatchResults> ProcessBatchAsync(ProcessingOptions options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDocumentPropertie" +
            "s", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDocumentPropertiesRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDocumentProperti" +
            "esWebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        GetDocumentPropertiesResult GetDocumentProperties(GetDocumentPropertiesRequest getDocumentPropertiesRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDocumentPropertie" +
            "s", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDocumentPropertiesRespo" +
            "nse")]
        System.Threading.Tasks.Task<GetDocumentPropertiesResult> GetDocumentPropertiesAsync(GetDocumentPropertiesRequest getDocumentPropertiesRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetConfigurat" +
            "ion", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetConfigurationRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetConfiguration" +
            "WebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        Configuration GetConfiguration();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetConfigurat" +
            "ion", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetConfigurationRespons" +
            "e")]
        System.Threading.Tasks.Task<Configuration> GetConfigurationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDiagnostics" +
            "", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDiagnosticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDiagnosticsWebSe" +
            "rviceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        Diagnostics GetDiagnostics(DiagnosticRequestItem[] convertersToDiagnose);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDiagnostics" +
            "", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetDiagnosticsResponse")]
        System.Threading.Tasks.Task<Diagnostics> GetDiagnosticsAsync(DiagnosticRequestItem[] convertersToDiagnose);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetStatus", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetStatusWebServic" +
            "eFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        Status GetStatus(StatusRequest statusRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetStatus", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetStatusResponse")]
        System.Threading.Tasks.Task<Status> GetStatusAsync(StatusRequest statusRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ValidTrialLicense" +
            "", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ValidTrialLicenseResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ValidTrialLic" +
            "enseWebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        bool ValidTrialLicense();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/ValidTrialLic" +
            "ense", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/ValidTrialLicenseResp" +
            "onse")]
        System.Threading.Tasks.Task<bool> ValidTrialLicenseAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetFirstInstalla" +
            "tionDate", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetFirstInstallatio" +
            "nDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetFirstInstal" +
            "lationDateWebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        string GetFirstInstallationDate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetFirstInstalla" +
            "tionDate", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetFirstInstallatio" +
            "nDateResponse")]
        System.Threading.Tasks.Task<string> GetFirstInstallationDateAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetLicenseStatu" +
            "s", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetLicenseStatusRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetLicenseStatus" +
            "WebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        string GetLicenseStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetLicenseStatu" +
            "s", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/GetLicenseStatusRespons" +
            "e")]
        System.Threading.Tasks.Task<string> GetLicenseStatusAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWra" +
            "pper", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWrapperR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWr" +
            "apperWebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        byte[] CallGDPictureWrapper(byte[] sourceFile, OpenOptions openOptions, GDPictureWrapperSettings gDPictureWrapperSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWra" +
            "pper", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWrapperR" +
            "esponse")]
        System.Threading.Tasks.Task<byte[]> CallGDPictureWrapperAsync(byte[] sourceFile, OpenOptions openOptions, GDPictureWrapperSettings gDPictureWrapperSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWra" +
            "pperDirect", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWra" +
            "pperDirectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WebServiceFaultException), Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWr" +
            "apperDirectWebServiceFaultExceptionFault", Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
        byte[] CallGDPictureWrapperDirect(byte[] sourceFile, OpenOptions openOptions, string operation, string arguments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWra" +
            "pperDirect", ReplyAction="http://services.tordatia.com/2009/10/06/DocumentConverterService/CallGDPictureWra" +
            "pperDirectResponse")]
        System.Threading.Tasks.Task<byte[]> CallGDPictureWrapperDirectAsync(byte[] sourceFile, OpenOptions openOptions, string operation, string arguments);
    }
}
