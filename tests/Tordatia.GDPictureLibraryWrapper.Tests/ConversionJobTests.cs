/*
 * End-to-end tests of the conversion operations run through Jobs.Run: convertany on text, a
 * two-frame TIFF and an e-mail; combineany on a folder; imagealtertype to Word, Excel, PowerPoint
 * and SVG; and convertanytooffice. Results are read back with PdfSharp, the Open XML SDK and
 * GdPicturePDF. A final test checks that a missing source fails without leaving a target behind.
 */
using DocumentFormat.OpenXml.Packaging;
using ImageMagick;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class ConversionJobTests
    {
        /// <summary>
        /// Writes a multipart MIME message with CRLF line ends and the boundary XYZ. It has a
        /// plain-text body and a text attachment, numbers.txt, containing "Revenue grew"; the
        /// closing "--XYZ--" ends the parts.
        /// </summary>
        private static string Eml(Jobs jobs)
        {
            string path = jobs.Path("mail.eml");
            File.WriteAllText(path, string.Join("\r\n",
                "From: Alice <alice@example.com>", "To: Bob <bob@example.com>", "Subject: Quarterly numbers", "Date: Mon, 14 Dec 2026 10:00:00 +0000",
                "MIME-Version: 1.0", "Content-Type: multipart/mixed; boundary=\"XYZ\"", "",
                "--XYZ", "Content-Type: text/plain; charset=utf-8", "", "Please find the numbers attached.", "",
                "--XYZ", "Content-Type: text/plain; name=\"numbers.txt\"", "Content-Disposition: attachment; filename=\"numbers.txt\"", "", "Revenue grew", "",
                "--XYZ--", ""));
            return path;
        }

        /// <summary>
        /// Joins the text of every body paragraph with "\n", so an empty paragraph shows up as an
        /// empty line between its neighbours.
        /// </summary>
        private static string DocxText(string path)
        {
            using WordprocessingDocument word = WordprocessingDocument.Open(path, false);
            return string.Join("\n", word.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
        }

        [Fact]
        public void ConvertAnyTypesetsTextWithTheDocumentInformation()
        {
            Jobs jobs = new Jobs();
            File.WriteAllText(jobs.Path("notes.txt"), "first line\nsecond line");

            // The two source lines are expected back as one page with the text "first line second
            // line". Title and Author go into the PDF document information, which is read back
            // below.
            Assert.Equal(0, jobs.Run("-Operation=convertany", "-Title=Notes", "-Author=Alice", "-Source=" + jobs.Path("notes.txt"), "-Target=" + jobs.Path("notes.pdf")));
            Assert.Equal(new[] { "first line second line" }, Jobs.PageTexts(jobs.Path("notes.pdf")));
            using PdfSharp.Pdf.PdfDocument pdf = PdfReader.Open(jobs.Path("notes.pdf"), PdfDocumentOpenMode.Import);
            Assert.Equal("Notes", pdf.Info.Title);
            Assert.Equal("Alice", pdf.Info.Author);
        }

        [Fact]
        public void ConvertAnyMakesAPagePerImageFrame()
        {
            Jobs jobs = new Jobs();
            using (MagickImageCollection frames = new MagickImageCollection())
            {
                // 144 by 72 pixels at 72 pixels per inch is 2 by 1 inches, which is 144 by 72
                // points. The checks below expect the page size to follow each frame's size and
                // density, within one decimal place.
                frames.Add(new MagickImage(MagickColors.Red, 144, 72) { Density = new Density(72, 72, DensityUnit.PixelsPerInch) });
                frames.Add(new MagickImage(MagickColors.Blue, 72, 144) { Density = new Density(72, 72, DensityUnit.PixelsPerInch) });
                frames.Write(jobs.Path("two.tif"), MagickFormat.Tiff);
            }

            Assert.Equal(0, jobs.Run("-Operation=convertany", "-Source=" + jobs.Path("two.tif"), "-Target=" + jobs.Path("two.pdf")));
            using PdfSharp.Pdf.PdfDocument pdf = PdfReader.Open(jobs.Path("two.pdf"), PdfDocumentOpenMode.Import);
            Assert.Equal(2, pdf.PageCount);
            Assert.Equal(144, pdf.Pages[0].Width.Point, 1);
            Assert.Equal(144, pdf.Pages[1].Height.Point, 1);
        }

        [Fact]
        public void ConvertAnyEmailShowsHeaderAndBodyAndMergesAttachmentsWhenAsked()
        {
            Jobs jobs = new Jobs();
            string mail = Eml(jobs);

            // Without -ConvertEmailAttachments, the header and body fill a single page, and the
            // PDF gets no embedded files, which is checked through GdPicturePDF.
            Assert.Equal(0, jobs.Run("-Operation=convertany", "-Source=" + mail, "-Target=" + jobs.Path("plain.pdf")));
            string page = Jobs.PageTexts(jobs.Path("plain.pdf")).Single();
            Assert.Contains("Subject: Quarterly numbers", page);
            Assert.Contains("Please find the numbers attached.", page);
            GdPicture14.GdPicturePDF plain = new GdPicture14.GdPicturePDF();
            plain.LoadFromFile(jobs.Path("plain.pdf"), false);
            Assert.Equal(0, plain.GetEmbeddedFileCount());

            // The bare switch reads as "true", and the attachment is then rendered as a second
            // page after the message.
            Assert.Equal(0, jobs.Run("-Operation=convertany", "-ConvertEmailAttachments", "-Source=" + mail, "-Target=" + jobs.Path("merged.pdf")));
            List<string> pages = Jobs.PageTexts(jobs.Path("merged.pdf"));
            Assert.Equal(2, pages.Count);
            Assert.Equal("Revenue grew", pages[1]);
        }

        [Fact]
        public void CombineAnyJoinsEveryFileOfTheFolder()
        {
            Jobs jobs = new Jobs();
            string folder = Directory.CreateDirectory(jobs.Path("in")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "text file");
            // The folder holds a one-page text file and a two-page PDF, so the combined file has
            // three pages. Contains is used so that the page order is not fixed by the test.
            jobs.Pdf("in/b.pdf", "pdf page one", "pdf page two");

            Assert.Equal(0, jobs.Run("-Operation=combineany", "-Title=Bundle", "-Source=" + folder, "-Target=" + jobs.Path("all.pdf")));
            List<string> pages = Jobs.PageTexts(jobs.Path("all.pdf"));
            Assert.Equal(3, pages.Count);
            Assert.Contains("text file", pages);
            Assert.Contains("pdf page two", pages);
            using PdfSharp.Pdf.PdfDocument pdf = PdfReader.Open(jobs.Path("all.pdf"), PdfDocumentOpenMode.Import);
            Assert.Equal("Bundle", pdf.Info.Title);
        }

        [Fact]
        public void ImageAlterTypeWritesOfficeFilesAndSvgPages()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "hello office", "second page");

            // With no OfficeFormat, the .docx target gives a Word file in which the two pages'
            // texts are separated by an empty paragraph.
            Assert.Equal(0, jobs.Run("-Operation=imagealtertype", "-Source=" + source, "-Target=" + jobs.Path("doc.docx")));
            Assert.Equal("hello office\n\nsecond page", DocxText(jobs.Path("doc.docx")));

            // The Excel output has one worksheet per page.
            Assert.Equal(0, jobs.Run("-Operation=imagealtertype", "-OfficeFormat=xlsx", "-Source=" + source, "-Target=" + jobs.Path("doc.xlsx")));
            using (SpreadsheetDocument sheet = SpreadsheetDocument.Open(jobs.Path("doc.xlsx"), false))
            {
                Assert.Equal(2, sheet.WorkbookPart.WorksheetParts.Count());
                Assert.Contains(sheet.WorkbookPart.WorksheetParts, p => p.Worksheet.InnerText == "second page");
            }

            Assert.Equal(0, jobs.Run("-Operation=imagealtertype", "-OfficeFormat=pptx", "-Source=" + source, "-Target=" + jobs.Path("doc.pptx")));
            using (PresentationDocument slides = PresentationDocument.Open(jobs.Path("doc.pptx"), false))
            {
                // Slide texts are sorted before comparing so the check does not depend on the
                // order in which SlideParts returns the slides.
                Assert.Equal(new[] { "hello office", "second page" }, slides.PresentationPart.SlideParts.Select(s => s.Slide.InnerText).OrderBy(t => t));
            }

            // SVG output writes one file per page, named after the target with a _PageN suffix, so
            // page 2 becomes doc_Page2.svg.
            Assert.Equal(0, jobs.Run("-Operation=imagealtertype", "-OfficeFormat=svg", "-Source=" + source, "-Target=" + jobs.Path("doc.svg")));
            Assert.StartsWith("<svg", File.ReadAllText(jobs.Path("doc_Page2.svg")));
        }

        [Fact]
        public void ConvertAnyToOfficeWithDefaultSwitchesConvertsTheEmailAndItsAttachments()
        {
            Jobs jobs = new Jobs();
            string mail = Eml(jobs);
            // The folder is created first because the target, and the attachment file written
            // beside it, both go under out.
            Directory.CreateDirectory(jobs.Path("out"));

            Assert.Equal(0, jobs.Run("-Operation=convertanytooffice", "-Source=" + mail, "-Target=" + jobs.Path("out/mail.docx")));
            // The header addresses come back with quoted display names, one header per paragraph.
            Assert.StartsWith("From: \"Alice\" <alice@example.com>\nTo: \"Bob\" <bob@example.com>\n", DocxText(jobs.Path("out/mail.docx")));
            Assert.Contains("Please find the numbers attached.", DocxText(jobs.Path("out/mail.docx")));
            Assert.Equal("Revenue grew", DocxText(jobs.Path("out/numbers.docx")));

            // Converting a .docx to DOCX is expected to give a byte-for-byte copy of the source.
            Assert.Equal(0, jobs.Run("-Operation=convertanytooffice", "-OfficeFormat=DOCX", "-Source=" + jobs.Path("out/numbers.docx"), "-Target=" + jobs.Path("copy.docx")));
            Assert.Equal(File.ReadAllBytes(jobs.Path("out/numbers.docx")), File.ReadAllBytes(jobs.Path("copy.docx")));
        }

        [Fact]
        public void ConvertAnyWithAMissingSourceFails()
        {
            Jobs jobs = new Jobs();

            // A missing source gives exit code 1, and no target file is created.
            Assert.Equal(1, jobs.Run("-Operation=convertany", "-Source=" + jobs.Path("missing.txt"), "-Target=" + jobs.Path("out.pdf")));
            Assert.False(File.Exists(jobs.Path("out.pdf")));
        }
    }
}
