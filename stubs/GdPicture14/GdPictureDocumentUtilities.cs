// Part of the stand-in for the GdPicture.NET 14 SDK: format detection, the browser path and the licence key.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace GdPicture14
{
    public static class GdPictureDocumentUtilities
    {
        internal static string WebBrowserPath { get; private set; }

        public static void SetWebBrowserPath(string path)
        {
            WebBrowserPath = path;
        }

        /// <summary>
        /// Detects the format from the file's content; text formats without a signature are known by extension.
        /// </summary>
        public static DocumentFormat GetDocumentFormat(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return DocumentFormat.DocumentFormatUNKNOWN;
            }
            byte[] head = new byte[1024];
            int read;
            using (FileStream stream = File.OpenRead(filePath))
            {
                read = stream.Read(head, 0, head.Length);
            }
            string text = Encoding.ASCII.GetString(head, 0, read);
            if (text.StartsWith("%PDF-") || text.IndexOf("%PDF-", StringComparison.Ordinal) is >= 0 and < 1000) return DocumentFormat.DocumentFormatPDF;
            if (StartsWith(head, 0x89, 0x50, 0x4E, 0x47)) return DocumentFormat.DocumentFormatPNG;
            if (StartsWith(head, 0xFF, 0xD8, 0xFF)) return DocumentFormat.DocumentFormatJPEG;
            if (StartsWith(head, 0x49, 0x49, 0x2A, 0x00) || StartsWith(head, 0x4D, 0x4D, 0x00, 0x2A)) return DocumentFormat.DocumentFormatTIFF;
            if (text.StartsWith("BM")) return DocumentFormat.DocumentFormatBMP;
            if (text.StartsWith("GIF8")) return DocumentFormat.DocumentFormatGIF;
            if (text.StartsWith("{\\rtf")) return DocumentFormat.DocumentFormatRTF;
            if (StartsWith(head, 0xD0, 0xCF, 0x11, 0xE0)) return DocumentFormat.DocumentFormatMSG;
            if (StartsWith(head, 0x50, 0x4B, 0x03, 0x04)) return OfficeFormat(filePath);
            string lower = text.TrimStart('\uFEFF', ' ', '\r', '\n', '\t').ToLowerInvariant();
            if (lower.StartsWith("<!doctype html") || lower.StartsWith("<html")) return DocumentFormat.DocumentFormatHTML;
            if (lower.StartsWith("<svg") || (lower.StartsWith("<?xml") && lower.Contains("<svg"))) return DocumentFormat.DocumentFormatSVG;
            if (IsEmail(text)) return DocumentFormat.DocumentFormatEML;
            string extension = Path.GetExtension(filePath).ToLowerInvariant();
            if (extension == ".txt" || extension == ".csv") return DocumentFormat.DocumentFormatTXT;
            return DocumentFormat.DocumentFormatUNKNOWN;
        }

        private static bool StartsWith(byte[] data, params byte[] signature)
        {
            return data.Length >= signature.Length && signature.Select((b, i) => data[i] == b).All(x => x);
        }

        private static DocumentFormat OfficeFormat(string filePath)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(filePath))
                {
                    if (zip.GetEntry("word/document.xml") != null) return DocumentFormat.DocumentFormatDOCX;
                    if (zip.GetEntry("xl/workbook.xml") != null) return DocumentFormat.DocumentFormatXLSX;
                    if (zip.GetEntry("ppt/presentation.xml") != null) return DocumentFormat.DocumentFormatPPTX;
                }
            }
            catch (InvalidDataException)
            {
            }
            return DocumentFormat.DocumentFormatUNKNOWN;
        }

        private static bool IsEmail(string head)
        {
            string[] headers = { "from:", "to:", "subject:", "date:", "message-id:", "mime-version:", "received:", "return-path:" };
            string firstLine = head.Split('\n')[0].Trim().ToLowerInvariant();
            return headers.Any(h => firstLine.StartsWith(h)) && head.ToLowerInvariant().Split('\n').Count(l => headers.Any(h => l.TrimStart().StartsWith(h))) >= 2;
        }
    }

    /// <summary>
    /// Takes the SDK key. The stand-in locks no feature; the answer tells whether a key was given.
    /// </summary>
    public class LicenseManager
    {
        public bool RegisterKEY(string key)
        {
            // Any non-empty string counts as registered here, whereas GdPicture checks the key
            // itself and returns false for one it does not accept.
            return !string.IsNullOrEmpty(key);
        }
    }
}
