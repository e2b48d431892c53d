// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureDocumentConverter, conversion to
// PDF: PDF as it is, images one page per frame (Magick.NET), text typeset with the Txt* settings,
// HTML printed by the Chromium at the browser path, e-mail (MimeKit, MsgReader) as its header
// block and body with the attachments embedded, DOCX/XLSX/PPTX as their text (OpenXml; no served
// package lays out Office files), RTF as its text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;
using ImageMagick;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace GdPicture14
{
    public partial class GdPictureDocumentConverter : IDisposable
    {
        public string Author { get; set; }
        public int DocxImageQuality { get; set; }
        public bool DropGdPictureAnnotations { get; set; }
        public bool EmailInjectHeader { get; set; }
        public float EmailPageHeight { get; set; }
        public float EmailPageMarginBottom { get; set; }
        public float EmailPageMarginLeft { get; set; }
        public float EmailPageMarginRight { get; set; }
        public float EmailPageMarginTop { get; set; }
        public float EmailPageWidth { get; set; }
        public bool EmailPreferOnePage { get; set; }
        public bool EnableICC { get; set; }
        public EmulationMedia HtmlEmulationType { get; set; }
        public float HtmlPageHeight { get; set; }
        public float HtmlPageMarginBottom { get; set; }
        public float HtmlPageMarginLeft { get; set; }
        public float HtmlPageMarginRight { get; set; }
        public float HtmlPageMarginTop { get; set; }
        public float HtmlPageWidth { get; set; }
        public bool HtmlPreferCSSPageSize { get; set; }
        public bool HtmlPreferOnePage { get; set; }
        public float JBIG2PMSThreshold { get; set; }
        public string Keywords { get; set; }
        public bool LoadOnlyFirstPage { get; set; }
        public string Metadata { get; set; }
        public string PageRange { get; set; }
        public PdfCompression PdfBitonalImageCompression { get; set; }
        public PdfCompression PdfColorImageCompression { get; set; }
        public bool PdfEnableColorDetection { get; set; }
        public bool PdfEnableLinearization { get; set; }
        public int PdfForceImageDPI { get; set; }
        public int PdfImageQuality { get; set; }
        public bool PdfUseDeflateOnJPEG { get; set; }
        public string Producer { get; set; }
        public float RasterizationDPI { get; set; }
        public bool RenderSheetHeadersAndFooters { get; set; }
        public bool SplitExcelSheetsIntoPages { get; set; }
        public float? SpreadsheetBottomMarginOverride { get; set; }
        public float? SpreadsheetLeftMarginOverride { get; set; }
        public float SpreadsheetMaximumContentHeightPerSheet { get; set; }
        public float SpreadsheetMaximumContentWidthPerSheet { get; set; }
        public float? SpreadsheetPageHeightOverride { get; set; }
        public float? SpreadsheetPageWidthOverride { get; set; }
        public bool SpreadsheetRenderOnlyPrintArea { get; set; }
        public float? SpreadsheetRightMarginOverride { get; set; }
        public float? SpreadsheetTopMarginOverride { get; set; }
        public string Subject { get; set; }
        public bool TiffEnableExifRotate { get; set; }
        public int TimeoutMilliseconds { get; set; }
        public string Title { get; set; }
        public bool TxtFontBold { get; set; }
        public string TxtFontFamily { get; set; }
        public bool TxtFontItalic { get; set; }
        public float TxtFontSize { get; set; }
        public TextAlignment TxtHorizontalTextAlignment { get; set; }
        public float TxtPageHeight { get; set; }
        public float TxtPageMarginBottom { get; set; }
        public float TxtPageMarginLeft { get; set; }
        public float TxtPageMarginRight { get; set; }
        public float TxtPageMarginTop { get; set; }
        public float TxtPageWidth { get; set; }

        public void Dispose()
        {
            loaded?.Dispose();
        }

        /// <summary>The folder of the file being converted, where an HTML source's relative links point.</summary>
        private string sourceFolder;

        public GdPictureStatus ConvertToPDF(Stream input, DocumentFormat inputFormat, Stream output, PdfConformance conformance)
        {
            try
            {
                sourceFolder = input is FileStream file ? Path.GetDirectoryName(Path.GetFullPath(file.Name)) : null;
                MemoryStream buffer = new MemoryStream();
                input.CopyTo(buffer);
                byte[] bytes = ToPdf(buffer.ToArray(), inputFormat);
                if (bytes == null)
                {
                    return GdPictureStatus.UnableToDetectDocumentType;
                }
                output.Write(bytes, 0, bytes.Length);
                return GdPictureStatus.OK;
            }
            catch (Exception)
            {
                return GdPictureStatus.GenericError;
            }
        }

        /// <summary>The document as a PDF with the metadata settings, or null for a format it cannot read.</summary>
        private byte[] ToPdf(byte[] source, DocumentFormat format)
        {
            DejaVuFontResolver.Install();
            PdfDocument document;
            List<(string Name, byte[] Data)> attachments = new List<(string, byte[])>();
            switch (format)
            {
                case DocumentFormat.DocumentFormatPDF:
                    document = PdfReader.Open(new MemoryStream(source), PdfDocumentOpenMode.Modify);
                    break;
                case DocumentFormat.DocumentFormatPNG:
                case DocumentFormat.DocumentFormatJPEG:
                case DocumentFormat.DocumentFormatTIFF:
                case DocumentFormat.DocumentFormatBMP:
                case DocumentFormat.DocumentFormatGIF:
                    document = Images(source);
                    break;
                case DocumentFormat.DocumentFormatTXT:
                    document = Typeset(Encoding.UTF8.GetString(source).Replace("\r\n", "\n").Split('\n'), TxtPageWidth, TxtPageHeight, TxtPageMarginLeft, TxtPageMarginTop, TxtPageMarginRight, TxtPageMarginBottom);
                    break;
                case DocumentFormat.DocumentFormatRTF:
                    document = Typeset(RtfText(Encoding.Latin1.GetString(source)), TxtPageWidth, TxtPageHeight, TxtPageMarginLeft, TxtPageMarginTop, TxtPageMarginRight, TxtPageMarginBottom);
                    break;
                case DocumentFormat.DocumentFormatHTML:
                    document = PdfReader.Open(new MemoryStream(Html(source)), PdfDocumentOpenMode.Modify);
                    break;
                case DocumentFormat.DocumentFormatEML:
                case DocumentFormat.DocumentFormatMSG:
                    document = Typeset(Email(source, format, attachments), EmailPageWidth, EmailPageHeight, EmailPageMarginLeft, EmailPageMarginTop, EmailPageMarginRight, EmailPageMarginBottom);
                    break;
                case DocumentFormat.DocumentFormatDOCX:
                case DocumentFormat.DocumentFormatXLSX:
                case DocumentFormat.DocumentFormatPPTX:
                    document = Typeset(OfficeText(source, format), TxtPageWidth, TxtPageHeight, TxtPageMarginLeft, TxtPageMarginTop, TxtPageMarginRight, TxtPageMarginBottom);
                    break;
                default:
                    return null;
            }
            if (!string.IsNullOrEmpty(Author)) document.Info.Author = Author;
            if (!string.IsNullOrEmpty(Title)) document.Info.Title = Title;
            if (!string.IsNullOrEmpty(Subject)) document.Info.Subject = Subject;
            if (!string.IsNullOrEmpty(Keywords)) document.Info.Keywords = Keywords;
            using (MemoryStream saved = new MemoryStream())
            {
                document.Save(saved, false);
                GdPicturePDF pdf = new GdPicturePDF();
                pdf.LoadFromBytes(saved.ToArray());
                string temp = Path.Combine(Path.GetTempPath(), "convert-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(temp);
                try
                {
                    foreach ((string name, byte[] data) in attachments)
                    {
                        string attachment = Path.Combine(temp, Path.GetFileName(name));
                        File.WriteAllBytes(attachment, data);
                        pdf.EmbedFile(attachment, name);
                    }
                    if (!string.IsNullOrEmpty(Producer)) pdf.SetProducer(Producer);
                    if (!string.IsNullOrEmpty(Metadata)) pdf.SetMetadata(Metadata);
                    return pdf.Bytes();
                }
                finally
                {
                    Directory.Delete(temp, true);
                }
            }
        }

        /// <summary>One page per frame, each the size of the frame at its resolution.</summary>
        private static PdfDocument Images(byte[] source)
        {
            PdfDocument document = new PdfDocument();
            using (MagickImageCollection frames = new MagickImageCollection(source))
            {
                foreach (IMagickImage<byte> frame in frames)
                {
                    double dpi = frame.Density.X > 1 ? (frame.Density.Units == DensityUnit.PixelsPerCentimeter ? frame.Density.X * 2.54 : frame.Density.X) : 96;
                    PdfPage page = document.AddPage();
                    page.Width = XUnit.FromPoint(frame.Width * 72 / dpi);
                    page.Height = XUnit.FromPoint(frame.Height * 72 / dpi);
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    using (XImage image = XImage.FromStream(new MemoryStream(frame.ToByteArray(MagickFormat.Png24))))
                    {
                        graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                    }
                }
            }
            return document;
        }

        /// <summary>Lays lines of text out on pages, wrapping long lines, with the Txt* font and alignment.</summary>
        private PdfDocument Typeset(IEnumerable<string> lines, float pageWidth, float pageHeight, float left, float top, float right, float bottom)
        {
            PdfDocument document = new PdfDocument();
            XFontStyleEx style = (TxtFontBold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (TxtFontItalic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            XFont font = new XFont(string.IsNullOrEmpty(TxtFontFamily) ? "DejaVu Sans" : TxtFontFamily, TxtFontSize > 0 ? TxtFontSize : 12, style);
            double width = pageWidth > 0 ? pageWidth : 595, height = pageHeight > 0 ? pageHeight : 842;
            XStringFormat format = TxtHorizontalTextAlignment == TextAlignment.TextAlignmentCenter ? XStringFormats.TopCenter
                : TxtHorizontalTextAlignment == TextAlignment.TextAlignmentFar ? XStringFormats.TopRight : XStringFormats.TopLeft;
            PdfPage page = null;
            XGraphics graphics = null;
            double y = 0, lineHeight = font.GetHeight();
            foreach (string line in lines.SelectMany(l => Wrap(l, font, width - left - right)))
            {
                if (page == null || y + lineHeight > height - bottom)
                {
                    graphics?.Dispose();
                    page = document.AddPage();
                    page.Width = XUnit.FromPoint(width);
                    page.Height = XUnit.FromPoint(height);
                    graphics = XGraphics.FromPdfPage(page);
                    y = top;
                }
                graphics.DrawString(line, font, XBrushes.Black, new XRect(left, y, width - left - right, lineHeight), format);
                y += lineHeight;
            }
            graphics?.Dispose();
            if (document.PageCount == 0)
            {
                PdfPage empty = document.AddPage();
                empty.Width = XUnit.FromPoint(width);
                empty.Height = XUnit.FromPoint(height);
            }
            return document;
        }

        private static IEnumerable<string> Wrap(string line, XFont font, double width)
        {
            using (XGraphics measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards))
            {
                List<string> result = new List<string>();
                string current = string.Empty;
                foreach (string word in line.TrimEnd().Split(' '))
                {
                    string candidate = current.Length == 0 ? word : current + " " + word;
                    if (current.Length > 0 && measure.MeasureString(candidate, font).Width > width)
                    {
                        result.Add(current);
                        current = word;
                    }
                    else
                    {
                        current = candidate;
                    }
                }
                result.Add(current);
                return result;
            }
        }

        /// <summary>Prints the HTML with Chromium at the browser path, on the Html* page size unless the page's CSS sets it.</summary>
        private byte[] Html(byte[] source)
        {
            string browser = GdPictureDocumentUtilities.WebBrowserPath;
            if (string.IsNullOrEmpty(browser) || !File.Exists(browser))
            {
                throw new InvalidOperationException("No web browser path is set for HTML conversion.");
            }
            string temp = Path.Combine(Path.GetTempPath(), "html-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            try
            {
                string html = Encoding.UTF8.GetString(source);
                // The copy is printed from a temporary folder, so relative links are based on the source's folder.
                string head = sourceFolder == null ? string.Empty : "<base href=\"" + new Uri(Path.Combine(sourceFolder, "page.html")).AbsoluteUri + "\">";
                if (!HtmlPreferCSSPageSize)
                {
                    head += FormattableString.Invariant($"<style>@page {{ size: {HtmlPageWidth}px {HtmlPageHeight}px; margin: {HtmlPageMarginTop}px {HtmlPageMarginRight}px {HtmlPageMarginBottom}px {HtmlPageMarginLeft}px; }}</style>");
                }
                html = Regex.IsMatch(html, @"<head\b[^>]*>", RegexOptions.IgnoreCase) ? Regex.Replace(html, @"<head\b[^>]*>", m => m.Value + head, RegexOptions.IgnoreCase) : head + html;
                string input = Path.Combine(temp, "page.html"), output = Path.Combine(temp, "page.pdf");
                File.WriteAllText(input, html);
                ProcessStartInfo start = new ProcessStartInfo(browser) { RedirectStandardError = true, RedirectStandardOutput = true };
                foreach (string argument in new[] { "--headless", "--no-sandbox", "--disable-gpu", "--no-first-run", "--disable-background-networking", "--disable-component-update", "--disable-sync",
                    "--user-data-dir=" + Path.Combine(temp, "profile"), "--no-pdf-header-footer", HtmlEmulationType == EmulationMedia.Screen ? "--media=screen" : "--media=print", "--print-to-pdf=" + output, new Uri(input).AbsoluteUri })
                {
                    start.ArgumentList.Add(argument);
                }
                using (Process process = Process.Start(start))
                {
                    process.StandardOutput.ReadToEndAsync();
                    process.StandardError.ReadToEndAsync();
                    if (!process.WaitForExit(TimeoutMilliseconds > 0 ? TimeoutMilliseconds : 120000))
                    {
                        process.Kill(true);
                    }
                }
                return File.ReadAllBytes(output);
            }
            finally
            {
                Directory.Delete(temp, true);
            }
        }

        /// <summary>The e-mail's header block (when EmailInjectHeader) and body lines; its attachments are collected.</summary>
        private List<string> Email(byte[] source, DocumentFormat format, List<(string, byte[])> attachments)
        {
            List<string> lines = new List<string>();
            string from, to, cc, subject, date, body;
            if (format == DocumentFormat.DocumentFormatEML)
            {
                MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(new MemoryStream(source));
                (from, to, cc, subject, date) = (message.From.ToString(), message.To.ToString(), message.Cc.ToString(), message.Subject, message.Headers.Contains(MimeKit.HeaderId.Date) ? message.Date.ToString("R") : string.Empty);
                body = message.TextBody ?? HtmlText(message.HtmlBody ?? string.Empty);
                foreach (MimeKit.MimeEntity entity in message.Attachments)
                {
                    if (entity is MimeKit.MimePart part)
                    {
                        MemoryStream data = new MemoryStream();
                        part.Content.DecodeTo(data);
                        attachments.Add((part.FileName ?? "attachment", data.ToArray()));
                    }
                }
            }
            else
            {
                using (MsgReader.Outlook.Storage.Message message = new MsgReader.Outlook.Storage.Message(new MemoryStream(source), FileAccess.Read, false))
                {
                    from = message.Sender?.Email ?? message.Sender?.DisplayName ?? string.Empty;
                    to = string.Join(", ", message.Recipients.Select(r => r.Email ?? r.DisplayName));
                    (cc, subject, date) = (string.Empty, message.Subject, message.SentOn?.ToString("R") ?? string.Empty);
                    body = message.BodyText ?? HtmlText(message.BodyHtml ?? string.Empty);
                    foreach (MsgReader.Outlook.Storage.Attachment attachment in message.Attachments.OfType<MsgReader.Outlook.Storage.Attachment>())
                    {
                        attachments.Add((attachment.FileName, attachment.Data));
                    }
                }
            }
            if (EmailInjectHeader)
            {
                lines.Add("From: " + from);
                lines.Add("To: " + to);
                if (!string.IsNullOrWhiteSpace(cc)) lines.Add("Cc: " + cc);
                if (!string.IsNullOrWhiteSpace(date)) lines.Add("Date: " + date);
                lines.Add("Subject: " + subject);
                if (attachments.Count > 0) lines.Add("Attachments: " + string.Join(", ", attachments.Select(a => a.Item1)));
                lines.Add(string.Empty);
            }
            lines.AddRange(body.Replace("\r\n", "\n").Split('\n'));
            return lines;
        }

        private static string HtmlText(string html)
        {
            string text = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<br\\s*/?>|</p>|</div>|</tr>|</h\\d>", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", string.Empty));
        }

        private static List<string> RtfText(string rtf)
        {
            string text = Regex.Replace(rtf, @"\\par[d]?\b", "\n");
            text = Regex.Replace(text, @"\{\\\*[^{}]*\}|\\[a-z]+-?\d* ?|[{}]", string.Empty);
            return text.Split('\n').Select(l => l.Trim()).ToList();
        }

        /// <summary>The text of a DOCX (one line a paragraph), XLSX (one line a row) or PPTX (one line a paragraph, slide by slide).</summary>
        private static List<string> OfficeText(byte[] source, DocumentFormat format)
        {
            List<string> lines = new List<string>();
            MemoryStream stream = new MemoryStream(source);
            if (format == DocumentFormat.DocumentFormatDOCX)
            {
                using (WordprocessingDocument word = WordprocessingDocument.Open(stream, false))
                {
                    lines.AddRange(word.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText));
                }
            }
            else if (format == DocumentFormat.DocumentFormatXLSX)
            {
                using (SpreadsheetDocument sheet = SpreadsheetDocument.Open(stream, false))
                {
                    var shared = sheet.WorkbookPart.SharedStringTablePart?.SharedStringTable.Elements<S.SharedStringItem>().Select(i => i.InnerText).ToList() ?? new List<string>();
                    foreach (WorksheetPart part in sheet.WorkbookPart.WorksheetParts)
                    {
                        foreach (var row in part.Worksheet.Descendants<S.Row>())
                        {
                            lines.Add(string.Join("\t", row.Elements<S.Cell>().Select(c =>
                                c.DataType?.Value == S.CellValues.SharedString ? shared[int.Parse(c.CellValue.Text)] : c.InnerText)));
                        }
                    }
                }
            }
            else
            {
                using (PresentationDocument presentation = PresentationDocument.Open(stream, false))
                {
                    foreach (var id in presentation.PresentationPart.Presentation.SlideIdList.Elements<P.SlideId>())
                    {
                        SlidePart slide = (SlidePart)presentation.PresentationPart.GetPartById(id.RelationshipId);
                        lines.AddRange(slide.Slide.Descendants<D.Paragraph>().Select(p => p.InnerText));
                        lines.Add(string.Empty);
                    }
                }
            }
            return lines;
        }
    }
}
