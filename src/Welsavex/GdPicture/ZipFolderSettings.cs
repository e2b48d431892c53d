/*
 * Holds a group of options as plain read/write properties: an output template, a ZipOption value,
 * a subfolder depth, a report flag, and a report directory and name. Every setter stores its value
 * without any check, and no property depends on another, so callers must keep the values
 * consistent themselves.
 */
namespace Welsavex.GdPicture
{
	using Welsavex.GdPictureWrapper.Utilities.Enums;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
public class  ZipFolderSettings

    {

        /// <summary>
        /// Each backing field is hidden from debugger variable windows, so each value shows up once
        /// there, through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string zipOutputTemplate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ZipOption zipOption;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string reportDirectory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string reportName;

        /// <summary>
        /// Starts at 1 rather than 0, but the setter accepts any int, including zero or negative
        /// values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int subfolderDepth = 1;

        /// <summary>
        /// The explicit false matches the default for bool, so a new instance has report creation
        /// off.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool createReport = false;

        public string ZipOutputTemplate
        {
            get
            {
                return zipOutputTemplate;
            }
            set
            {
                zipOutputTemplate = value;
            }
        }
        public ZipOption ZipOption
        {
            get
            {
                return zipOption;
            }
            set
            {
                zipOption = value;
            }
        }
        public int SubfolderDepth
        {
            get
            {
                return subfolderDepth;
            }
            set
            {
                subfolderDepth = value;
            }
        }
        public bool CreateReport
        {
            get
            {
                return createReport;
            }
            set
            {
                createReport = value;
            }
        }
        /// <summary>
        /// Null until assigned, because no initializer is given, and nothing here requires it to be
        /// set when CreateReport is true.
        /// </summary>
        public string ReportDirectory
        {
            get
            {
                return reportDirectory;
            }
            set
            {
                reportDirectory = value;
            }
        }
        public string ReportName
        {
            get
            {
                return reportName;
            }
            set
            {
                reportName = value;
            }
        }


    }

}
