namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
using System.Runtime.Serialization;
using System;
        
        
        [System.Runtime.Serialization.DataContractAttribute(Name="OperationTypeConfiguration", Namespace="http://types.tordatia.com/2018/01/11")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class OperationTypeConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationType OperationTypeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string DescriptionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EnabledField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int MaximumInstancesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int MaximumRunDurationField;
            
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
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.OperationType OperationType {
                get {
                    return this.OperationTypeField;
                }
                set {
                    if ((this.OperationTypeField.Equals(value) != true)) {
                        this.OperationTypeField = value;
                        this.RaisePropertyChanged("OperationType");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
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
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
            public bool Enabled {
                get {
                    return this.EnabledField;
                }
                set {
                    if ((this.EnabledField.Equals(value) != true)) {
                        this.EnabledField = value;
                        this.RaisePropertyChanged("Enabled");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
            public int MaximumInstances {
                get {
                    return this.MaximumInstancesField;
                }
                set {
                    if ((this.MaximumInstancesField.Equals(value) != true)) {
                        this.MaximumInstancesField = value;
                        this.RaisePropertyChanged("MaximumInstances");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
            public int MaximumRunDuration {
                get {
                    return this.MaximumRunDurationField;
                }
                set {
                    if ((this.MaximumRunDurationField.Equals(value) != true)) {
                        this.MaximumRunDurationField = value;
                        this.RaisePropertyChanged("MaximumRunDuration");
                    }
                }
            }
            [field:global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="OutputFormatSpecificSettings", Namespace="http://types.tordatia.com/2013/01/14")]
        [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputFormatSpecificSettings_PDF))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class OutputFormatSpecificSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized]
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
            [field:global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="OutputFormatSpecificSettings_PDF", Namespace="http://types.tordatia.com/2013/01/14")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class OutputFormatSpecificSettings_PDF : Tordatia.GDPictureLibraryWrapper.ServiceReference1.OutputFormatSpecificSettings {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool FastWebViewField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EmbedAllFontsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool SubsetFontsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFViewerPreferences ViewerPreferencesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PostProcessFileField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.NamedDestinationProcessingMode NamedDestinationProcessingModeField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool FastWebView {
                get {
                    return this.FastWebViewField;
                }
                set {
                    if ((this.FastWebViewField.Equals(value) != true)) {
                        this.FastWebViewField = value;
                        this.RaisePropertyChanged("FastWebView");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
            public bool EmbedAllFonts {
                get {
                    return this.EmbedAllFontsField;
                }
                set {
                    if ((this.EmbedAllFontsField.Equals(value) != true)) {
                        this.EmbedAllFontsField = value;
                        this.RaisePropertyChanged("EmbedAllFonts");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
            public bool SubsetFonts {
                get {
                    return this.SubsetFontsField;
                }
                set {
                    if ((this.SubsetFontsField.Equals(value) != true)) {
                        this.SubsetFontsField = value;
                        this.RaisePropertyChanged("SubsetFonts");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFViewerPreferences ViewerPreferences {
                get {
                    return this.ViewerPreferencesField;
                }
                set {
                    if ((object.ReferenceEquals(this.ViewerPreferencesField, value) != true)) {
                        this.ViewerPreferencesField = value;
                        this.RaisePropertyChanged("ViewerPreferences");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
            public bool PostProcessFile {
                get {
                    return this.PostProcessFileField;
                }
                set {
                    if ((this.PostProcessFileField.Equals(value) != true)) {
                        this.PostProcessFileField = value;
                        this.RaisePropertyChanged("PostProcessFile");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.NamedDestinationProcessingMode NamedDestinationProcessingMode {
                get {
                    return this.NamedDestinationProcessingModeField;
                }
                set {
                    if ((this.NamedDestinationProcessingModeField.Equals(value) != true)) {
                        this.NamedDestinationProcessingModeField = value;
                        this.RaisePropertyChanged("NamedDestinationProcessingMode");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="PDFViewerPreferences", Namespace="http://types.tordatia.com/2013/01/14")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class PDFViewerPreferences : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool CenterWindowField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DisplayTitleField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool FitWindowField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool HideMenubarField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool HideToolbarField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool HideWindowUIField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFPageLayout PageLayoutField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFNavigationPane NavigationPaneField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool HideEmptyNavigationPaneField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFPageScalingMode PageScalingModeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool FullScreenField;
            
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
            public bool CenterWindow {
                get {
                    return this.CenterWindowField;
                }
                set {
                    if ((this.CenterWindowField.Equals(value) != true)) {
                        this.CenterWindowField = value;
                        this.RaisePropertyChanged("CenterWindow");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool DisplayTitle {
                get {
                    return this.DisplayTitleField;
                }
                set {
                    if ((this.DisplayTitleField.Equals(value) != true)) {
                        this.DisplayTitleField = value;
                        this.RaisePropertyChanged("DisplayTitle");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool FitWindow {
                get {
                    return this.FitWindowField;
                }
                set {
                    if ((this.FitWindowField.Equals(value) != true)) {
                        this.FitWindowField = value;
                        this.RaisePropertyChanged("FitWindow");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HideMenubar {
                get {
                    return this.HideMenubarField;
                }
                set {
                    if ((this.HideMenubarField.Equals(value) != true)) {
                        this.HideMenubarField = value;
                        this.RaisePropertyChanged("HideMenubar");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HideToolbar {
                get {
                    return this.HideToolbarField;
                }
                set {
                    if ((this.HideToolbarField.Equals(value) != true)) {
                        this.HideToolbarField = value;
                        this.RaisePropertyChanged("HideToolbar");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HideWindowUI {
                get {
                    return this.HideWindowUIField;
                }
                set {
                    if ((this.HideWindowUIField.Equals(value) != true)) {
                        this.HideWindowUIField = value;
                        this.RaisePropertyChanged("HideWindowUI");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFPageLayout PageLayout {
                get {
                    return this.PageLayoutField;
                }
                set {
                    if ((this.PageLayoutField.Equals(value) != true)) {
                        this.PageLayoutField = value;
                        this.RaisePropertyChanged("PageLayout");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFNavigationPane NavigationPane {
                get {
                    return this.NavigationPaneField;
                }
                set {
                    if ((this.NavigationPaneField.Equals(value) != true)) {
                        this.NavigationPaneField = value;
                        this.RaisePropertyChanged("NavigationPane");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
            public bool HideEmptyNavigationPane {
                get {
                    return this.HideEmptyNavigationPaneField;
                }
                set {
                    if ((this.HideEmptyNavigationPaneField.Equals(value) != true)) {
                        this.HideEmptyNavigationPaneField = value;
                        this.RaisePropertyChanged("HideEmptyNavigationPane");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PDFPageScalingMode PageScalingMode {
                get {
                    return this.PageScalingModeField;
                }
                set {
                    if ((this.PageScalingModeField.Equals(value) != true)) {
                        this.PageScalingModeField = value;
                        this.RaisePropertyChanged("PageScalingMode");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
            public bool FullScreen {
                get {
                    return this.FullScreenField;
                }
                set {
                    if ((this.FullScreenField.Equals(value) != true)) {
                        this.FullScreenField = value;
                        this.RaisePropertyChanged("FullScreen");
                    }
                }
            }
            [field:global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="Pdf", Namespace="http://types.tordatia.com/2010/05/17")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class Pdf : Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private byte[] PdfDataField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public byte[] PdfData {
                get {
                    return this.PdfDataField;
                }
                set {
                    if ((object.ReferenceEquals(this.PdfDataField, value) != true)) {
                        this.PdfDataField = value;
                        this.RaisePropertyChanged("PdfData");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingOptions", Namespace="http://types.tordatia.com/2009/10/06")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class ProcessingOptions : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.SourceFile[] SourceFilesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.MergeSettings MergeSettingsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.FileSplitOptions SplitOptionsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.OCRSettings OCRSettingsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.SubscriptionSettings SubscriptionSettingsField;
            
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
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.SourceFile[] SourceFiles {
                get {
                    return this.SourceFilesField;
                }
                set {
                    if ((object.ReferenceEquals(this.SourceFilesField, value) != true)) {
                        this.SourceFilesField = value;
                        this.RaisePropertyChanged("SourceFiles");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.MergeSettings MergeSettings {
                get {
                    return this.MergeSettingsField;
                }
                set {
                    if ((object.ReferenceEquals(this.MergeSettingsField, value) != true)) {
                        this.MergeSettingsField = value;
                        this.RaisePropertyChanged("MergeSettings");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.FileSplitOptions SplitOptions {
                get {
                    return this.SplitOptionsField;
                }
                set {
                    if ((object.ReferenceEquals(this.SplitOptionsField, value) != true)) {
                        this.SplitOptionsField = value;
                        this.RaisePropertyChanged("SplitOptions");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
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
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.SubscriptionSettings SubscriptionSettings {
                get {
                    return this.SubscriptionSettingsField;
                }
                set {
                    if ((object.ReferenceEquals(this.SubscriptionSettingsField, value) != true)) {
                        this.SubscriptionSettingsField = value;
                        this.RaisePropertyChanged("SubscriptionSettings");
                    }
                }
            }
            [field:global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="QRCode", Namespace="http://types.tordatia.com/2010/05/17")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class QRCode : Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string TextField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.ErrorCorrectionLevel ErrorCorrectionLevelField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.BarcodeInputMode InputModeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Tordatia.GDPictureLibraryWrapper.ServiceReference1.QRCodeVersion VersionField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Text {
                get {
                    return this.TextField;
                }
                set {
                    if ((object.ReferenceEquals(this.TextField, value) != true)) {
                        this.TextField = value;
                        this.RaisePropertyChanged("Text");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.ErrorCorrectionLevel ErrorCorrectionLevel {
                get {
                    return this.ErrorCorrectionLevelField;
                }
                set {
                    if ((this.ErrorCorrectionLevelField.Equals(value) != true)) {
                        this.ErrorCorrectionLevelField = value;
                        this.RaisePropertyChanged("ErrorCorrectionLevel");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.BarcodeInputMode InputMode {
                get {
                    return this.InputModeField;
                }
                set {
                    if ((this.InputModeField.Equals(value) != true)) {
                        this.InputModeField = value;
                        this.RaisePropertyChanged("InputMode");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
            public Tordatia.GDPictureLibraryWrapper.ServiceReference1.QRCodeVersion Version {
                get {
                    return this.VersionField;
                }
                set {
                    if ((this.VersionField.Equals(value) != true)) {
                        this.VersionField = value;
                        this.RaisePropertyChanged("Version");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="RegionText", Namespace="http://types.tordatia.com/2013/08/01")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class RegionText : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerialized]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string RegionIdField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int PageNumberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string TextField;
            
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
            public string RegionId {
                get {
                    return this.RegionIdField;
                }
                set {
                    if ((object.ReferenceEquals(this.RegionIdField, value) != true)) {
                        this.RegionIdField = value;
                        this.RaisePropertyChanged("RegionId");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
            public int PageNumber {
                get {
                    return this.PageNumberField;
                }
                set {
                    if ((this.PageNumberField.Equals(value) != true)) {
                        this.PageNumberField = value;
                        this.RaisePropertyChanged("PageNumber");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
            public string Text {
                get {
                    return this.TextField;
                }
                set {
                    if ((object.ReferenceEquals(this.TextField, value) != true)) {
                        this.TextField = value;
                        this.RaisePropertyChanged("Text");
                    }
                }
            }
            [field:global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="Rtf", Namespace="http://types.tordatia.com/2010/05/17")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class Rtf : Tordatia.GDPictureLibraryWrapper.ServiceReference1.Element {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string RtfDataField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string RtfData {
                get {
                    return this.RtfDataField;
                }
                set {
                    if ((object.ReferenceEquals(this.RtfDataField, value) != true)) {
                        this.RtfDataField = value;
                        this.RaisePropertyChanged("RtfData");
                    }
                }
            }
        }
}
