// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureTextExtraction.
using System;

namespace GdPicture14
{
    public class GdPictureTextExtraction : IDisposable
    {
        private GdPictureStatus stat = GdPictureStatus.OK;

        public string ResourcesFolder { get; set; }
        public string Dictionary { get; set; }
        public string ParagraphSeparator { get; set; }
        public bool PreserveParagraphs { get; set; }

        public GdPictureStatus GetStat() { return stat; }
        public void Dispose() { }
        public GdPictureStatus LoadFromFile(string filePath, DocumentFormat format, string password) { return stat = GdPictureStatus.NotImplemented; }
        public int GetPageCount() { stat = GdPictureStatus.NotImplemented; return 0; }
        public string GetPageText(int pageNo) { stat = GdPictureStatus.NotImplemented; return string.Empty; }
    }
}
