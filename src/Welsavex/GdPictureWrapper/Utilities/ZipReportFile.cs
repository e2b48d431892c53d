/*
 * Holds one row of the zip report: UpdateZipReport builds one instance per named archive entry,
 * and OutputCsv writes the list of them out as CSV.
 */
using System;
using System.Diagnostics;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// A simple class for storing information about items in a Zip file.
    /// </summary>
    [Serializable]
    public class ZipReportFile
    {
        /// <summary>
        /// Sets each property through its setter; UpdateZipReport passes the entry's byte counts,
        /// which are stored as float.
        /// </summary>
        public ZipReportFile(string fileName, string subfolders, float inputSize, float compressedSize, float compressionRatio, string zipFolderName)
        {
            FileName = fileName;
            Subfolders = subfolders;
            InputSize = inputSize;
            CompressedSize = compressedSize;
            CompressionRatio = compressionRatio;
            ZipFolderName = zipFolderName;
        }

        /// <summary>
        /// Hides each backing field in the debugger, so only the matching property shows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ZipFolder;

        public string ZipFolderName
        {
            get { return m_ZipFolder; }
            set { m_ZipFolder = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_stFileName;

        public string FileName
        {
            get { return m_stFileName; }
            set { m_stFileName = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_stSubfolders;

        /// <summary>
        /// UpdateZipReport stores the entry's directory inside the archive here, or "/" for entries
        /// at the archive root.
        /// </summary>
        public string Subfolders
        {
            get { return m_stSubfolders; }
            set { m_stSubfolders = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float m_InputSize;

        public float InputSize
        {
            get { return m_InputSize; }
            set { m_InputSize = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float m_CompressedSize;

        public float CompressedSize
        {
            get { return m_CompressedSize; }
            set { m_CompressedSize = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float m_CompressionRatio;

        /// <summary>
        /// Percent saved, not a ratio: UpdateZipReport stores 100 minus compressed/input times 100,
        /// so 200 bytes compressed to 50 gives 75, and a zero-length entry gives 0.
        /// </summary>
        public float CompressionRatio
        {
            get { return m_CompressionRatio; }
            set { m_CompressionRatio = value; }
        }
    }
}
