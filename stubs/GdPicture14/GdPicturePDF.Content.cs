// Part of the stand-in for the GdPicture.NET 14 SDK: GdPicturePDF's page content: text (PdfPig),
// rendering (PDFtoImage), search, highlight and redaction, and OCR (tesseract).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ImageMagick;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;
using Pig = UglyToad.PdfPig;

namespace GdPicture14
{
    public partial class GdPicturePDF
    {
        public delegate void OcrPagesProgressEventHandler(GdPictureStatus status, int pageNo, int processed, int count, ref bool cancel);

        public event OcrPagesProgressEventHandler OcrPagesProgress;

        public class SmartRedactionOptions
        {
            public string ResourcePath { get; set; }
            public string Dictionary { get; set; }
            public bool RedactCreditCardNumbers { get; set; }
            public bool RedactEmailAddresses { get; set; }
            public bool RedactPhoneNumbers { get; set; }
            public bool RedactVatIDs { get; set; }
            public bool RedactURIs { get; set; }
            public bool RedactIBANs { get; set; }
            public bool RedactVehicleIdentificationNumbers { get; set; }
            public bool RedactSocialSecurityNumbers { get; set; }
            public bool RedactPostalAddresses { get; set; }
            public bool RedactIPAddresses { get; set; }
            public Imaging.GdPictureColor MarkColor { get; set; }
            public bool DetectOrientation { get; set; }
            public string PageRange { get; set; }
            public int TimeoutMillisec { get; set; }
            public bool Immediate { get; set; }
            public int ThreadCount { get; set; }
            public OCRStrategy OCRStrategy { get; set; }
        }

        /// <summary>A box in PDF points, from the page's bottom-left corner.</summary>
        internal readonly record struct Box(double Left, double Bottom, double Right, double Top);

        private sealed class Region
        {
            public int Page;
            public Box Box;
            public byte Red, Green, Blue, Alpha;
        }

        private readonly List<Region> redactions = new List<Region>();

        private Pig.PdfDocument Reader()
        {
            return Pig.PdfDocument.Open(Bytes());
        }

        private static bool Visible(Letter letter)
        {
            return letter.RenderingMode != UglyToad.PdfPig.Core.TextRenderingMode.Neither;
        }

        private T OnPigPage<T>(Func<Page, T> action, T failed)
        {
            return Get(() =>
            {
                using (Pig.PdfDocument reader = Reader())
                {
                    return action(reader.GetPage(selectedPage));
                }
            }, failed);
        }

        /// <summary>Whether the selected page holds any text, visible or not.</summary>
        public bool PageHasText()
        {
            return PageHasText(false);
        }

        /// <summary>Whether the selected page holds text; with visibleOnly, text drawn invisible does not count.</summary>
        public bool PageHasText(bool visibleOnly)
        {
            return OnPigPage(page => page.Letters.Any(l => !string.IsNullOrWhiteSpace(l.Value) && (!visibleOnly || Visible(l))), false);
        }

        public string GetPageText()
        {
            return OnPigPage(page => PageText(page, false), string.Empty);
        }

        /// <summary>The page's words in reading order, one line of text per line of the page.</summary>
        internal static string PageText(Page page, bool visibleOnly)
        {
            List<Word> words = Words(page).Where(w => !visibleOnly || w.Letters.Any(Visible)).ToList();
            return string.Join("\n", Lines(words).Select(line => string.Join(" ", line.Select(w => w.Text))));
        }

        /// <summary>The page's words in any direction, placed as the page is displayed (PdfPig turns the page by its /Rotate).</summary>
        internal static List<Word> Words(Page page)
        {
            return page.GetWords(NearestNeighbourWordExtractor.Instance).Where(w => !string.IsNullOrWhiteSpace(w.Text)).ToList();
        }

