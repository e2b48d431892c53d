// Stand-in for the annotation part of the GdPicture.NET 14 SDK. Only trial stamping reaches it,
// which no start of the program does (the controller is always made with isTrial false), so it
// keeps the values it is given and reports NotImplemented for the work.
using System;
using System.Drawing;
using GdPicture14.Annotations;

namespace GdPicture14
{
    public class AnnotationManager : IDisposable
    {
        public int PageCount { get; private set; }
        public GdPictureStatus InitFromFile(string filePath) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus SelectPage(int page) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus GetStat() { return GdPictureStatus.NotImplemented; }
        public AnnotationText AddTextAnnot(float left, float top, float width, float height, string text) { return null; }
        public GdPictureStatus SaveAnnotationsToPage() { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus BurnAnnotationsToPage(bool removeNonBurnable, bool unknownFlag) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus SaveDocumentToPDF(string filePath) { return GdPictureStatus.NotImplemented; }
        public GdPictureStatus Close() { return GdPictureStatus.OK; }
        public void Dispose() { }
    }
}

namespace GdPicture14.Annotations
{
    public class AnnotationText : IDisposable
    {
        public float Rotation { get; set; }
        public StringAlignment Alignment { get; set; }
        public string Author { get; set; }
        public bool Fill { get; set; }
        public Color FillColor { get; set; }
        public float FontSize { get; set; }
        public float Opacity { get; set; }
        public Color StrokeColor { get; set; }
        public void Dispose() { }
    }
}
