namespace Welsavex.GdPicture
{
	using Welsavex.GdPictureWrapper.Utilities.Enums;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
/// <summary>
/// Settings for compressing folders into archives. Every property is a plain field with no
/// validation, so ranges and null handling are left to the code that reads these settings.
/// </summary>
public class  ZipFolderSettings

    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ZipOutputTemplatePrivateField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ZipOption _ZipOptionPrivateField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReportDirectoryPrivateField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReportNamePrivateField;

        /// <summary>
        /// Defaults to one level of subfolders; any int is accepted, including zero or negative
        /// values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SubfolderDepthPrivateField = 1;

        /// <summary>
        /// Report output is off unless set, so ReportDirectory and ReportName may stay null when no
        /// report is wanted.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _CreateReportPrivateField = false;

        /// <summary>
        /// Stays null until assigned; no pattern syntax is checked here.
        /// </summary>
        public string ZipOutputTemplate
        {
            get
            {
                return _ZipOutputTemplatePrivateField;
            }
            set
            {
                _ZipOutputTemplatePrivateField = value;
            }
        }
        /// <summary>
        /// Left unset, this holds the enum's zero value.
        /// </summary>
        public ZipOption ZipOption
        {
            get
            {
                return _ZipOptionPrivateField;
            }
            set
            {
                _ZipOptionPrivateField = value;
            }
        }
        public int SubfolderDepth
        {
            get
            {
                return _SubfolderDepthPrivateField;
            }
            set
            {
                _SubfolderDepthPrivateField = value;
            }
        }
        public bool CreateReport
        {
            get
            {
                return _CreateReportPrivateField;
            }
            set
            {
                _CreateReportPrivateField = value;
            }
        }
        public string ReportDirectory
        {
            get
            {
                return _ReportDirectoryPrivateField;
            }
            set
            {
                _ReportDirectoryPrivateField = value;
            }
        }
        public string ReportName
        {
            get
            {
                return _ReportNamePrivateField;
            }
            set
            {
                _ReportNamePrivateField = value;
            }
        }


    }

}
