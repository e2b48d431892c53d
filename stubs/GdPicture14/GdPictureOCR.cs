// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureOCR.
using System;

namespace GdPicture14
{
    public class GdPictureOCR : IDisposable
    {
        private GdPictureStatus stat = GdPictureStatus.OK;

        public string ResourceFolder { get; set; }
        public bool EnableOrientationDetection { get; set; }
        public bool EnableSkewDetection { get; set; }
        public int MaxThreadCount { get; set; }

        public GdPictureStatus GetStat() { return stat; }
        public void Dispose() { }
        public GdPictureStatus AddLanguage(OCRLanguage language) { return stat = GdPictureStatus.NotImplemented; }
        public GdPictureStatus SetImage(int imageId) { return stat = GdPictureStatus.NotImplemented; }
        public string RunOCR() { stat = GdPictureStatus.NotImplemented; return string.Empty; }
        public int GetKeyValuePairCount(string ocrResultId) { stat = GdPictureStatus.NotImplemented; return 0; }
        public float GetKeyValuePairConfidence(string ocrResultId, int pairIdx) { stat = GdPictureStatus.NotImplemented; return 0; }
        public string GetKeyValuePairKeyString(string ocrResultId, int pairIdx) { stat = GdPictureStatus.NotImplemented; return string.Empty; }
        public string GetKeyValuePairValueString(string ocrResultId, int pairIdx) { stat = GdPictureStatus.NotImplemented; return string.Empty; }
        public DataType GetKeyValuePairDataType(string ocrResultId, int pairIdx) { stat = GdPictureStatus.NotImplemented; return DataType.Text; }
        public GdPictureStatus GetKeyValuePairKeyRect(string ocrResultId, int pairIdx, ref int left, ref int top, ref int width, ref int height) { return stat = GdPictureStatus.NotImplemented; }
        public GdPictureStatus GetKeyValuePairValueRect(string ocrResultId, int pairIdx, ref int left, ref int top, ref int width, ref int height) { return stat = GdPictureStatus.NotImplemented; }
    }
}
