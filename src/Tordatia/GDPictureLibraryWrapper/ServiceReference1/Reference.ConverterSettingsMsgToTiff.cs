using System.Runtime.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ConverterSpecificSettings_MSG", Namespace = "http://types.tordatia.com/2010/11/22")]
    public class ConverterSpecificSettings_MSG : ConverterSpecificSettings
    {
        [OptionalFieldAttribute()]
        private bool ConvertAttachmentsField;

        [OptionalFieldAttribute()]
        private string PaperSizeField;

        [OptionalFieldAttribute()]
        private HTMLScaleMode HTMLScaleModeField;

        [OptionalFieldAttribute()]
        private MSGPlainTextLineBreaks PlainTextLineBreaksField;

        [OptionalFieldAttribute()]
        private MSGBestBodyMode BestBodyModeField;

        [OptionalFieldAttribute()]
        private MSGEmailAddressDisplayMode EmailAddressDisplayModeField;

        [OptionalFieldAttribute()]
        private MSGEmailAddressDisplayMode FromEmailAddressDisplayModeField;

        [OptionalFieldAttribute()]
        private bool DisplayAttachmentSummaryField;

        [OptionalFieldAttribute()]
        private bool BreakOnUnsupportedAttachmentField;

        [OptionalFieldAttribute()]
        private bool BreakOnUnsupportedEmbeddedObjectField;

        [OptionalFieldAttribute()]
        private MSGEmbeddedObjectDisplayMode EmbeddedObjectDisplayModeField;

        [OptionalFieldAttribute()]
        private MSGEmbeddedObjectIconDisplayMode EmbeddedObjectIconDisplayModeField;

        [OptionalFieldAttribute()]
        private decimal EmbeddedObjectScalePercentageField;

        [OptionalFieldAttribute()]
        private string SentDateMissingDisplayModeField;

        [OptionalFieldAttribute()]
        private HTMLRenderingEngine HtmlRenderingEngineField;

        [OptionalFieldAttribute()]
        private string WebKitViewPortSizeField;

        [OptionalFieldAttribute()]
        private bool EnableWebKitOfflineModeField;

        [OptionalFieldAttribute()]
        private string PageMarginsField;

        [OptionalFieldAttribute()]
        private MergeMode AttachmentMergeModeField;

        [OptionalFieldAttribute()]
        private UnsupportedFileBehaviour UnsupportedAttachmentBehaviourField;

        [OptionalFieldAttribute()]
        private bool BreakMergeOnErrorField;

        [OptionalFieldAttribute()]
        private ForceMessageHeaderEncoding ForceMessageHeaderEncodingField;

        [OptionalFieldAttribute()]
        private int MinimumImageAttachmentDimensionField;

        [OptionalFieldAttribute()]
        private string IncludeAttachmentTypesField;

        [OptionalFieldAttribute()]
        private string ExcludeAttachmentTypesField;

        [DataMemberAttribute()]
        public bool ConvertAttachments
        {
            get
            {
                return this.ConvertAttachmentsField;
            }
            set
            {
                if ((this.ConvertAttachmentsField.Equals(value) != true))
                {
                    this.ConvertAttachmentsField = value;
                    this.RaisePropertyChanged("ConvertAttachments");
                }
            }
        }

        [DataMemberAttribute()]
        public string PaperSize
        {
            get
            {
                return this.PaperSizeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PaperSizeField, value) != true))
                {
                    this.PaperSizeField = value;
                    this.RaisePropertyChanged("PaperSize");
                }
            }
        }

        [DataMemberAttribute(Order = 2)]
        public HTMLScaleMode HTMLScaleMode
        {
            get
            {
                return this.HTMLScaleModeField;
            }
            set
            {
                if ((this.HTMLScaleModeField.Equals(value) != true))
                {
                    this.HTMLScaleModeField = value;
                    this.RaisePropertyChanged("HTMLScaleMode");
                }
            }
        }

        [DataMemberAttribute(Order = 3)]
        public MSGPlainTextLineBreaks PlainTextLineBreaks
        {
            get
            {
                return this.PlainTextLineBreaksField;
            }
            set
            {
                if ((this.PlainTextLineBreaksField.Equals(value) != true))
                {
                    this.PlainTextLineBreaksField = value;
                    this.RaisePropertyChanged("PlainTextLineBreaks");
                }
            }
        }

        [DataMemberAttribute(Order = 4)]
        public MSGBestBodyMode BestBodyMode
        {
            get
            {
                return this.BestBodyModeField;
            }
            set
            {
                if ((this.BestBodyModeField.Equals(value) != true))
                {
                    this.BestBodyModeField = value;
                    this.RaisePropertyChanged("BestBodyMode");
                }
            }
        }

        [DataMemberAttribute(Order = 5)]
        public MSGEmailAddressDisplayMode EmailAddressDisplayMode
        {
            get
            {
                return this.EmailAddressDisplayModeField;
            }
            set
            {
                if ((this.EmailAddressDisplayModeField.Equals(value) != true))
                {
                    this.EmailAddressDisplayModeField = value;
                    this.RaisePropertyChanged("EmailAddressDisplayMode");
                }
            }
        }

        [DataMemberAttribute(Order = 6)]
        public MSGEmailAddressDisplayMode FromEmailAddressDisplayMode
        {
            get
            {
                return this.FromEmailAddressDisplayModeField;
            }
            set
            {
                if ((this.FromEmailAddressDisplayModeField.Equals(value) != true))
                {
                    this.FromEmailAddressDisplayModeField = value;
                    this.RaisePropertyChanged("FromEmailAddressDisplayMode");
                }
            }
        }

        [DataMemberAttribute(Order = 7)]
        public bool DisplayAttachmentSummary
        {
            get
            {
                return this.DisplayAttachmentSummaryField;
            }
            set
            {
                if ((this.DisplayAttachmentSummaryField.Equals(value) != true))
                {
                    this.DisplayAttachmentSummaryField = value;
                    this.RaisePropertyChanged("DisplayAttachmentSummary");
                }
            }
        }

        [DataMemberAttribute(Order = 8)]
        public bool BreakOnUnsupportedAttachment
        {
            get
            {
                return this.BreakOnUnsupportedAttachmentField;
            }
            set
            {
                if ((this.BreakOnUnsupportedAttachmentField.Equals(value) != true))
                {
                    this.BreakOnUnsupportedAttachmentField = value;
                    this.RaisePropertyChanged("BreakOnUnsupportedAttachment");
                }
            }
        }

        [DataMemberAttribute(Order = 9)]
        public bool BreakOnUnsupportedEmbeddedObject
        {
            get
            {
                return this.BreakOnUnsupportedEmbeddedObjectField;
            }
            set
            {
                if ((this.BreakOnUnsupportedEmbeddedObjectField.Equals(value) != true))
                {
                    this.BreakOnUnsupportedEmbeddedObjectField = value;
                    this.RaisePropertyChanged("BreakOnUnsupportedEmbeddedObject");
                }
            }
        }

        [DataMemberAttribute(Order = 10)]
        public MSGEmbeddedObjectDisplayMode EmbeddedObjectDisplayMode
        {
            get
            {
                return this.EmbeddedObjectDisplayModeField;
            }
            set
            {
                if ((this.EmbeddedObjectDisplayModeField.Equals(value) != true))
                {
                    this.EmbeddedObjectDisplayModeField = value;
                    this.RaisePropertyChanged("EmbeddedObjectDisplayMode");
                }
            }
        }

        [DataMemberAttribute(Order = 11)]
        public MSGEmbeddedObjectIconDisplayMode EmbeddedObjectIconDisplayMode
        {
            get
            {
                return this.EmbeddedObjectIconDisplayModeField;
            }
            set
            {
                if ((this.EmbeddedObjectIconDisplayModeField.Equals(value) != true))
                {
                    this.EmbeddedObjectIconDisplayModeField = value;
                    this.RaisePropertyChanged("EmbeddedObjectIconDisplayMode");
                }
            }
        }

        [DataMemberAttribute(Order = 12)]
        public decimal EmbeddedObjectScalePercentage
        {
            get
            {
                return this.EmbeddedObjectScalePercentageField;
            }
            set
            {
                if ((this.EmbeddedObjectScalePercentageField.Equals(value) != true))
                {
                    this.EmbeddedObjectScalePercentageField = value;
                    this.RaisePropertyChanged("EmbeddedObjectScalePercentage");
                }
            }
        }

        [DataMemberAttribute(Order = 13)]
        public string SentDateMissingDisplayMode
        {
            get
            {
                return this.SentDateMissingDisplayModeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SentDateMissingDisplayModeField, value) != true))
                {
                    this.SentDateMissingDisplayModeField = value;
                    this.RaisePropertyChanged("SentDateMissingDisplayMode");
                }
            }
        }

        [DataMemberAttribute(Order = 14)]
        public HTMLRenderingEngine HtmlRenderingEngine
        {
            get
            {
                return this.HtmlRenderingEngineField;
            }
            set
            {
                if ((this.HtmlRenderingEngineField.Equals(value) != true))
                {
                    this.HtmlRenderingEngineField = value;
                    this.RaisePropertyChanged("HtmlRenderingEngine");
                }
            }
        }

        [DataMemberAttribute(Order = 15)]
        public string WebKitViewPortSize
        {
            get
            {
                return this.WebKitViewPortSizeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.WebKitViewPortSizeField, value) != true))
                {
                    this.WebKitViewPortSizeField = value;
                    this.RaisePropertyChanged("WebKitViewPortSize");
                }
            }
        }

        [DataMemberAttribute(Order = 16)]
        public bool EnableWebKitOfflineMode
        {
            get
            {
                return this.EnableWebKitOfflineModeField;
            }
            set
            {
                if ((this.EnableWebKitOfflineModeField.Equals(value) != true))
                {
                    this.EnableWebKitOfflineModeField = value;
                    this.RaisePropertyChanged("EnableWebKitOfflineMode");
                }
            }
        }

        [DataMemberAttribute(Order = 17)]
        public string PageMargins
        {
            get
            {
                return this.PageMarginsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PageMarginsField, value) != true))
                {
                    this.PageMarginsField = value;
                    this.RaisePropertyChanged("PageMargins");
                }
            }
        }

        [DataMemberAttribute(Order = 18)]
        public MergeMode AttachmentMergeMode
        {
            get
            {
                return this.AttachmentMergeModeField;
            }
            set
            {
                if ((this.AttachmentMergeModeField.Equals(value) != true))
                {
                    this.AttachmentMergeModeField = value;
                    this.RaisePropertyChanged("AttachmentMergeMode");
                }
            }
        }

        [DataMemberAttribute(Order = 19)]
        public UnsupportedFileBehaviour UnsupportedAttachmentBehaviour
        {
            get
            {
                return this.UnsupportedAttachmentBehaviourField;
            }
            set
            {
                if ((this.UnsupportedAttachmentBehaviourField.Equals(value) != true))
                {
                    this.UnsupportedAttachmentBehaviourField = value;
                    this.RaisePropertyChanged("UnsupportedAttachmentBehaviour");
                }
            }
        }

        [DataMemberAttribute(Order = 20)]
        public bool BreakMergeOnError
        {
            get
            {
                return this.BreakMergeOnErrorField;
            }
            set
            {
                if ((this.BreakMergeOnErrorField.Equals(value) != true))
                {
                    this.BreakMergeOnErrorField = value;
                    this.RaisePropertyChanged("BreakMergeOnError");
                }
            }
        }

        [DataMemberAttribute(Order = 21)]
        public ForceMessageHeaderEncoding ForceMessageHeaderEncoding
        {
            get
            {
                return this.ForceMessageHeaderEncodingField;
            }
            set
            {
                if ((this.ForceMessageHeaderEncodingField.Equals(value) != true))
                {
                    this.ForceMessageHeaderEncodingField = value;
                    this.RaisePropertyChanged("ForceMessageHeaderEncoding");
                }
            }
        }

        [DataMemberAttribute(Order = 22)]
        public int MinimumImageAttachmentDimension
        {
            get
            {
                return this.MinimumImageAttachmentDimensionField;
            }
            set
            {
                if ((this.MinimumImageAttachmentDimensionField.Equals(value) != true))
                {
                    this.MinimumImageAttachmentDimensionField = value;
                    this.RaisePropertyChanged("MinimumImageAttachmentDimension");
                }
            }
        }

        [DataMemberAttribute(Order = 23)]
        public string IncludeAttachmentTypes
        {
            get
            {
                return this.IncludeAttachmentTypesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IncludeAttachmentTypesField, value) != true))
                {
                    this.IncludeAttachmentTypesField = value;
                    this.RaisePropertyChanged("IncludeAttachmentTypes");
                }
            }
        }

        [DataMemberAttribute(Order = 24)]
        public string ExcludeAttachmentTypes
        {
            get
            {
                return this.ExcludeAttachmentTypesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExcludeAttachmentTypesField, value) != true))
                {
                    this.ExcludeAttachmentTypesField = value;
                    this.RaisePropertyChanged("ExcludeAttachmentTypes");
                }
            }
        }
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ConverterSpecificSettings_PDF", Namespace = "http://types.tordatia.com/2014/04/16")]
    public class ConverterSpecificSettings_PDF : ConverterSpecificSettings
    {
        [OptionalFieldAttribute()]
        private bool ConvertAttachmentsField;

        [OptionalFieldAttribute()]
        private PDFConvertAttachmentMode ConvertAttachmentModeField;

        [OptionalFieldAttribute()]
        private bool IgnorePortfolioCoverSheetField;

        [OptionalFieldAttribute()]
        private MergeMode AttachmentMergeModeField;

        [OptionalFieldAttribute()]
        private UnsupportedFileBehaviour UnsupportedAttachmentBehaviourField;

        [OptionalFieldAttribute()]
        private bool BreakMergeOnErrorField;

        [OptionalFieldAttribute()]
        private string IncludeAttachmentTypesField;

        [OptionalFieldAttribute()]
        private string ExcludeAttachmentTypesField;

        [DataMemberAttribute()]
        public bool ConvertAttachments
        {
            get
            {
                return this.ConvertAttachmentsField;
            }
            set
            {
                if ((this.ConvertAttachmentsField.Equals(value) != true))
                {
                    this.ConvertAttachmentsField = value;
                    this.RaisePropertyChanged("ConvertAttachments");
                }
            }
        }

        [DataMemberAttribute(Order = 1)]
        public PDFConvertAttachmentMode ConvertAttachmentMode
        {
            get
            {
                return this.ConvertAttachmentModeField;
            }
            set
            {
                if ((this.ConvertAttachmentModeField.Equals(value) != true))
                {
                    this.ConvertAttachmentModeField = value;
                    this.RaisePropertyChanged("ConvertAttachmentMode");
                }
            }
        }

        [DataMemberAttribute(Order = 2)]
        public bool IgnorePortfolioCoverSheet
        {
            get
            {
                return this.IgnorePortfolioCoverSheetField;
            }
            set
            {
                if ((this.IgnorePortfolioCoverSheetField.Equals(value) != true))
                {
                    this.IgnorePortfolioCoverSheetField = value;
                    this.RaisePropertyChanged("IgnorePortfolioCoverSheet");
                }
            }
        }

        [DataMemberAttribute(Order = 3)]
        public MergeMode AttachmentMergeMode
        {
            get
            {
                return this.AttachmentMergeModeField;
            }
            set
            {
                if ((this.AttachmentMergeModeField.Equals(value) != true))
                {
                    this.AttachmentMergeModeField = value;
                    this.RaisePropertyChanged("AttachmentMergeMode");
                }
            }
        }

        [DataMemberAttribute(Order = 4)]
        public UnsupportedFileBehaviour UnsupportedAttachmentBehaviour
        {
            get
            {
                return this.UnsupportedAttachmentBehaviourField;
            }
            set
            {
                if ((this.UnsupportedAttachmentBehaviourField.Equals(value) != true))
                {
                    this.UnsupportedAttachmentBehaviourField = value;
                    this.RaisePropertyChanged("UnsupportedAttachmentBehaviour");
                }
            }
        }

        [DataMemberAttribute(Order = 5)]
        public bool BreakMergeOnError
        {
            get
            {
                return this.BreakMergeOnErrorField;
            }
            set
            {
                if ((this.BreakMergeOnErrorField.Equals(value) != true))
                {
                    this.BreakMergeOnErrorField = value;
                    this.RaisePropertyChanged("BreakMergeOnError");
                }
            }
        }

        [DataMemberAttribute(Order = 6)]
        public string IncludeAttachmentTypes
        {
            get
            {
                return this.IncludeAttachmentTypesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IncludeAttachmentTypesField, value) != true))
                {
                    this.IncludeAttachmentTypesField = value;
                    this.RaisePropertyChanged("IncludeAttachmentTypes");
                }
            }
        }

        [DataMemberAttribute(Order = 7)]
        public string ExcludeAttachmentTypes
        {
            get
            {
                return this.ExcludeAttachmentTypesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExcludeAttachmentTypesField, value) != true))
                {
                    this.ExcludeAttachmentTypesField = value;
                    this.RaisePropertyChanged("ExcludeAttachmentTypes");
                }
            }
        }
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ConverterSpecificSettings_PdfFormsDataImporter", Namespace = "http://types.tordatia.com/2014/04/16")]
    public class ConverterSpecificSettings_PdfFormsDataImporter : ConverterSpecificSettings
    {
        [OptionalFieldAttribute()]
        private byte[] PdfTemplateDataField;

        [OptionalFieldAttribute()]
        private string PdfTemplateURLField;

        [OptionalFieldAttribute()]
        private string PdfTemplateUserNameField;

        [OptionalFieldAttribute()]
        private string PdfTemplateDomainField;

        [OptionalFieldAttribute()]
        private string PdfTemplatePasswordField;

        [OptionalFieldAttribute()]
        private BooleanEnum FlattenField;

        [OptionalFieldAttribute()]
        private BooleanEnum ReadOnlyField;

        [DataMemberAttribute()]
        public byte[] PdfTemplateData
        {
            get
            {
                return this.PdfTemplateDataField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PdfTemplateDataField, value) != true))
                {
                    this.PdfTemplateDataField = value;
                    this.RaisePropertyChanged("PdfTemplateData");
                }
            }
        }

        [DataMemberAttribute()]
        public string PdfTemplateURL
        {
            get
            {
                return this.PdfTemplateURLField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PdfTemplateURLField, value) != true))
                {
                    this.PdfTemplateURLField = value;
                    this.RaisePropertyChanged("PdfTemplateURL");
                }
            }
        }

        [DataMemberAttribute()]
        public string PdfTemplateUserName
        {
            get
            {
                return this.PdfTemplateUserNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PdfTemplateUserNameField, value) != true))
                {
                    this.PdfTemplateUserNameField = value;
                    this.RaisePropertyChanged("PdfTemplateUserName");
                }
            }
        }

        [DataMemberAttribute(Order = 3)]
        public string PdfTemplateDomain
        {
            get
            {
                return this.PdfTemplateDomainField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PdfTemplateDomainField, value) != true))
                {
                    this.PdfTemplateDomainField = value;
                    this.RaisePropertyChanged("PdfTemplateDomain");
                }
            }
        }

        [DataMemberAttribute(Order = 4)]
        public string PdfTemplatePassword
        {
            get
            {
                return this.PdfTemplatePasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PdfTemplatePasswordField, value) != true))
                {
                    this.PdfTemplatePasswordField = value;
                    this.RaisePropertyChanged("PdfTemplatePassword");
                }
            }
        }

        [DataMemberAttribute(Order = 5)]
        public BooleanEnum Flatten
        {
            get
            {
                return this.FlattenField;
            }
            set
            {
                if ((this.FlattenField.Equals(value) != true))
                {
                    this.FlattenField = value;
                    this.RaisePropertyChanged("Flatten");
                }
            }
        }

        [DataMemberAttribute(Order = 6)]
        public BooleanEnum ReadOnly
        {
            get
            {
                return this.ReadOnlyField;
            }
            set
            {
                if ((this.ReadOnlyField.Equals(value) != true))
                {
                    this.ReadOnlyField = value;
                    this.RaisePropertyChanged("ReadOnly");
                }
            }
        }
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ConverterSpecificSettings_Presentations", Namespace = "http://types.tordatia.com/2010/11/22")]
    public class ConverterSpecificSettings_Presentations : ConverterSpecificSettings
    {
        [OptionalFieldAttribute()]
        private PresentationsPrintOutputType PrintOutputTypeField;

        [OptionalFieldAttribute()]
        private bool FrameSlidesField;

        [OptionalFieldAttribute()]
        private BooleanEnum IncludeDocumentStructureTagsField;

        [DataMemberAttribute()]
        public PresentationsPrintOutputType PrintOutputType
        {
            get
            {
                return this.PrintOutputTypeField;
            }
            set
            {
                if ((this.PrintOutputTypeField.Equals(value) != true))
                {
                    this.PrintOutputTypeField = value;
                    this.RaisePropertyChanged("PrintOutputType");
                }
            }
        }

        [DataMemberAttribute(Order = 1)]
        public bool FrameSlides
        {
            get
            {
                return this.FrameSlidesField;
            }
            set
            {
                if ((this.FrameSlidesField.Equals(value) != true))
                {
                    this.FrameSlidesField = value;
                    this.RaisePropertyChanged("FrameSlides");
                }
            }
        }

        [DataMemberAttribute(Order = 2)]
        public BooleanEnum IncludeDocumentStructureTags
        {
            get
            {
                return this.IncludeDocumentStructureTagsField;
            }
            set
            {
                if ((this.IncludeDocumentStructureTagsField.Equals(value) != true))
                {
                    this.IncludeDocumentStructureTagsField = value;
                    this.RaisePropertyChanged("IncludeDocumentStructureTags");
                }
            }
        }
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ConverterSpecificSettings_Spreadsheets", Namespace = "http://types.tordatia.com/2014/02/06")]
    public class ConverterSpecificSettings_Spreadsheets : ConverterSpecificSettings
    {
        [OptionalFieldAttribute()]
        private int FitToPagesWideField;

        [OptionalFieldAttribute()]
        private int FitToPagesTallField;

        [OptionalFieldAttribute()]
        private bool UnhideAllRowsField;

        [OptionalFieldAttribute()]
        private bool UnhideAllColumnsField;

        [DataMemberAttribute()]
        public int FitToPagesWide
        {
            get
            {
                return this.FitToPagesWideField;
            }
            set
            {
                if ((this.FitToPagesWideField.Equals(value) != true))
                {
                    this.FitToPagesWideField = value;
                    this.RaisePropertyChanged("FitToPagesWide");
                }
            }
        }

        [DataMemberAttribute(Order = 1)]
        public int FitToPagesTall
        {
            get
            {
                return this.FitToPagesTallField;
            }
            set
            {
                if ((this.FitToPagesTallField.Equals(value) != true))
                {
                    this.FitToPagesTallField = value;
                    this.RaisePropertyChanged("FitToPagesTall");
                }
            }
        }

        [DataMemberAttribute(Order = 2)]
        public bool UnhideAllRows
        {
            get
            {
                return this.UnhideAllRowsField;
            }
            set
            {
                if ((this.UnhideAllRowsField.Equals(value) != true))
                {
                    this.UnhideAllRowsField = value;
                    this.RaisePropertyChanged("UnhideAllRows");
                }
            }
        }

        [DataMemberAttribute(Order = 3)]
        public bool UnhideAllColumns
        {
            get
            {
                return this.UnhideAllColumnsField;
            }
            set
            {
                if ((this.UnhideAllColumnsField.Equals(value) != true))
                {
                    this.UnhideAllColumnsField = value;
                    this.RaisePropertyChanged("UnhideAllColumns");
                }
            }
        }
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "ConverterSpecificSettings_TIFF", Namespace = "http://types.tordatia.com/2010/11/22")]
    public class ConverterSpecificSettings_TIFF : ConverterSpecificSettings
    {
        [OptionalFieldAttribute()]
        private string PaperSizeField;

        [OptionalFieldAttribute()]
        private string PageMarginsField;

        [OptionalFieldAttribute()]
        private bool AutoRotatePageField;

        [OptionalFieldAttribute()]
        private ContentScale ScaleModeField;

        [OptionalFieldAttribute()]
        private string SourceFileResolutionField;

        [DataMemberAttribute()]
        public string PaperSize
        {
            get
            {
                return this.PaperSizeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PaperSizeField, value) != true))
                {
                    this.PaperSizeField = value;
                    this.RaisePropertyChanged("PaperSize");
                }
            }
        }

        [DataMemberAttribute(Order = 1)]
        public string PageMargins
        {
            get
            {
                return this.PageMarginsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PageMarginsField, value) != true))
                {
                    this.PageMarginsField = value;
                    this.RaisePropertyChanged("PageMargins");
                }
            }
        }

        [DataMemberAttribute(Order = 2)]
        public bool AutoRotatePage
        {
            get
            {
                return this.AutoRotatePageField;
            }
            set
            {
                if ((this.AutoRotatePageField.Equals(value) != true))
                {
                    this.AutoRotatePageField = value;
                    this.RaisePropertyChanged("AutoRotatePage");
                }
            }
        }

        [DataMemberAttribute(Order = 3)]
        public ContentScale ScaleMode
        {
            get
            {
                return this.ScaleModeField;
            }
            set
            {
                if ((this.ScaleModeField.Equals(value) != true))
                {
                    this.ScaleModeField = value;
                    this.RaisePropertyChanged("ScaleMode");
                }
            }
        }

        [DataMemberAttribute(Order = 4)]
        public string SourceFileResolution
        {
            get
            {
                return this.SourceFileResolutionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SourceFileResolutionField, value) != true))
                {
                    this.SourceFileResolutionField = value;
                    this.RaisePropertyChanged("SourceFileResolution");
                }
            }
        }
    }
}
