namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Configuration", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.SerializableAttribute()]
    public class Configuration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConversionServerAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterConfiguration[] ConvertersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationTypeConfiguration[] OperationTypesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The conversion server that will fulfill this operation requests.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConversionServerAddress {
            get {
                return this.ConversionServerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ConversionServerAddressField, value) != true)) {
                    this.ConversionServerAddressField = value;
                    this.RaisePropertyChanged("ConversionServerAddress");
                }
            }
        }
        
        /// <summary>
        /// This array lists all converters that can be used with this operation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterConfiguration[] Converters {
            get {
                return this.ConvertersField;
            }
            set {
                if ((object.ReferenceEquals(this.ConvertersField, value) != true)) {
                    this.ConvertersField = value;
                    this.RaisePropertyChanged("Converters");
                }
            }
        }
        
        /// <summary>
        /// A list of all operation types availabel with the Microsoft Word Conversion service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationTypeConfiguration[] OperationTypes {
            get {
                return this.OperationTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.OperationTypesField, value) != true)) {
                    this.OperationTypesField = value;
                    this.RaisePropertyChanged("OperationTypes");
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
    
    /// <summary>
    /// Defines how an element is placed on a page.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Container", Namespace="http://types.tordatia.com/2010/05/17")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.Watermark))]
    [System.SerializableAttribute()]
    public class Container : Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element[] ElementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.Defaults DefaultsField;
        
        /// <summary>
        /// An array containing elements that can be added to a pdf or office document.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element[] Elements {
            get {
                return this.ElementsField;
            }
            set {
                if ((object.ReferenceEquals(this.ElementsField, value) != true)) {
                    this.ElementsField = value;
                    this.RaisePropertyChanged("Elements");
                }
            }
        }
        
        /// <summary>
        /// Holds the default alignment and offset options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.Defaults Defaults {
            get {
                return this.DefaultsField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultsField, value) != true)) {
                    this.DefaultsField = value;
                    this.RaisePropertyChanged("Defaults");
                }
            }
        }
    }
    
    /// <summary>
    /// Holds the all possible options that can be applied to a conversion job.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConversionSettings", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.SerializableAttribute()]
    public class ConversionSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormat FormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StartPageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EndPageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionRange RangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionQuality QualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFProfile PDFProfileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.SecurityOptions SecurityOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionFidelities FidelityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkGenerationOption GenerateBookmarksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.Watermark[] WatermarksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation PageOrientationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings ConverterSpecificSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormatSpecificSettings OutputFormatSpecificSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRSettings OCRSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.TOCSettings TOCSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.CompressionSettings CompressionSettingsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The format to use for conversion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormat Format {
            get {
                return this.FormatField;
            }
            set {
                if ((this.FormatField.Equals(value) != true)) {
                    this.FormatField = value;
                    this.RaisePropertyChanged("Format");
                }
            }
        }
        
        /// <summary>
        /// The first page to convert. This field is only used if <code>Range</code> is set to <code>StartEnd</code>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartPage {
            get {
                return this.StartPageField;
            }
            set {
                if ((this.StartPageField.Equals(value) != true)) {
                    this.StartPageField = value;
                    this.RaisePropertyChanged("StartPage");
                }
            }
        }
        
        /// <summary>
        /// The last page to convert. This field is only used if <code>Range</code> is set to <code>StartEnd</code>.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int EndPage {
            get {
                return this.EndPageField;
            }
            set {
                if ((this.EndPageField.Equals(value) != true)) {
                    this.EndPageField = value;
                    this.RaisePropertyChanged("EndPage");
                }
            }
        }
        
        /// <summary>
        /// Determines the conversion range.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionRange Range {
            get {
                return this.RangeField;
            }
            set {
                if ((this.RangeField.Equals(value) != true)) {
                    this.RangeField = value;
                    this.RaisePropertyChanged("Range");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionQuality Quality {
            get {
                return this.QualityField;
            }
            set {
                if ((this.QualityField.Equals(value) != true)) {
                    this.QualityField = value;
                    this.RaisePropertyChanged("Quality");
                }
            }
        }
        
        /// <summary>
        /// Should the output PDF file be compliant with a particular PDF standard?
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFProfile PDFProfile {
            get {
                return this.PDFProfileField;
            }
            set {
                if ((this.PDFProfileField.Equals(value) != true)) {
                    this.PDFProfileField = value;
                    this.RaisePropertyChanged("PDFProfile");
                }
            }
        }
        
        /// <summary>
        /// A password for opening the output PDF file or for PDF to *.* conversions if the PDF file is password protected.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string OpenPassword {
            get {
                return this.OpenPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.OpenPasswordField, value) != true)) {
                    this.OpenPasswordField = value;
                    this.RaisePropertyChanged("OpenPassword");
                }
            }
        }
        
        /// <summary>
        /// A password to open the output PDF with full rights and permissions.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string OwnerPassword {
            get {
                return this.OwnerPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerPasswordField, value) != true)) {
                    this.OwnerPasswordField = value;
                    this.RaisePropertyChanged("OwnerPassword");
                }
            }
        }
        
        /// <summary>
        /// This parameter is used to set permissions for output PDF.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.SecurityOptions SecurityOptions {
            get {
                return this.SecurityOptionsField;
            }
            set {
                if ((this.SecurityOptionsField.Equals(value) != true)) {
                    this.SecurityOptionsField = value;
                    this.RaisePropertyChanged("SecurityOptions");
                }
            }
        }
        
        /// <summary>
        /// This parameter specifies the minimum level of fidelity.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionFidelities Fidelity {
            get {
                return this.FidelityField;
            }
            set {
                if ((this.FidelityField.Equals(value) != true)) {
                    this.FidelityField = value;
                    this.RaisePropertyChanged("Fidelity");
                }
            }
        }
        
        /// <summary>
        /// Specifies if bookmarks should be generated for the output PDF.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.BookmarkGenerationOption GenerateBookmarks {
            get {
                return this.GenerateBookmarksField;
            }
            set {
                if ((this.GenerateBookmarksField.Equals(value) != true)) {
                    this.GenerateBookmarksField = value;
                    this.RaisePropertyChanged("GenerateBookmarks");
                }
            }
        }
        
        /// <summary>
        /// An array of watermarks to add to output document.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.Watermark[] Watermarks {
            get {
                return this.WatermarksField;
            }
            set {
                if ((object.ReferenceEquals(this.WatermarksField, value) != true)) {
                    this.WatermarksField = value;
                    this.RaisePropertyChanged("Watermarks");
                }
            }
        }
        
        /// <summary>
        /// Specifies the default orientation for all pages in output PDF.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation PageOrientation {
            get {
                return this.PageOrientationField;
            }
            set {
                if ((this.PageOrientationField.Equals(value) != true)) {
                    this.PageOrientationField = value;
                    this.RaisePropertyChanged("PageOrientation");
                }
            }
        }
        
        /// <summary>
        /// Apply converter specific settings such as image quality or Microsoft Word specific options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings ConverterSpecificSettings {
            get {
                return this.ConverterSpecificSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.ConverterSpecificSettingsField, value) != true)) {
                    this.ConverterSpecificSettingsField = value;
                    this.RaisePropertyChanged("ConverterSpecificSettings");
                }
            }
        }
        
        /// <summary>
        /// Apply file type specific settings to further specify how the output document should be created.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormatSpecificSettings OutputFormatSpecificSettings {
            get {
                return this.OutputFormatSpecificSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.OutputFormatSpecificSettingsField, value) != true)) {
                    this.OutputFormatSpecificSettingsField = value;
                    this.RaisePropertyChanged("OutputFormatSpecificSettings");
                }
            }
        }
        
        /// <summary>
        /// Configures the OCR step that is performed if any of the input pages is considered to be an image page.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRSettings OCRSettings {
            get {
                return this.OCRSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.OCRSettingsField, value) != true)) {
                    this.OCRSettingsField = value;
                    this.RaisePropertyChanged("OCRSettings");
                }
            }
        }
        
        /// <summary>
        /// Configures the Table of Contents creation process.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.TOCSettings TOCSettings {
            get {
                return this.TOCSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.TOCSettingsField, value) != true)) {
                    this.TOCSettingsField = value;
                    this.RaisePropertyChanged("TOCSettings");
                }
            }
        }
        
        /// <summary>
        /// Configures a number of options that can be  used to reduce the output file size
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.CompressionSettings CompressionSettings {
            get {
                return this.CompressionSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.CompressionSettingsField, value) != true)) {
                    this.CompressionSettingsField = value;
                    this.RaisePropertyChanged("CompressionSettings");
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
    
    /// <summary>
    /// This class holds information on a converter
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterConfiguration", Namespace="http://types.tordatia.com/2009/10/06")]
    [System.SerializableAttribute()]
    public class ConverterConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConverterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionFidelities SupportedFidelityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SupportedFileExtensionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SupportedOutputFormatsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The name of the converter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConverterName {
            get {
                return this.ConverterNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ConverterNameField, value) != true)) {
                    this.ConverterNameField = value;
                    this.RaisePropertyChanged("ConverterName");
                }
            }
        }
        
        /// <summary>
        /// The fidelity supported by this converter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConversionFidelities SupportedFidelity {
            get {
                return this.SupportedFidelityField;
            }
            set {
                if ((this.SupportedFidelityField.Equals(value) != true)) {
                    this.SupportedFidelityField = value;
                    this.RaisePropertyChanged("SupportedFidelity");
                }
            }
        }
        
        /// <summary>
        /// The file extensions supported by this converter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SupportedFileExtensions {
            get {
                return this.SupportedFileExtensionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportedFileExtensionsField, value) != true)) {
                    this.SupportedFileExtensionsField = value;
                    this.RaisePropertyChanged("SupportedFileExtensions");
                }
            }
        }
        
        /// <summary>
        /// A description of the converter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// A list of document format this converter can create.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string[] SupportedOutputFormats {
            get {
                return this.SupportedOutputFormatsField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportedOutputFormatsField, value) != true)) {
                    this.SupportedOutputFormatsField = value;
                    this.RaisePropertyChanged("SupportedOutputFormats");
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
    
    /// <summary>
    /// Describes a group of converter specific settings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings", Namespace="http://types.tordatia.com/2010/11/22")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_CommandLineConverter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_WordProcessing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_HTML))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Cad))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_MSG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_InfoPath))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Image))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Presentations))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_TIFF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_Spreadsheets))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_PDF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings_PdfFormsDataImporter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tordatia.GDPictureLibraryWrapper.ServiceReference1.EnumsProxy))]
    [System.SerializableAttribute()]
    public class ConverterSpecificSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    /// <summary>
    /// This class holds the setting specific the CAD files.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings_Cad", Namespace="http://types.tordatia.com/2010/11/22")]
    [System.SerializableAttribute()]
    public class ConverterSpecificSettings_Cad : Tordatia.GDPictureLibraryWrapper.ServiceReference1.ConverterSpecificSettings {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaperSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackgroundColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ForegroundColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadConversionElement[] CadConversionElementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageMarginsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadEmptyLayoutDetectionMode EmptyLayoutDetectionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadLayoutSortOrder LayoutSortOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalReferencesField;
        
        /// <summary>
        /// The size of the paper when adding empty pages or when using a raster based output format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaperSize {
            get {
                return this.PaperSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.PaperSizeField, value) != true)) {
                    this.PaperSizeField = value;
                    this.RaisePropertyChanged("PaperSize");
                }
            }
        }
        
        /// <summary>
        /// The RGB value corresponding to the background color.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string BackgroundColor {
            get {
                return this.BackgroundColorField;
            }
            set {
                if ((object.ReferenceEquals(this.BackgroundColorField, value) != true)) {
                    this.BackgroundColorField = value;
                    this.RaisePropertyChanged("BackgroundColor");
                }
            }
        }
        
        /// <summary>
        /// RGB value corresponding to the foreground color of the CAD drawing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string ForegroundColor {
            get {
                return this.ForegroundColorField;
            }
            set {
                if ((object.ReferenceEquals(this.ForegroundColorField, value) != true)) {
                    this.ForegroundColorField = value;
                    this.RaisePropertyChanged("ForegroundColor");
                }
            }
        }
        
        /// <summary>
        /// Specify if annotations should be rendered.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadConversionElement[] CadConversionElements {
            get {
                return this.CadConversionElementsField;
            }
            set {
                if ((object.ReferenceEquals(this.CadConversionElementsField, value) != true)) {
                    this.CadConversionElementsField = value;
                    this.RaisePropertyChanged("CadConversionElements");
                }
            }
        }
        
        /// <summary>
        /// Allows adding a margin around the drawing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string PageMargins {
            get {
                return this.PageMarginsField;
            }
            set {
                if ((object.ReferenceEquals(this.PageMarginsField, value) != true)) {
                    this.PageMarginsField = value;
                    this.RaisePropertyChanged("PageMargins");
                }
            }
        }
        
        /// <summary>
        /// Determines if empty layouts / views should exported to separate pages.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadEmptyLayoutDetectionMode EmptyLayoutDetectionMode {
            get {
                return this.EmptyLayoutDetectionModeField;
            }
            set {
                if ((this.EmptyLayoutDetectionModeField.Equals(value) != true)) {
                    this.EmptyLayoutDetectionModeField = value;
                    this.RaisePropertyChanged("EmptyLayoutDetectionMode");
                }
            }
        }
        
        /// <summary>
        /// Defines the sort order for layouts or views.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.CadLayoutSortOrder LayoutSortOrder {
            get {
                return this.LayoutSortOrderField;
            }
            set {
                if ((this.LayoutSortOrderField.Equals(value) != true)) {
                    this.LayoutSortOrderField = value;
                    this.RaisePropertyChanged("LayoutSortOrder");
                }
            }
        }
        
        /// <summary>
        /// An zip archive containing any referenced external files. E.g. *.xref files.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string ExternalReferences {
            get {
                return this.ExternalReferencesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExternalReferencesField, value) != true)) {
                    this.ExternalReferencesField = value;
                    this.RaisePropertyChanged("ExternalReferences");
                }
            }
        }
    }
}
