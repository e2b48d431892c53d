namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TOCSettings", Namespace="http://types.tordatia.com/2013/01/14")]
    public class TOCSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemplateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.NameValuePair[] PropertiesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookmarkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.TOCLocation LocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaperSizeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation PageOrientationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageMarginsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MinimumEntriesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentStartPage DocumentStartPageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.HTMLRenderingEngine HtmlRenderingEngineField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebKitViewPortSizeField;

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
        public string Template {
            get {
                return this.TemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateField, value) != true)) {
                    this.TemplateField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473814));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.NameValuePair[] Properties {
            get {
                return this.PropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertiesField, value) != true)) {
                    this.PropertiesField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478471992));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Bookmark {
            get {
                return this.BookmarkField;
            }
            set {
                if ((object.ReferenceEquals(this.BookmarkField, value) != true)) {
                    this.BookmarkField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473797));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.TOCLocation Location {
            get {
                return this.LocationField;
            }
            set {
                if ((this.LocationField.Equals(value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473844));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string PaperSize {
            get {
                return this.PaperSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.PaperSizeField, value) != true)) {
                    this.PaperSizeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478445016));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation PageOrientation {
            get {
                return this.PageOrientationField;
            }
            set {
                if ((this.PageOrientationField.Equals(value) != true)) {
                    this.PageOrientationField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478444328));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string PageMargins {
            get {
                return this.PageMarginsField;
            }
            set {
                if ((object.ReferenceEquals(this.PageMarginsField, value) != true)) {
                    this.PageMarginsField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478444976));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int MinimumEntries {
            get {
                return this.MinimumEntriesField;
            }
            set {
                if ((this.MinimumEntriesField.Equals(value) != true)) {
                    this.MinimumEntriesField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473827));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.DocumentStartPage DocumentStartPage {
            get {
                return this.DocumentStartPageField;
            }
            set {
                if ((this.DocumentStartPageField.Equals(value) != true)) {
                    this.DocumentStartPageField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478472641));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.HTMLRenderingEngine HtmlRenderingEngine {
            get {
                return this.HtmlRenderingEngineField;
            }
            set {
                if ((this.HtmlRenderingEngineField.Equals(value) != true)) {
                    this.HtmlRenderingEngineField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478445163));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string WebKitViewPortSize {
            get {
                return this.WebKitViewPortSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.WebKitViewPortSizeField, value) != true)) {
                    this.WebKitViewPortSizeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478445061));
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskMonitorSettings", Namespace="http://types.tordatia.com/2014/02/06")]
    public class TaskMonitorSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxHungCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxPendingCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxRunDurationField;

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
        public int MaxHungCount {
            get {
                return this.MaxHungCountField;
            }
            set {
                if ((this.MaxHungCountField.Equals(value) != true)) {
                    this.MaxHungCountField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473752));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxPendingCount {
            get {
                return this.MaxPendingCountField;
            }
            set {
                if ((this.MaxPendingCountField.Equals(value) != true)) {
                    this.MaxPendingCountField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473739));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxRunDuration {
            get {
                return this.MaxRunDurationField;
            }
            set {
                if ((this.MaxRunDurationField.Equals(value) != true)) {
                    this.MaxRunDurationField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478473761));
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Text", Namespace="http://types.tordatia.com/2010/05/17")]
    public class Text : Element {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FontFamilyNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FontSizeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.FontStyle FontStyleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.WordWrap WordWrapField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.HAlign HAlignField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.VAlign VAlignField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentField, value) != true)) {
                    this.ContentField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474198));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FontFamilyName {
            get {
                return this.FontFamilyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FontFamilyNameField, value) != true)) {
                    this.FontFamilyNameField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478447015));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FontSize {
            get {
                return this.FontSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.FontSizeField, value) != true)) {
                    this.FontSizeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478446940));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.FontStyle FontStyle {
            get {
                return this.FontStyleField;
            }
            set {
                if ((this.FontStyleField.Equals(value) != true)) {
                    this.FontStyleField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478446923));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.WordWrap WordWrap {
            get {
                return this.WordWrapField;
            }
            set {
                if ((this.WordWrapField.Equals(value) != true)) {
                    this.WordWrapField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478446869));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.HAlign HAlign {
            get {
                return this.HAlignField;
            }
            set {
                if ((this.HAlignField.Equals(value) != true)) {
                    this.HAlignField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478446971));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.VAlign VAlign {
            get {
                return this.VAlignField;
            }
            set {
                if ((this.VAlignField.Equals(value) != true)) {
                    this.VAlignField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478446952));
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Watermark", Namespace="http://types.tordatia.com/2010/05/17")]
    public class Watermark : Container {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation PageOrientationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StartPageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EndPageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageIntervalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageRangeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintOnlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StartSectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EndSectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionRangeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageType PageTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageOrientation PageOrientation {
            get {
                return this.PageOrientationField;
            }
            set {
                if ((this.PageOrientationField.Equals(value) != true)) {
                    this.PageOrientationField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478444328));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartPage {
            get {
                return this.StartPageField;
            }
            set {
                if ((this.StartPageField.Equals(value) != true)) {
                    this.StartPageField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478444522));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int EndPage {
            get {
                return this.EndPageField;
            }
            set {
                if ((this.EndPageField.Equals(value) != true)) {
                    this.EndPageField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478444442));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int PageInterval {
            get {
                return this.PageIntervalField;
            }
            set {
                if ((this.PageIntervalField.Equals(value) != true)) {
                    this.PageIntervalField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478472464));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string PageRange {
            get {
                return this.PageRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.PageRangeField, value) != true)) {
                    this.PageRangeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478454055));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool PrintOnly {
            get {
                return this.PrintOnlyField;
            }
            set {
                if ((this.PrintOnlyField.Equals(value) != true)) {
                    this.PrintOnlyField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474180));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int StartSection {
            get {
                return this.StartSectionField;
            }
            set {
                if ((this.StartSectionField.Equals(value) != true)) {
                    this.StartSectionField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474228));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int EndSection {
            get {
                return this.EndSectionField;
            }
            set {
                if ((this.EndSectionField.Equals(value) != true)) {
                    this.EndSectionField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474215));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string SectionRange {
            get {
                return this.SectionRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionRangeField, value) != true)) {
                    this.SectionRangeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474136));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.PageType PageType {
            get {
                return this.PageTypeField;
            }
            set {
                if ((this.PageTypeField.Equals(value) != true)) {
                    this.PageTypeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474123));
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebServiceFaultException", Namespace="http://types.tordatia.com/2009/10/06")]
    public class WebServiceFaultException : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Tordatia.GDPictureLibraryWrapper.ServiceReference1.WebServiceExceptionType ExceptionTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ExceptionDetailsField;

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
        public Tordatia.GDPictureLibraryWrapper.ServiceReference1.WebServiceExceptionType ExceptionType {
            get {
                return this.ExceptionTypeField;
            }
            set {
                if ((this.ExceptionTypeField.Equals(value) != true)) {
                    this.ExceptionTypeField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478446890));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string[] ExceptionDetails {
            get {
                return this.ExceptionDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionDetailsField, value) != true)) {
                    this.ExceptionDetailsField = value;
                    this.RaisePropertyChanged(decrypt.decryptString(1478474170));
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