        /// <summary>Groups words into lines, top to bottom, each line left to right, as read along their text direction.</summary>
        internal static List<List<Word>> Lines(IEnumerable<Word> words)
        {
            List<List<(Word Word, Box Box)>> lines = new List<List<(Word, Box)>>();
            foreach ((Word word, Box box) in words.Select(w => (w, Upright(w))).OrderByDescending(w => w.Item2.Bottom))
            {
                double middle = (box.Bottom + box.Top) / 2;
                List<(Word Word, Box Box)> line = lines.FirstOrDefault(l => Math.Abs((l[0].Box.Bottom + l[0].Box.Top) / 2 - middle) < Math.Max(2, word.BoundingBox.Height / 2));
                if (line == null)
                {
                    lines.Add(new List<(Word, Box)> { (word, box) });
                }
                else
                {
                    line.Add((word, box));
                }
            }
            return lines.Select(l => l.OrderBy(w => w.Box.Left).Select(w => w.Word).ToList()).ToList();
        }

        /// <summary>A word's box turned so that its text runs left to right.</summary>
        internal static Box Upright(Word word)
        {
            double angle = -word.BoundingBox.Rotation * Math.PI / 180, cos = Math.Cos(angle), sin = Math.Sin(angle);
            return Bounds(new[] { word.BoundingBox.BottomLeft, word.BoundingBox.TopRight }.Select(p => (p.X * cos - p.Y * sin, p.X * sin + p.Y * cos)));
        }

        private static Box Bounds(IEnumerable<(double X, double Y)> points)
        {
            List<(double X, double Y)> list = points.ToList();
            return new Box(list.Min(p => p.X), list.Min(p => p.Y), list.Max(p => p.X), list.Max(p => p.Y));
        }

        /// <summary>The page's width and height in its own frame (PdfPig gives them as displayed).</summary>
        private static (double Width, double Height) OwnSize(Page page)
        {
            return page.Rotation.Value % 180 == 0 ? (page.Width, page.Height) : (page.Height, page.Width);
        }

        /// <summary>A point of the page as displayed, in the page's own frame (without its /Rotate).</summary>
        private static (double X, double Y) Own(Page page, double x, double y)
        {
            (double width, double height) = OwnSize(page);
            return page.Rotation.Value switch { 90 => (width - y, x), 180 => (width - x, height - y), 270 => (y, height - x), _ => (x, y) };
        }

        /// <summary>A box of the page as displayed, in the page's own frame.</summary>
        private static Box Own(Page page, Box box)
        {
            return Bounds(new[] { Own(page, box.Left, box.Bottom), Own(page, box.Right, box.Top) });
        }

        /// <summary>Where a word of the page as displayed is laid over the rebuilt page in its own frame, at its angle.</summary>
        private static Placement Place(Page page, Word word)
        {
            (double x, double y) = Own(page, word.BoundingBox.BottomLeft.X, word.BoundingBox.BottomLeft.Y);
            return new Placement(word.Text, x, OwnSize(page).Height - y, word.BoundingBox.Width, word.BoundingBox.Height, -(int)Math.Round(word.BoundingBox.Rotation + page.Rotation.Value));
        }

        /// <summary>Removes the text drawn invisible (rendering mode 3) from the selected page.</summary>
        public GdPictureStatus RemoveHiddenText()
        {
            return Run(() =>
            {
                using (Pig.PdfDocument reader = Reader())
                {
                    Page page = reader.GetPage(selectedPage);
                    List<Word> visible = Words(page).Where(w => w.Letters.Any(Visible)).ToList();
                    if (visible.Count == Words(page).Count)
                    {
                        return GdPictureStatus.OK;
                    }
                    RebuildPage(selectedPage, RenderPage(selectedPage, 150, ownFrame: true), visible.Select(w => Place(page, w)).ToList());
                }
                return GdPictureStatus.OK;
            });
        }

        public int GetPageImageCount()
        {
            return OnPigPage(page => page.GetImages().Count(), 0);
        }

