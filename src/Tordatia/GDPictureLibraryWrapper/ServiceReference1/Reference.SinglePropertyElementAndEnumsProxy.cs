namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentSingleProperty", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputFormatSpecificSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputFormatSpecificSettings_PDF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PDFViewerPreferences))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TOCSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NameValuePair[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NameValuePair))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_CommandLineConverter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_WordProcessing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_HTML))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_Cad))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CadConversionElement[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CadConversionElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_MSG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_InfoPath))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InfoPathView[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InfoPathView))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_Image))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_Presentations))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_TIFF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BookmarkMapping[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BookmarkMapping))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCREngineSpecificSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCREngineSpecificSettings_PrimeOCR))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_AccuracyLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_Deskew))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_ImageProcessingOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_LexicalChecking))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_PageQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_PrintType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_AutoZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrimeOCR_ZoneContent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SystemSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TaskMonitorSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_Spreadsheets))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HPosition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VPosition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScaleMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FontStyle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HAlign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VAlign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WordWrap))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeTextLocation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorCorrectionLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeInputMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QRCodeVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PageOrientation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PageType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_PDF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterSpecificSettings_PdfFormsDataImporter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MacroSecurityOption))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputFormat))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConversionRange))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConversionQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PDFProfile))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecurityOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConversionFidelities))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BookmarkGenerationOption))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RevisionsAndCommentsMarkupMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RevisionsAndCommentsDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCRLanguage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PropertyCategories))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WordBuiltInProperties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PdfBuiltInProperties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HTMLScaleMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HTMLRenderingEngine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AuthenticationMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MediaType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CadConversionElementType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CadEmptyLayoutDetectionMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CadLayoutSortOrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MSGPlainTextLineBreaks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MSGBestBodyMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MSGEmailAddressDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MSGEmbeddedObjectDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MSGEmbeddedObjectIconDisplayMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MergeMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnsupportedFileBehaviour))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ForceMessageHeaderEncoding))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PDFConvertAttachmentMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ContentScale))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PresentationsPrintOutputType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PDFPageLayout))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PDFNavigationPane))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PDFPageScalingMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NamedDestinationProcessingMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCRPerformance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCROutputType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TOCLocation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentStartPage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ImageQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WebServiceExceptionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileSplitType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PdfCompression))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PdfColorImageCompression))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EnumsProxy))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCRSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCRRegion[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCRRegion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OCRResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RegionText[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RegionText))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OpenOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConversionSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BookmarkOptions_WordProcessing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BookmarkOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompressionSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WebServiceFaultException))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessingOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceFile[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceFile))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileMergeSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MergeSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileSplitOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchResult[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDocumentPropertiesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentPropertySetting[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentPropertySetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDocumentPropertiesResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentProperty[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentProperty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentArrayProperty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Configuration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterConfiguration[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConverterConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiagnosticRequestItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiagnosticRequestItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Diagnostics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiagnosticResultItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiagnosticResultItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GDPictureWrapperSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnyFileToPDFSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GDPEmailSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GDPHTMLSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GDPTextSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Watermark[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Watermark))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Container))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Element))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Element[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Defaults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LinearBarcode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Ellipse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Rectangle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QRCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Image))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Line))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Rtf))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Pdf))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Text))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubscriptionSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationTypeConfiguration[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationTypeConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusRequestItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusRequestItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Status))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusResultItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusResultItem))]
    public class DocumentSingleProperty : DocumentProperty {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Element", Namespace="http://types.tordatia.com/2010/05/17")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LinearBarcode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Ellipse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Rectangle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QRCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Image))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Line))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Rtf))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Pdf))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Text))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Container))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Watermark))]
    public class Element : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HPosition HPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VPosition VPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ZOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScaleMode ScaleModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScaleXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScaleYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RotationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransparencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LineColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LineWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FillColorField;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public HPosition HPosition {
            get {
                return this.HPositionField;
            }
            set {
                if ((this.HPositionField.Equals(value) != true)) {
                    this.HPositionField = value;
                    this.RaisePropertyChanged("HPosition");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public VPosition VPosition {
            get {
                return this.VPositionField;
            }
            set {
                if ((this.VPositionField.Equals(value) != true)) {
                    this.VPositionField = value;
                    this.RaisePropertyChanged("VPosition");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string X {
            get {
                return this.XField;
            }
            set {
                if ((object.ReferenceEquals(this.XField, value) != true)) {
                    this.XField = value;
                    this.RaisePropertyChanged("X");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Y {
            get {
                return this.YField;
            }
            set {
                if ((object.ReferenceEquals(this.YField, value) != true)) {
                    this.YField = value;
                    this.RaisePropertyChanged("Y");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string Width {
            get {
                return this.WidthField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthField, value) != true)) {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Height {
            get {
                return this.HeightField;
            }
            set {
                if ((object.ReferenceEquals(this.HeightField, value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int ZOrder {
            get {
                return this.ZOrderField;
            }
            set {
                if ((this.ZOrderField.Equals(value) != true)) {
                    this.ZOrderField = value;
                    this.RaisePropertyChanged("ZOrder");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public ScaleMode ScaleMode {
            get {
                return this.ScaleModeField;
            }
            set {
                if ((this.ScaleModeField.Equals(value) != true)) {
                    this.ScaleModeField = value;
                    this.RaisePropertyChanged("ScaleMode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string ScaleX {
            get {
                return this.ScaleXField;
            }
            set {
                if ((object.ReferenceEquals(this.ScaleXField, value) != true)) {
                    this.ScaleXField = value;
                    this.RaisePropertyChanged("ScaleX");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string ScaleY {
            get {
                return this.ScaleYField;
            }
            set {
                if ((object.ReferenceEquals(this.ScaleYField, value) != true)) {
                    this.ScaleYField = value;
                    this.RaisePropertyChanged("ScaleY");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string Rotation {
            get {
                return this.RotationField;
            }
            set {
                if ((object.ReferenceEquals(this.RotationField, value) != true)) {
                    this.RotationField = value;
                    this.RaisePropertyChanged("Rotation");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string Transparency {
            get {
                return this.TransparencyField;
            }
            set {
                if ((object.ReferenceEquals(this.TransparencyField, value) != true)) {
                    this.TransparencyField = value;
                    this.RaisePropertyChanged("Transparency");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string LineColor {
            get {
                return this.LineColorField;
            }
            set {
                if ((object.ReferenceEquals(this.LineColorField, value) != true)) {
                    this.LineColorField = value;
                    this.RaisePropertyChanged("LineColor");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string LineWidth {
            get {
                return this.LineWidthField;
            }
            set {
                if ((object.ReferenceEquals(this.LineWidthField, value) != true)) {
                    this.LineWidthField = value;
                    this.RaisePropertyChanged("LineWidth");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string FillColor {
            get {
                return this.FillColorField;
            }
            set {
                if ((object.ReferenceEquals(this.FillColorField, value) != true)) {
                    this.FillColorField = value;
                    this.RaisePropertyChanged("FillColor");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value), propertyChangedEventHandler);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value), propertyChangedEventHandler);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            var propertyChanged = PropertyChangedEvent;
            if (propertyChanged != null) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumsProxy", Namespace="http://types.tordatia.com/2013/08/01")]
    public class EnumsProxy : ConverterSpecificSettings {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OCRLanguage OCRLanguageProxyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PrimeOCR_AccuracyLevel PrimeOCR_AccuracyLevelProxyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyCategories PropertyCategoriesProxyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WordBuiltInProperties WordBuiltInPropertiesProxyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PdfBuiltInProperties PdfBuiltInPropertiesField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public OCRLanguage OCRLanguageProxy {
            get {
                return this.OCRLanguageProxyField;
            }
            set {
                if ((this.OCRLanguageProxyField.Equals(value) != true)) {
                    this.OCRLanguageProxyField = value;
                    this.RaisePropertyChanged("OCRLanguageProxy");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PrimeOCR_AccuracyLevel PrimeOCR_AccuracyLevelProxy {
            get {
                return this.PrimeOCR_AccuracyLevelProxyField;
            }
            set {
                if ((this.PrimeOCR_AccuracyLevelProxyField.Equals(value) != true)) {
                    this.PrimeOCR_AccuracyLevelProxyField = value;
                    this.RaisePropertyChanged("PrimeOCR_AccuracyLevelProxy");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyCategories PropertyCategoriesProxy {
            get {
                return this.PropertyCategoriesProxyField;
            }
            set {
                if ((this.PropertyCategoriesProxyField.Equals(value) != true)) {
                    this.PropertyCategoriesProxyField = value;
                    this.RaisePropertyChanged("PropertyCategoriesProxy");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WordBuiltInProperties WordBuiltInPropertiesProxy {
            get {
                return this.WordBuiltInPropertiesProxyField;
            }
            set {
                if ((this.WordBuiltInPropertiesProxyField.Equals(value) != true)) {
                    this.WordBuiltInPropertiesProxyField = value;
                    this.RaisePropertyChanged("WordBuiltInPropertiesProxy");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public PdfBuiltInProperties PdfBuiltInProperties {
            get {
                return this.PdfBuiltInPropertiesField;
            }
            set {
                if ((this.PdfBuiltInPropertiesField.Equals(value) != true)) {
                    this.PdfBuiltInPropertiesField = value;
                    this.RaisePropertyChanged("PdfBuiltInProperties");
                }
            }
        }
    }
}
