namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings_CommandLineConverter", Namespace="http://types.tordatia.com/2010/11/22")]
    [System.SerializableAttribute()]
    public class ConverterSpecificSettings_CommandLineConverter : ConverterSpecificSettings {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parameter10Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter1 {
            get {
                return this.Parameter1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter1Field, value) != true)) {
                    this.Parameter1Field = value;
                    this.RaisePropertyChanged("Parameter1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter2 {
            get {
                return this.Parameter2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter2Field, value) != true)) {
                    this.Parameter2Field = value;
                    this.RaisePropertyChanged("Parameter2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter3 {
            get {
                return this.Parameter3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter3Field, value) != true)) {
                    this.Parameter3Field = value;
                    this.RaisePropertyChanged("Parameter3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter4 {
            get {
                return this.Parameter4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter4Field, value) != true)) {
                    this.Parameter4Field = value;
                    this.RaisePropertyChanged("Parameter4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter5 {
            get {
                return this.Parameter5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter5Field, value) != true)) {
                    this.Parameter5Field = value;
                    this.RaisePropertyChanged("Parameter5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter6 {
            get {
                return this.Parameter6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter6Field, value) != true)) {
                    this.Parameter6Field = value;
                    this.RaisePropertyChanged("Parameter6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter7 {
            get {
                return this.Parameter7Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter7Field, value) != true)) {
                    this.Parameter7Field = value;
                    this.RaisePropertyChanged("Parameter7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter8 {
            get {
                return this.Parameter8Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter8Field, value) != true)) {
                    this.Parameter8Field = value;
                    this.RaisePropertyChanged("Parameter8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parameter9 {
            get {
                return this.Parameter9Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter9Field, value) != true)) {
                    this.Parameter9Field = value;
                    this.RaisePropertyChanged("Parameter9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string Parameter10 {
            get {
                return this.Parameter10Field;
            }
            set {
                if ((object.ReferenceEquals(this.Parameter10Field, value) != true)) {
                    this.Parameter10Field = value;
                    this.RaisePropertyChanged("Parameter10");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings_HTML", Namespace="http://types.tordatia.com/2010/11/22")]
    [System.SerializableAttribute()]
    public class ConverterSpecificSettings_HTML : ConverterSpecificSettings {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaperSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HTMLScaleMode ScaleModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageMarginsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConversionDelayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClearBrowserCacheField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SplitImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HTMLRenderingEngine HtmlRenderingEngineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebKitViewPortSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuthenticationMode AuthenticationModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MediaType MediaTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableWebKitOfflineModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZoomField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HTMLScaleMode ScaleMode {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int ConversionDelay {
            get {
                return this.ConversionDelayField;
            }
            set {
                if ((this.ConversionDelayField.Equals(value) != true)) {
                    this.ConversionDelayField = value;
                    this.RaisePropertyChanged("ConversionDelay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool ClearBrowserCache {
            get {
                return this.ClearBrowserCacheField;
            }
            set {
                if ((this.ClearBrowserCacheField.Equals(value) != true)) {
                    this.ClearBrowserCacheField = value;
                    this.RaisePropertyChanged("ClearBrowserCache");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool SplitImages {
            get {
                return this.SplitImagesField;
            }
            set {
                if ((this.SplitImagesField.Equals(value) != true)) {
                    this.SplitImagesField = value;
                    this.RaisePropertyChanged("SplitImages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public HTMLRenderingEngine HtmlRenderingEngine {
            get {
                return this.HtmlRenderingEngineField;
            }
            set {
                if ((this.HtmlRenderingEngineField.Equals(value) != true)) {
                    this.HtmlRenderingEngineField = value;
                    this.RaisePropertyChanged("HtmlRenderingEngine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string WebKitViewPortSize {
            get {
                return this.WebKitViewPortSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.WebKitViewPortSizeField, value) != true)) {
                    this.WebKitViewPortSizeField = value;
                    this.RaisePropertyChanged("WebKitViewPortSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public AuthenticationMode AuthenticationMode {
            get {
                return this.AuthenticationModeField;
            }
            set {
                if ((this.AuthenticationModeField.Equals(value) != true)) {
                    this.AuthenticationModeField = value;
                    this.RaisePropertyChanged("AuthenticationMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public MediaType MediaType {
            get {
                return this.MediaTypeField;
            }
            set {
                if ((this.MediaTypeField.Equals(value) != true)) {
                    this.MediaTypeField = value;
                    this.RaisePropertyChanged("MediaType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public bool EnableWebKitOfflineMode {
            get {
                return this.EnableWebKitOfflineModeField;
            }
            set {
                if ((this.EnableWebKitOfflineModeField.Equals(value) != true)) {
                    this.EnableWebKitOfflineModeField = value;
                    this.RaisePropertyChanged("EnableWebKitOfflineMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string Zoom {
            get {
                return this.ZoomField;
            }
            set {
                if ((object.ReferenceEquals(this.ZoomField, value) != true)) {
                    this.ZoomField = value;
                    this.RaisePropertyChanged("Zoom");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings_Image", Namespace="http://types.tordatia.com/2010/11/22")]
    [System.SerializableAttribute()]
    public class ConverterSpecificSettings_Image : ConverterSpecificSettings {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaperSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageMarginsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoRotatePageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ContentScale ScaleModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceFileResolutionField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool AutoRotatePage {
            get {
                return this.AutoRotatePageField;
            }
            set {
                if ((this.AutoRotatePageField.Equals(value) != true)) {
                    this.AutoRotatePageField = value;
                    this.RaisePropertyChanged("AutoRotatePage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public ContentScale ScaleMode {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string SourceFileResolution {
            get {
                return this.SourceFileResolutionField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceFileResolutionField, value) != true)) {
                    this.SourceFileResolutionField = value;
                    this.RaisePropertyChanged("SourceFileResolution");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConverterSpecificSettings_InfoPath", Namespace="http://types.tordatia.com/2010/11/22")]
    [System.SerializableAttribute()]
    public class ConverterSpecificSettings_InfoPath : ConverterSpecificSettings {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StripDotNETCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StripDataObjectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConvertAttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private InfoPathView[] ConversionViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoTrustFormsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProcessFullTrustFormsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseNativePrintEngineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultPaperSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ForcePaperSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PageOrientation DefaultPageOrientationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PageOrientation ForcePageOrientationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] XSNDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MergeMode AttachmentMergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnsupportedFileBehaviour UnsupportedAttachmentBehaviourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BreakMergeOnErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncludeAttachmentTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExcludeAttachmentTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BooleanEnum ProcessRuleSetsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XSNUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XSNPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XSNDomainField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StripDotNETCode {
            get {
                return this.StripDotNETCodeField;
            }
            set {
                if ((this.StripDotNETCodeField.Equals(value) != true)) {
                    this.StripDotNETCodeField = value;
                    this.RaisePropertyChanged("StripDotNETCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool StripDataObjects {
            get {
                return this.StripDataObjectsField;
            }
            set {
                if ((this.StripDataObjectsField.Equals(value) != true)) {
                    this.StripDataObjectsField = value;
                    this.RaisePropertyChanged("StripDataObjects");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool ConvertAttachments {
            get {
                return this.ConvertAttachmentsField;
            }
            set {
                if ((this.ConvertAttachmentsField.Equals(value) != true)) {
                    this.ConvertAttachmentsField = value;
                    this.RaisePropertyChanged("ConvertAttachments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public InfoPathView[] ConversionViews {
            get {
                return this.ConversionViewsField;
            }
            set {
                if ((object.ReferenceEquals(this.ConversionViewsField, value) != true)) {
                    this.ConversionViewsField = value;
                    this.RaisePropertyChanged("ConversionViews");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool AutoTrustForms {
            get {
                return this.AutoTrustFormsField;
            }
            set {
                if ((this.AutoTrustFormsField.Equals(value) != true)) {
                    this.AutoTrustFormsField = value;
                    this.RaisePropertyChanged("AutoTrustForms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool ProcessFullTrustForms {
            get {
                return this.ProcessFullTrustFormsField;
            }
            set {
                if ((this.ProcessFullTrustFormsField.Equals(value) != true)) {
                    this.ProcessFullTrustFormsField = value;
                    this.RaisePropertyChanged("ProcessFullTrustForms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool UseNativePrintEngine {
            get {
                return this.UseNativePrintEngineField;
            }
            set {
                if ((this.UseNativePrintEngineField.Equals(value) != true)) {
                    this.UseNativePrintEngineField = value;
                    this.RaisePropertyChanged("UseNativePrintEngine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string DefaultPaperSize {
            get {
                return this.DefaultPaperSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultPaperSizeField, value) != true)) {
                    this.DefaultPaperSizeField = value;
                    this.RaisePropertyChanged("DefaultPaperSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string ForcePaperSize {
            get {
                return this.ForcePaperSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.ForcePaperSizeField, value) != true)) {
                    this.ForcePaperSizeField = value;
                    this.RaisePropertyChanged("ForcePaperSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public PageOrientation DefaultPageOrientation {
            get {
                return this.DefaultPageOrientationField;
            }
            set {
                if ((this.DefaultPageOrientationField.Equals(value) != true)) {
                    this.DefaultPageOrientationField = value;
                    this.RaisePropertyChanged("DefaultPageOrientation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public PageOrientation ForcePageOrientation {
            get {
                return this.ForcePageOrientationField;
            }
            set {
                if ((this.ForcePageOrientationField.Equals(value) != true)) {
                    this.ForcePageOrientationField = value;
                    this.RaisePropertyChanged("ForcePageOrientation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public byte[] XSNData {
            get {
                return this.XSNDataField;
            }
            set {
                if ((object.ReferenceEquals(this.XSNDataField, value) != true)) {
                    this.XSNDataField = value;
                    this.RaisePropertyChanged("XSNData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public MergeMode AttachmentMergeMode {
            get {
                return this.AttachmentMergeModeField;
            }
            set {
                if ((this.AttachmentMergeModeField.Equals(value) != true)) {
                    this.AttachmentMergeModeField = value;
                    this.RaisePropertyChanged("AttachmentMergeMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public UnsupportedFileBehaviour UnsupportedAttachmentBehaviour {
            get {
                return this.UnsupportedAttachmentBehaviourField;
            }
            set {
                if ((this.UnsupportedAttachmentBehaviourField.Equals(value) != true)) {
                    this.UnsupportedAttachmentBehaviourField = value;
                    this.RaisePropertyChanged("UnsupportedAttachmentBehaviour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public bool BreakMergeOnError {
            get {
                return this.BreakMergeOnErrorField;
            }
            set {
                if ((this.BreakMergeOnErrorField.Equals(value) != true)) {
                    this.BreakMergeOnErrorField = value;
                    this.RaisePropertyChanged("BreakMergeOnError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string IncludeAttachmentTypes {
            get {
                return this.IncludeAttachmentTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.IncludeAttachmentTypesField, value) != true)) {
                    this.IncludeAttachmentTypesField = value;
                    this.RaisePropertyChanged("IncludeAttachmentTypes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string ExcludeAttachmentTypes {
            get {
                return this.ExcludeAttachmentTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExcludeAttachmentTypesField, value) != true)) {
                    this.ExcludeAttachmentTypesField = value;
                    this.RaisePropertyChanged("ExcludeAttachmentTypes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public BooleanEnum ProcessRuleSets {
            get {
                return this.ProcessRuleSetsField;
            }
            set {
                if ((this.ProcessRuleSetsField.Equals(value) != true)) {
                    this.ProcessRuleSetsField = value;
                    this.RaisePropertyChanged("ProcessRuleSets");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string XSNUserName {
            get {
                return this.XSNUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.XSNUserNameField, value) != true)) {
                    this.XSNUserNameField = value;
                    this.RaisePropertyChanged("XSNUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string XSNPassword {
            get {
                return this.XSNPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.XSNPasswordField, value) != true)) {
                    this.XSNPasswordField = value;
                    this.RaisePropertyChanged("XSNPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string XSNDomain {
            get {
                return this.XSNDomainField;
            }
            set {
                if ((object.ReferenceEquals(this.XSNDomainField, value) != true)) {
                    this.XSNDomainField = value;
                    this.RaisePropertyChanged("XSNDomain");
                }
            }
        }
    }
}
