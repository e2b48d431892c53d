namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentArrayProperty", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormatSpecificSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormatSpecificSettings_PDF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFViewerPreferences))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.TOCSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.NameValuePair[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.NameValuePair))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_CommandLineConverter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_WordProcessing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_HTML))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Cad))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadConversionElement[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadConversionElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_MSG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_InfoPath))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.InfoPathView[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.InfoPathView))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Image))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Presentations))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_TIFF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkMapping[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkMapping))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCREngineSpecificSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCREngineSpecificSettings_PrimeOCR))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_AccuracyLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_Deskew))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_ImageProcessingOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_LexicalChecking))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_PageQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_PrintType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_AutoZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PrimeOCR_ZoneContent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.SystemSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.TaskMonitorSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Spreadsheets))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.HPosition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.VPosition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ScaleMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.FontStyle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.HAlign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.VAlign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.WordWrap))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BarcodeType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BarcodeTextLocation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ErrorCorrectionLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BarcodeInputMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.QRCodeVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_PDF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_PdfFormsDataImporter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MacroSecurityOption))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormat))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionRange))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFProfile))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.SecurityOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionFidelities))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkGenerationOption))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.RevisionsAndCommentsMarkupMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.RevisionsAndCommentsDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRLanguage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PropertyCategories))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.WordBuiltInProperties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfBuiltInProperties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.HTMLScaleMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.HTMLRenderingEngine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.AuthenticationMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MediaType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadConversionElementType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadEmptyLayoutDetectionMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadLayoutSortOrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MSGPlainTextLineBreaks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MSGBestBodyMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MSGEmailAddressDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MSGEmbeddedObjectDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MSGEmbeddedObjectIconDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MergeMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.UnsupportedFileBehaviour))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ForceMessageHeaderEncoding))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFConvertAttachmentMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ContentScale))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PresentationsPrintOutputType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFPageLayout))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFNavigationPane))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFPageScalingMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.NamedDestinationProcessingMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRPerformance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCROutputType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.TOCLocation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentStartPage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ImageQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.WebServiceExceptionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.FileSplitType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfCompression))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfColorImageCompression))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.EnumsProxy))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRRegion[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRRegion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.RegionText[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.RegionText))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkOptions_WordProcessing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.CompressionSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.WebServiceFaultException))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ProcessingOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.SourceFile[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.SourceFile))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.FileMergeSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.MergeSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.FileSplitOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BatchResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BatchResult[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.BatchResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GetDocumentPropertiesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentPropertySetting[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentPropertySetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GetDocumentPropertiesResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentProperty[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentProperty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentSingleProperty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Configuration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterConfiguration[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DiagnosticRequestItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DiagnosticRequestItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Diagnostics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DiagnosticResultItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DiagnosticResultItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GDPictureWrapperSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.AnyFileToPDFSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GDPEmailSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GDPHTMLSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GDPTextSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Watermark[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Watermark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Container))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Defaults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.LinearBarcode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Ellipse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Rectangle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.QRCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Image))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Line))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Rtf))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Pdf))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Text))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.SubscriptionSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationTypeConfiguration[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationTypeConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusRequestItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusRequestItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Status))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusResultItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusResultItem))]
    public class DocumentArrayProperty : Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentProperty {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object[] ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object[] Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DocumentConverterServiceClient : System.ServiceModel.ClientBase<Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentConverterService>, Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentConverterService {
        
        public DocumentConverterServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] Convert(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.Convert(sourceFile, openOptions, conversionSettings);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConvertAsync(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ConvertAsync(sourceFile, openOptions, conversionSettings);
        }
        
        public byte[] ApplyWatermark(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ApplyWatermark(sourceFile, openOptions, conversionSettings);
        }
        
        public System.Threading.Tasks.Task<byte[]> ApplyWatermarkAsync(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ApplyWatermarkAsync(sourceFile, openOptions, conversionSettings);
        }
        
        public byte[] ApplySecurity(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ApplySecurity(sourceFile, openOptions, conversionSettings);
        }
        
        public System.Threading.Tasks.Task<byte[]> ApplySecurityAsync(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ApplySecurityAsync(sourceFile, openOptions, conversionSettings);
        }
        
        public byte[] ProcessChanges(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ProcessChanges(sourceFile, openOptions, conversionSettings);
        }
        
        public System.Threading.Tasks.Task<byte[]> ProcessChangesAsync(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionSettings conversionSettings) {
            return base.Channel.ProcessChangesAsync(sourceFile, openOptions, conversionSettings);
        }
        
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.BatchResults ProcessBatch(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ProcessingOptions options) {
            return base.Channel.ProcessBatch(options);
        }
        
        public System.Threading.Tasks.Task<Tordatia.GDPictureLibraryWrapper.ServiceReference1.BatchResults> ProcessBatchAsync(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ProcessingOptions options) {
            return base.Channel.ProcessBatchAsync(options);
        }
        
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.GetDocumentPropertiesResult GetDocumentProperties(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GetDocumentPropertiesRequest getDocumentPropertiesRequest) {
            return base.Channel.GetDocumentProperties(getDocumentPropertiesRequest);
        }
        
        public System.Threading.Tasks.Task<Tordatia.GDPictureLibraryWrapper.ServiceReference1.GetDocumentPropertiesResult> GetDocumentPropertiesAsync(Tordatia.GDPictureLibraryWrapper.ServiceReference1.GetDocumentPropertiesRequest getDocumentPropertiesRequest) {
            return base.Channel.GetDocumentPropertiesAsync(getDocumentPropertiesRequest);
        }
        
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.Configuration GetConfiguration() {
            return base.Channel.GetConfiguration();
        }
        
        public System.Threading.Tasks.Task<Tordatia.GDPictureLibraryWrapper.ServiceReference1.Configuration> GetConfigurationAsync() {
            return base.Channel.GetConfigurationAsync();
        }
        
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.Diagnostics GetDiagnostics(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DiagnosticRequestItem[] convertersToDiagnose) {
            return base.Channel.GetDiagnostics(convertersToDiagnose);
        }
        
        public System.Threading.Tasks.Task<Tordatia.GDPictureLibraryWrapper.ServiceReference1.Diagnostics> GetDiagnosticsAsync(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DiagnosticRequestItem[] convertersToDiagnose) {
            return base.Channel.GetDiagnosticsAsync(convertersToDiagnose);
        }
        
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.Status GetStatus(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusRequest statusRequest) {
            return base.Channel.GetStatus(statusRequest);
        }
        
        public System.Threading.Tasks.Task<Tordatia.GDPictureLibraryWrapper.ServiceReference1.Status> GetStatusAsync(Tordatia.GDPictureLibraryWrapper.ServiceReference1.StatusRequest statusRequest) {
            return base.Channel.GetStatusAsync(statusRequest);
        }
        
        public bool ValidTrialLicense() {
            return base.Channel.ValidTrialLicense();
        }
        
        public System.Threading.Tasks.Task<bool> ValidTrialLicenseAsync() {
            return base.Channel.ValidTrialLicenseAsync();
        }
        
        public string GetFirstInstallationDate() {
            return base.Channel.GetFirstInstallationDate();
        }
        
        public System.Threading.Tasks.Task<string> GetFirstInstallationDateAsync() {
            return base.Channel.GetFirstInstallationDateAsync();
        }
        
        public string GetLicenseStatus() {
            return base.Channel.GetLicenseStatus();
        }
        
        public System.Threading.Tasks.Task<string> GetLicenseStatusAsync() {
            return base.Channel.GetLicenseStatusAsync();
        }
        
        public byte[] CallGDPictureWrapper(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.GDPictureWrapperSettings gDPictureWrapperSettings) {
            return base.Channel.CallGDPictureWrapper(sourceFile, openOptions, gDPictureWrapperSettings);
        }
        
        public System.Threading.Tasks.Task<byte[]> CallGDPictureWrapperAsync(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, Tordatia.GDPictureLibraryWrapper.ServiceReference1.GDPictureWrapperSettings gDPictureWrapperSettings) {
            return base.Channel.CallGDPictureWrapperAsync(sourceFile, openOptions, gDPictureWrapperSettings);
        }
        
        public byte[] CallGDPictureWrapperDirect(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, string operation, string arguments) {
            return base.Channel.CallGDPictureWrapperDirect(sourceFile, openOptions, operation, arguments);
        }
        
        public System.Threading.Tasks.Task<byte[]> CallGDPictureWrapperDirectAsync(byte[] sourceFile, Tordatia.GDPictureLibraryWrapper.ServiceReference1.OpenOptions openOptions, string operation, string arguments) {
            return base.Channel.CallGDPictureWrapperDirectAsync(sourceFile, openOptions, operation, arguments);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentProperty", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentArrayProperty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentSingleProperty))]
    public class DocumentProperty : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
                    this.CategoryField = value;
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentPropertySetting", Namespace="http://types.tordatia.com/2009/10/06")]
    public class DocumentPropertySetting : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] NamesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
                    this.CategoryField = value;
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                if ((object.ReferenceEquals(this.NamesField, value) != true)) {
                    this.NamesField = value;
                    this.RaisePropertyChanged("Names");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
