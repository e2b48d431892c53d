namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnyFileToPDFSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.SerializableAttribute()]
    public class AnyFileToPDFSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int JBIG2PMSThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum LoadOnlyOnePageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum PDFUseDeflateOnJPEGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfCompression PdfBitonalImageCompressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfColorImageCompression PdfColorImageCompressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PdfImageQualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RasterizationDPIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum TiffEnableExifRotateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TimeoutMillisecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GDPEmailSettings GDPEmailSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GDPHTMLSettings GDPHTMLSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GDPTextSettings GDPTextSettingsField;

        /// <summary>
        /// Get or sets any data that is not recognized as belonging to this schema. This extension data may be
        /// present when an older client deserializes newer instance data, and then re-serializes the instance.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int JBIG2PMSThreshold {
            get {
                return this.JBIG2PMSThresholdField;
            }
            set {
                if ((this.JBIG2PMSThresholdField.Equals(value) != true)) {
                    this.JBIG2PMSThresholdField = value;
                    this.RaisePropertyChanged("JBIG2PMSThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum LoadOnlyOnePage {
            get {
                return this.LoadOnlyOnePageField;
            }
            set {
                if ((this.LoadOnlyOnePageField.Equals(value) != true)) {
                    this.LoadOnlyOnePageField = value;
                    this.RaisePropertyChanged("LoadOnlyOnePage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum PDFUseDeflateOnJPEG {
            get {
                return this.PDFUseDeflateOnJPEGField;
            }
            set {
                if ((this.PDFUseDeflateOnJPEGField.Equals(value) != true)) {
                    this.PDFUseDeflateOnJPEGField = value;
                    this.RaisePropertyChanged("PDFUseDeflateOnJPEG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PageRange {
            get {
                return this.PageRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.PageRangeField, value) != true)) {
                    this.PageRangeField = value;
                    this.RaisePropertyChanged("PageRange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfCompression PdfBitonalImageCompression {
            get {
                return this.PdfBitonalImageCompressionField;
            }
            set {
                if ((this.PdfBitonalImageCompressionField.Equals(value) != true)) {
                    this.PdfBitonalImageCompressionField = value;
                    this.RaisePropertyChanged("PdfBitonalImageCompression");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PdfColorImageCompression PdfColorImageCompression {
            get {
                return this.PdfColorImageCompressionField;
            }
            set {
                if ((this.PdfColorImageCompressionField.Equals(value) != true)) {
                    this.PdfColorImageCompressionField = value;
                    this.RaisePropertyChanged("PdfColorImageCompression");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PdfImageQuality {
            get {
                return this.PdfImageQualityField;
            }
            set {
                if ((this.PdfImageQualityField.Equals(value) != true)) {
                    this.PdfImageQualityField = value;
                    this.RaisePropertyChanged("PdfImageQuality");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RasterizationDPI {
            get {
                return this.RasterizationDPIField;
            }
            set {
                if ((this.RasterizationDPIField.Equals(value) != true)) {
                    this.RasterizationDPIField = value;
                    this.RaisePropertyChanged("RasterizationDPI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.BooleanEnum TiffEnableExifRotate {
            get {
                return this.TiffEnableExifRotateField;
            }
            set {
                if ((this.TiffEnableExifRotateField.Equals(value) != true)) {
                    this.TiffEnableExifRotateField = value;
                    this.RaisePropertyChanged("TiffEnableExifRotate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutMilliseconds {
            get {
                return this.TimeoutMillisecondsField;
            }
            set {
                if ((this.TimeoutMillisecondsField.Equals(value) != true)) {
                    this.TimeoutMillisecondsField = value;
                    this.RaisePropertyChanged("TimeoutMilliseconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public GDPEmailSettings GDPEmailSettings {
            get {
                return this.GDPEmailSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.GDPEmailSettingsField, value) != true)) {
                    this.GDPEmailSettingsField = value;
                    this.RaisePropertyChanged("GDPEmailSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public GDPHTMLSettings GDPHTMLSettings {
            get {
                return this.GDPHTMLSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.GDPHTMLSettingsField, value) != true)) {
                    this.GDPHTMLSettingsField = value;
                    this.RaisePropertyChanged("GDPHTMLSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public GDPTextSettings GDPTextSettings {
            get {
                return this.GDPTextSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.GDPTextSettingsField, value) != true)) {
                    this.GDPTextSettingsField = value;
                    this.RaisePropertyChanged("GDPTextSettings");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BatchResult", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.SerializableAttribute()]
    public class BatchResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OCRResult OCRResultField;

        /// <summary>
        /// Get or sets any data that is not recognized as belonging to this schema. This extension data may be
        /// present when an older client deserializes newer instance data, and then re-serializes the instance.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] File {
            get {
                return this.FileField;
            }
            set {
                if ((object.ReferenceEquals(this.FileField, value) != true)) {
                    this.FileField = value;
                    this.RaisePropertyChanged("File");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OCRResult OCRResult {
            get {
                return this.OCRResultField;
            }
            set {
                if ((object.ReferenceEquals(this.OCRResultField, value) != true)) {
                    this.OCRResultField = value;
                    this.RaisePropertyChanged("OCRResult");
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