        public int RenderPageToGdPictureImageEx(float dpi)
        {
            return RenderPageToGdPictureImageEx(dpi, true, 0);
        }

        public int RenderPageToGdPictureImageEx(float dpi, bool renderFormFields)
        {
            return RenderPageToGdPictureImageEx(dpi, renderFormFields, 0);
        }

        /// <summary>
        /// timeoutMilliseconds is ignored in this stub, so rendering always runs to the end,
        /// whereas the SDK stops rendering once that time has passed.
        /// </summary>
        public int RenderPageToGdPictureImageEx(float dpi, bool renderFormFields, double timeoutMilliseconds)
        {
            return Get(() => ImageStore.Add(RenderPage(selectedPage, dpi, renderFormFields)), 0);
        }

        /// <summary>Renders a page as displayed, or with ownFrame in its own frame, without its /Rotate.</summary>
        internal MagickImage RenderPage(int pageNo, float dpi, bool formFields = true, bool ownFrame = false)
        {
            PdfPage page = Doc().Pages[pageNo - 1];
            bool turned = page.Rotate % 180 != 0;
            int width = (int)Math.Round((turned ? page.Height : page.Width).Point * dpi / 72);
            int height = (int)Math.Round((turned ? page.Width : page.Height).Point * dpi / 72);
            using (SkiaSharp.SKBitmap bitmap = PDFtoImage.Conversion.ToImage(Bytes(), pageNo - 1, null,
                new PDFtoImage.RenderOptions(Dpi: (int)Math.Round(dpi), Width: width, Height: height, WithAnnotations: true, WithFormFill: formFields)))
            using (SkiaSharp.SKData png = bitmap.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100))
            {
                MagickImage image = new MagickImage(png.ToArray());
                image.Density = new Density(dpi, dpi, DensityUnit.PixelsPerInch);
                if (ownFrame && page.Rotate % 360 != 0)
                {
                    image.Rotate(-page.Rotate);
                }
                return image;
            }
        }

        private static Box ToBox(UglyToad.PdfPig.Core.PdfRectangle rectangle)
        {
            return Bounds(Corners(rectangle));
        }

        private static IEnumerable<(double X, double Y)> Corners(UglyToad.PdfPig.Core.PdfRectangle rectangle)
        {
            return new[] { rectangle.BottomLeft, rectangle.BottomRight, rectangle.TopLeft, rectangle.TopRight }.Select(p => (p.X, p.Y));
        }

        /// <summary>A word to lay over a page: its baseline start in points from the page's top-left corner, its size, and its clockwise angle.</summary>
        internal readonly record struct Placement(string Text, double X, double Y, double Width, double Height, int Angle);

