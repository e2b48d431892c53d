// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureTextExtraction, page text with
// PdfPig; a page without text is OCRed with tesseract when a dictionary was set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;
using Pig = UglyToad.PdfPig;

namespace GdPicture14
{
    public class GdPictureTextExtraction : IDisposable
    {
        private GdPictureStatus stat = GdPictureStatus.OK;
        private Pig.PdfDocument reader;
        private GdPicturePDF pdf;

        public string ResourcesFolder { get; set; }
        public string Dictionary { get; set; }
        public string ParagraphSeparator { get; set; }
        public bool PreserveParagraphs { get; set; }

        public GdPictureStatus GetStat()
        {
            return stat;
        }

        public void Dispose()
        {
            reader?.Dispose();
            reader = null;
            pdf?.Dispose();
        }

        public GdPictureStatus LoadFromFile(string filePath, DocumentFormat format, string password)
        {
            Dispose();
            if (!File.Exists(filePath))
            {
                return stat = GdPictureStatus.FileNotFound;
            }
            if (format == DocumentFormat.DocumentFormatUNKNOWN)
            {
                format = GdPictureDocumentUtilities.GetDocumentFormat(filePath);
            }
            if (format != DocumentFormat.DocumentFormatPDF)
            {
                return stat = GdPictureStatus.UnableToDetectDocumentType;
            }
            try
            {
                reader = Pig.PdfDocument.Open(filePath, new Pig.ParsingOptions { Password = password ?? string.Empty });
                pdf = new GdPicturePDF();
                return stat = pdf.LoadFromFile(filePath, false);
            }
            catch (Exception)
            {
                return stat = GdPictureStatus.GenericError;
            }
        }

        public int GetPageCount()
        {
            stat = reader == null ? GdPictureStatus.GenericError : GdPictureStatus.OK;
            return reader?.NumberOfPages ?? 0;
        }

        /// <summary>
        /// The page's lines; with PreserveParagraphs the lines of a paragraph are joined with a
        /// space and the paragraphs with the separator.
        /// </summary>
        public string GetPageText(int pageNo)
        {
            if (reader == null || pageNo < 1 || pageNo > reader.NumberOfPages)
            {
                stat = GdPictureStatus.InvalidParameter;
                return string.Empty;
            }
            try
            {
                Page page = reader.GetPage(pageNo);
                List<List<(string Text, double Bottom, double Top)>> lines = GdPicturePDF.Lines(GdPicturePDF.Words(page))
                    .Select(line => line.Select(w => (w.Text, GdPicturePDF.Upright(w).Bottom, GdPicturePDF.Upright(w).Top)).ToList()).ToList();
                if (lines.Count == 0)
                {
                    if (string.IsNullOrEmpty(Dictionary))
                    {
                        stat = GdPictureStatus.OCRRequired;
                        return string.Empty;
                    }
                    lines = OcrLines(pageNo);
                }
                stat = GdPictureStatus.OK;
                if (!PreserveParagraphs)
                {
                    return string.Join(Environment.NewLine, lines.Select(l => string.Join(" ", l.Select(w => w.Text))));
                }
                List<string> paragraphs = new List<string>();
                List<string> current = new List<string>();
                for (int i = 0; i < lines.Count; i++)
                {
                    double height = lines[i].Max(w => w.Top - w.Bottom);
                    if (i > 0 && lines[i - 1].Min(w => w.Bottom) - lines[i].Max(w => w.Top) > height * 0.8)
                    {
                        paragraphs.Add(string.Join(" ", current));
                        current.Clear();
                    }
                    current.Add(string.Join(" ", lines[i].Select(w => w.Text)));
                }
                paragraphs.Add(string.Join(" ", current));
                return string.Join(ParagraphSeparator ?? Environment.NewLine, paragraphs);
            }
            catch (Exception)
            {
                stat = GdPictureStatus.GenericError;
                return string.Empty;
            }
        }

        private List<List<(string Text, double Bottom, double Top)>> OcrLines(int pageNo)
        {
            using (ImageMagick.MagickImage image = pdf.RenderPage(pageNo, 300))
            {
                return Tesseract.Recognize(image, Tesseract.Language(Dictionary), ResourcesFolder)
                    .GroupBy(w => (w.Block, w.Line))
                    .Select(line => line.Select(w => (w.Text, (double)-(w.Top + w.Height), (double)-w.Top)).ToList())
                    .ToList();
            }
        }
    }
}