        /// <summary>
        /// Replaces a page by an image of it in its own frame, with the given words laid over it as
        /// invisible text, so that they stay searchable and nothing else of the old page remains.
        /// </summary>
        private void RebuildPage(int pageNo, MagickImage image, IList<Placement> words)
        {
            DejaVuFontResolver.Install();
            PdfDocument document = Edit();
            PdfPage old = document.Pages[pageNo - 1];
            double width = old.Width.Point, height = old.Height.Point;
            int rotate = old.Rotate;
            PdfPage page = document.Pages.Insert(pageNo - 1, new PdfPage(document));
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);
            page.Rotate = rotate;
            document.Pages.Remove(old);
            using (XGraphics graphics = XGraphics.FromPdfPage(page))
            using (MemoryStream stream = new MemoryStream(image.ToByteArray(MagickFormat.Png24)))
            using (XImage picture = XImage.FromStream(stream))
            {
                graphics.DrawImage(picture, 0, 0, width, height);
                foreach (Placement word in words)
                {
                    XFont font = new XFont("DejaVu Sans", Math.Max(1, word.Height * 0.95));
                    double natural = graphics.MeasureString(word.Text, font).Width;
                    XGraphicsState state = graphics.Save();
                    graphics.TranslateTransform(word.X, word.Y);
                    graphics.RotateTransform(word.Angle);
                    if (natural > 0)
                    {
                        graphics.ScaleTransform(Math.Max(0.05, word.Width / natural), 1);
                    }
                    graphics.DrawString(word.Text, font, XBrushes.Black, 0, 0, XStringFormats.BaseLineLeft);
                    graphics.Restore(state);
                }
            }
            // The words are written in the invisible text rendering mode (3 Tr).
            string content = Encoding.Latin1.GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue);
            page.Contents.Elements.Clear();
            page.Contents.AppendContent().CreateStream(Encoding.Latin1.GetBytes(Regex.Replace(content, @"\bBT\b", "BT 3 Tr")));
        }

        /// <summary>The boxes of each regex match on a page: the union of the words the match covers.</summary>
        internal static List<(string Text, Box Box)> Matches(Page page, Regex regex)
        {
            List<(string, Box)> matches = new List<(string, Box)>();
            foreach (List<Word> line in Lines(Words(page)))
            {
                StringBuilder text = new StringBuilder();
                List<(int Start, int End, Word Word)> spans = new List<(int, int, Word)>();
                foreach (Word word in line)
                {
                    if (text.Length > 0) text.Append(' ');
                    spans.Add((text.Length, text.Length + word.Text.Length, word));
                    text.Append(word.Text);
                }
                foreach (Match match in regex.Matches(text.ToString()))
                {
                    if (match.Length == 0) continue;
                    List<(int Start, int End, Word Word)> covered = spans.Where(s => s.Start < match.Index + match.Length && s.End > match.Index).ToList();
                    Box box = covered.Select(s => Part(s.Word, Math.Max(0, match.Index - s.Start), Math.Min(s.Word.Text.Length, match.Index + match.Length - s.Start)))
                        .Aggregate((a, b) => new Box(Math.Min(a.Left, b.Left), Math.Min(a.Bottom, b.Bottom), Math.Max(a.Right, b.Right), Math.Max(a.Top, b.Top)));
                    matches.Add((match.Value, box));
                }
            }
            return matches;
        }

        /// <summary>The full extent (descenders too) of the letters from..to of a word.</summary>
        private static Box Part(Word word, int from, int to)
        {
            List<Letter> letters = word.Letters.ToList();
            List<Letter> part = letters.Count != word.Text.Length || from >= to ? letters : letters.Skip(from).Take(to - from).ToList();
            return Bounds(part.SelectMany(l => Corners(l.GlyphRectangleLoose)));
        }

        private GdPictureStatus Search(string pattern, bool caseSensitive, Action<int, Box> found, ref int occurrences)
        {
            int count = 0;
            GdPictureStatus status = Run(() =>
            {
                Regex regex = new Regex(pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
                using (Pig.PdfDocument reader = Reader())
                {
                    for (int pageNo = 1; pageNo <= reader.NumberOfPages; pageNo++)
                    {
                        Page page = reader.GetPage(pageNo);
                        foreach ((string _, Box box) in Matches(page, regex))
                        {
                            found(pageNo, Own(page, box));
                            count++;
                        }
                    }
                }
                return GdPictureStatus.OK;
            });
            occurrences = count;
            return status;
        }

        /// <summary>Marks each match of the pattern (a regular expression) with a highlight annotation of the colour, and counts the matches.</summary>
        public GdPictureStatus SearchAndHighlight(string text, bool caseSensitive, byte red, byte green, byte blue, byte alpha, ref int occurrences)
        {
            List<(int Page, Box Box)> found = new List<(int, Box)>();
            GdPictureStatus status = Search(text, caseSensitive, (page, box) => found.Add((page, box)), ref occurrences);
            if (status != GdPictureStatus.OK || found.Count == 0 || alpha == 0)
            {
                return status;
            }
            return Run(() =>
            {
                PdfDocument document = Edit();
                foreach (IGrouping<int, (int Page, Box Box)> page in found.GroupBy(f => f.Page))
                {
                    PdfPage pdfPage = document.Pages[page.Key - 1];
                    PdfArray annotations = pdfPage.Elements.GetArray("/Annots") ?? new PdfArray(document);
                    pdfPage.Elements["/Annots"] = annotations;
                    foreach ((int _, Box box) in page)
                    {
                        PdfDictionary highlight = new PdfDictionary(document);
                        highlight.Elements["/Type"] = new PdfName("/Annot");
                        highlight.Elements["/Subtype"] = new PdfName("/Highlight");
                        highlight.Elements["/Rect"] = new PdfArray(document, new PdfReal(box.Left), new PdfReal(box.Bottom), new PdfReal(box.Right), new PdfReal(box.Top));
                        highlight.Elements["/QuadPoints"] = new PdfArray(document, new[] { box.Left, box.Top, box.Right, box.Top, box.Left, box.Bottom, box.Right, box.Bottom }.Select(v => (PdfItem)new PdfReal(v)).ToArray());
                        highlight.Elements["/C"] = new PdfArray(document, new PdfReal(red / 255.0), new PdfReal(green / 255.0), new PdfReal(blue / 255.0));
                        highlight.Elements["/CA"] = new PdfReal(alpha / 255.0);
                        document.Internals.AddObject(highlight);
                        annotations.Elements.Add(highlight.Reference);
                    }
                }
                return GdPictureStatus.OK;
            });
        }

        /// <summary>Marks each match of the pattern (a regular expression) for redaction by ApplyRedaction.</summary>
        public GdPictureStatus SearchAndAddRedactionRegions(string text, bool caseSensitive, byte red, byte green, byte blue, byte alpha, ref int occurrences)
        {
            return Search(text, caseSensitive, (page, box) => redactions.Add(new Region { Page = page, Box = box, Red = red, Green = green, Blue = blue, Alpha = alpha }), ref occurrences);
        }

        /// <summary>
        /// Removes what lies under each marked region: every page with a region becomes its image
        /// with the regions cleared and filled with their colour at their alpha, and the words
        /// outside the regions stay as text.
        /// </summary>
        public GdPictureStatus ApplyRedaction()
        {
            List<Region> regions = redactions.ToList();
            redactions.Clear();
            return Run(() =>
            {
                const float dpi = 150;
                foreach (IGrouping<int, Region> page in regions.GroupBy(r => r.Page))
                {
                    List<Placement> kept;
                    double pageHeight = Doc().Pages[page.Key - 1].Height.Point;
                    using (Pig.PdfDocument reader = Reader())
                    {
                        Page pigPage = reader.GetPage(page.Key);
                        kept = Words(pigPage)
                            .Where(w => !page.Any(r => Overlaps(r.Box, Own(pigPage, ToBox(w.BoundingBox)))))
                            .Select(w => Place(pigPage, w)).ToList();
                    }
                    MagickImage image = RenderPage(page.Key, dpi, ownFrame: true);
                    double scale = image.Width / Doc().Pages[page.Key - 1].Width.Point;
                    ImageMagick.Drawing.Drawables drawables = new ImageMagick.Drawing.Drawables();
                    foreach (Region region in page)
                    {
                        double left = region.Box.Left * scale - 1, top = (pageHeight - region.Box.Top) * scale - 1, right = region.Box.Right * scale + 1, bottom = (pageHeight - region.Box.Bottom) * scale + 1;
                        drawables.FillColor(MagickColors.White).Rectangle(left, top, right, bottom)
                            .FillColor(new MagickColor(region.Red, region.Green, region.Blue, region.Alpha)).Rectangle(left, top, right, bottom);
                    }
                    drawables.Draw(image);
                    RebuildPage(page.Key, image, kept);
                }
                return GdPictureStatus.OK;
            });
        }

        private static bool Overlaps(Box a, Box b)
        {
            double width = Math.Min(a.Right, b.Right) - Math.Max(a.Left, b.Left);
            double height = Math.Min(a.Top, b.Top) - Math.Max(a.Bottom, b.Bottom);
            return width > 0.5 && height > 0.5;
        }

        private static readonly (Func<SmartRedactionOptions, bool> Enabled, string Pattern)[] SmartPatterns =
        {
            (o => o.RedactEmailAddresses, @"[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}"),
            (o => o.RedactIBANs, @"\b[A-Z]{2}\d{2}(?: ?[A-Z0-9]{4}){2,7}(?: ?[A-Z0-9]{1,3})?\b"),
            (o => o.RedactCreditCardNumbers, @"\b(?:\d{4}[ -]?){3}\d{4}\b"),
            (o => o.RedactSocialSecurityNumbers, @"\b\d{3}-\d{2}-\d{4}\b"),
            (o => o.RedactPhoneNumbers, @"(?<![\w-]|\d\.)(?!(?:\d{1,3}\.){3}\d{1,3}\b|\d{4}-\d{2}-\d{2}\b|[\d,]+\.\d{1,2}\b)\+?\(?\d{1,4}\)?(?:[ .-]?\(?\d{2,4}\)?){2,5}(?![\w-]|\.\d)"),
            (o => o.RedactVatIDs, @"\b(?:ATU\d{8}|BE0\d{9}|DE\d{9}|DK\d{8}|ES[A-Z0-9]\d{7}[A-Z0-9]|FR[A-Z0-9]{2}\d{9}|GB\d{9}(?:\d{3})?|IT\d{11}|NL\d{9}B\d{2}|SE\d{12}|PL\d{10}|IE\d{7}[A-Z]{1,2})\b"),
            (o => o.RedactURIs, @"\b(?:https?|ftp)://[^\s]+|\bwww\.[^\s]+"),
            (o => o.RedactVehicleIdentificationNumbers, @"\b[A-HJ-NPR-Z0-9]{17}\b"),
            (o => o.RedactIPAddresses, @"\b(?:(?:25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(?:25[0-5]|2[0-4]\d|1?\d?\d)\b"),
            (o => o.RedactPostalAddresses, @"\b\d{1,5}\s+(?:[A-Z][a-z]+\s+){1,3}(?:Street|St|Avenue|Ave|Road|Rd|Lane|Ln|Drive|Dr|Boulevard|Blvd|Way|Court|Ct|Place|Pl)\b\.?"),
        };

        /// <summary>Finds each enabled category with a pattern and redacts it on the pages in range, painted in the mark colour.</summary>
        public GdPictureStatus SmartRedaction(SmartRedactionOptions options)
        {
            if (options == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            // Only the regex categories below are searched, and only in the text the pages already
            // hold. ResourcePath, Dictionary, DetectOrientation, OCRStrategy, TimeoutMillisec,
            // ThreadCount and Immediate are never read. So words that exist only in the image of a
            // scanned page are never found, unlike in the SDK, where the OCR strategy and resource
            // options govern how such pages are read.
            byte r = options.MarkColor.R, g = options.MarkColor.G, b = options.MarkColor.B;
            List<int> pages = PageList(options.PageRange, GetPageCount());
            foreach ((Func<SmartRedactionOptions, bool> enabled, string pattern) in SmartPatterns)
            {
                if (!enabled(options))
                {
                    continue;
                }
                int found = 0;
                GdPictureStatus status = SearchAndAddRedactionRegions(pattern, true, r, g, b, 255, ref found);
                if (status != GdPictureStatus.OK)
                {
                    return status;
                }
            }
            redactions.RemoveAll(region => !pages.Contains(region.Page));
            return ApplyRedaction();
        }

        /// <summary>
        /// OCRs each page of the range with tesseract and lays the words found over the page's
        /// image as searchable text.
        /// </summary>
        public GdPictureStatus OcrPages(string pageRange, int threadCount, string dictionary, string dictionaryPath, string charWhitelist, float dpi, OCRMode ocrMode, double timeoutMilliseconds, bool immediate)
        {
            // threadCount, charWhitelist, ocrMode, timeoutMilliseconds and immediate are never
            // read in this stub. Pages are processed one after another, each with a single
            // tesseract pass and no character whitelist. The SDK, by contrast, restricts
            // recognition to the characters in charWhitelist and can spread the pages over
            // threadCount threads.
            List<int> pages = new List<int>();
            GdPictureStatus status = Run(() =>
            {
                pages = PageList(pageRange, Doc().PageCount);
                return pages.Count == 0 ? GdPictureStatus.InvalidParameter : GdPictureStatus.OK;
            });
            if (status != GdPictureStatus.OK)
            {
                return status;
            }
            float resolution = dpi > 0 ? dpi : 300;
            int processed = 0;
            foreach (int pageNo in pages)
            {
                status = Run(() =>
                {
                    MagickImage image = RenderPage(pageNo, resolution, ownFrame: true);
                    // Turned text is read upright, and each word is laid back at its place and angle.
                    int rotation = 0;
                    try
                    {
                        rotation = Tesseract.Orientation(image);
                    }
                    catch (InvalidOperationException)
                    {
                        // Too little text to tell the orientation: the page is read as it is.
                    }
                    List<Placement> placements = new List<Placement>();
                    using (MagickImage upright = (MagickImage)image.Clone())
                    {
                        upright.Rotate(-rotation);
                        double w = upright.Width, h = upright.Height, scale = 72.0 / resolution;
                        foreach (Tesseract.Word word in Tesseract.Recognize(upright, Tesseract.Language(dictionary), dictionaryPath))
                        {
                            double x = word.Left, y = word.Top + word.Height;
                            (double X, double Y) origin = rotation switch { 90 => (h - y, x), 180 => (w - x, h - y), 270 => (y, w - x), _ => (x, y) };
                            placements.Add(new Placement(word.Text, origin.X * scale, origin.Y * scale, word.Width * scale, word.Height * scale, rotation));
                        }
                    }
                    RebuildPage(pageNo, image, placements);
                    return GdPictureStatus.OK;
                });
                processed++;
                bool cancel = false;
                OcrPagesProgress?.Invoke(status, pageNo, processed, pages.Count, ref cancel);
                if (status != GdPictureStatus.OK)
                {
                    return status;
                }
                if (cancel)
                {
                    return Status(GdPictureStatus.Aborted);
                }
            }
            return Status(GdPictureStatus.OK);
        }

        /// <summary>Pages of a range such as "*", "1-3,5" or "1;3".</summary>
        internal static List<int> PageList(string pageRange, int pageCount)
        {
            if (string.IsNullOrWhiteSpace(pageRange) || pageRange.Trim() == "*")
            {
                return Enumerable.Range(1, pageCount).ToList();
            }
            List<int> pages = new List<int>();
            foreach (string item in pageRange.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = item.Split('-');
                int from = int.Parse(ends[0].Trim());
                int to = ends.Length > 1 ? int.Parse(ends[1].Trim()) : from;
                pages.AddRange(Enumerable.Range(from, Math.Max(0, to - from + 1)).Where(p => p >= 1 && p <= pageCount));
            }
            return pages.Distinct().ToList();
        }

        /// <summary>The clockwise rotation (0, 90, 180, 270) of the selected page's text in the page's own frame, without its /Rotate, from tesseract's orientation detection.</summary>
        public int GuessPageTextRotation()
        {
            return Get(() =>
            {
                using (MagickImage image = RenderPage(selectedPage, 200, ownFrame: true))
                {
                    return Tesseract.Orientation(image);
                }
            }, 0);
        }
    }
}
