/*
 * Checks the OCR-based jobs end to end: pages are rendered as pictures of text with ImageMagick
 * and wrapped into PDFs that hold no text, then Jobs.Run performs ocrpdf, parsedocument or
 * pdftotxt on them. Results are read back as page text through PdfPig, as page rotation through
 * PdfSharp, or as JSON, CSV and XML output files. Resources supplies the dictionary folder the
 * jobs are pointed to, and one test calls the language lookup directly.
 */
using ImageMagick;
using ImageMagick.Drawing;
using PdfSharp.Drawing;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class OcrJobTests
    {
        /// <summary>An A4 page image at 200 DPI with large lines of text.</summary>
        private static MagickImage TextImage(params string[] lines)
        {
            // 1654 x 2339 pixels is A4 (8.27 x 11.69 inches) at 200 DPI, matching the Density set
            // below and the -DPI=200 the tests pass.
            MagickImage image = new MagickImage(MagickColors.White, 1654, 2339);
            Drawables drawables = new Drawables();
            // The font is read from this fixed path, so the machine running the tests needs DejaVu
            // Sans installed there.
            drawables.Font("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf").FontPointSize(64).FillColor(MagickColors.Black);
            for (int i = 0; i < lines.Length; i++)
            {
                // Baselines start 300 pixels down and are 160 pixels apart: the third line sits at
                // y = 620.
                drawables.Text(150, 300 + 160 * i, lines[i]);
            }
            drawables.Draw(image);
            image.Density = new Density(200, 200, DensityUnit.PixelsPerInch);
            return image;
        }

        /// <summary>A PDF whose pages are only pictures of text.</summary>
        private static string ScannedPdf(Jobs jobs, string name, params string[] pageLines)
        {
            return jobs.Pdf(name, (document, page, graphics, index) =>
            {
                using MagickImage image = TextImage(pageLines[index]);
                graphics.DrawImage(XImage.FromStream(new MemoryStream(image.ToByteArray(MagickFormat.Png24))), 0, 0, page.Width.Point, page.Height.Point);
            }, pageLines.Select(_ => "").ToArray());
        }

        /// <summary>The OCR resources folder the project code checks: the named dictionary files.</summary>
        private static string Resources(Jobs jobs)
        {
            // Calling this again on the same Jobs is harmless: the folder is reused and both files
            // are rewritten empty, so a test may call it once per job run.
            string folder = Directory.CreateDirectory(jobs.Path("ocr")).FullName;
            File.WriteAllText(Path.Combine(folder, "eng.dct"), "");
            File.WriteAllText(Path.Combine(folder, "eng.res"), "");
            return folder;
        }

        [Fact]
        public void OcrPdfMakesScannedPagesSearchable()
        {
            Jobs jobs = new Jobs();
            string source = ScannedPdf(jobs, "scan.pdf", "QUARTERLY REPORT", "SECOND PAGE");
            Assert.Equal(new[] { "", "" }, Jobs.PageTexts(source));
            using (PdfSharp.Pdf.PdfDocument turned = PdfSharp.Pdf.IO.PdfReader.Open(source, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                // Page 2 gets a /Rotate of 90 while its picture stays as drawn, so its text shows
                // sideways.
                turned.Pages[1].Rotate = 90;
                turned.Save(source);
            }

            Assert.Equal(0, jobs.Run("-Operation=ocrpdf", "-Dictionary=eng", "-DictionaryPath=" + Resources(jobs), "-DPI=200", "-Source=" + source, "-Target=" + jobs.Path("searchable.pdf")));
            List<string> texts = Jobs.PageTexts(jobs.Path("searchable.pdf"));
            Assert.Equal("QUARTERLY REPORT", texts[0]);
            Assert.Equal("SECOND PAGE", texts[1]);
            using (PdfSharp.Pdf.PdfDocument result = PdfSharp.Pdf.IO.PdfReader.Open(jobs.Path("searchable.pdf"), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                // With auto-rotation left at its default, the job is expected to undo the
                // 90-degree turn and leave the page at 0.
                Assert.Equal(0, result.Pages[1].Rotate);
            }
            // With -Autorotate=false the turned page must still yield its text; its rotation is
            // not checked here.
            Assert.Equal(0, jobs.Run("-Operation=ocrpdf", "-Autorotate=false", "-Dictionary=eng", "-DictionaryPath=" + Resources(jobs), "-DPI=200", "-Source=" + source, "-Target=" + jobs.Path("turned.pdf")));
            Assert.Equal("SECOND PAGE", Jobs.PageTexts(jobs.Path("turned.pdf"))[1]);

            // The report goes next to the target with the .xml extension, as info.xml; after OCR
            // both pages must count as hidden-text pages and none as visible.
            Assert.Equal(0, jobs.Run("-Operation=imageinformation", "-OutputFormat=xml", "-Source=" + jobs.Path("searchable.pdf"), "-Target=" + jobs.Path("info.pdf")));
            string xml = File.ReadAllText(jobs.Path("info.xml"));
            Assert.Contains("<VisibleTextPages>0</VisibleTextPages>", xml);
            Assert.Contains("<HiddenTextPages>2</HiddenTextPages>", xml);
        }

        [Fact]
        public void OcrPdfReadsTurnedTextAndTurnsThePageUpright()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("turned.pdf", (document, page, graphics, index) =>
            {
                using MagickImage image = TextImage("The quarterly report for the board", "shows that revenue grew in every", "region and that costs fell again", "while the outlook stays positive");
                // ImageMagick turns the picture 90 degrees, and the page is made landscape (842 x
                // 595 points, A4 on its side) to fit it, so the text runs sideways.
                image.Rotate(90);
                page.Width = XUnit.FromPoint(842);
                page.Height = XUnit.FromPoint(595);
                graphics.DrawImage(XImage.FromStream(new MemoryStream(image.ToByteArray(MagickFormat.Png24))), 0, 0, 842, 595);
            }, "");

            Assert.Equal(0, jobs.Run("-Operation=ocrpdf", "-Dictionary=eng", "-DictionaryPath=" + Resources(jobs), "-DPI=200", "-Source=" + source, "-Target=" + jobs.Path("upright.pdf")));
            using (PdfSharp.Pdf.PdfDocument result = PdfSharp.Pdf.IO.PdfReader.Open(jobs.Path("upright.pdf"), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                // The job is expected to read the sideways text and set /Rotate to 270 so the page
                // shows upright.
                Assert.Equal(270, result.Pages[0].Rotate);
            }
            string text = Jobs.PageTexts(jobs.Path("upright.pdf"))[0];
            Assert.Contains("quarterly", text);
            Assert.Contains("revenue", text);
        }

        [Fact]
        public void OcrPdfWithoutItsDictionaryFails()
        {
            Jobs jobs = new Jobs();
            string source = ScannedPdf(jobs, "scan.pdf", "TEXT");

            // Resources writes only eng files, so asking for fra must fail with exit code 1, a log
            // line naming the missing fra.dct, and no target.
            Assert.Equal(1, jobs.Run("-Operation=ocrpdf", "-Dictionary=fra", "-DictionaryPath=" + Resources(jobs), "-Source=" + source, "-Target=" + jobs.Path("out.pdf")));
            Assert.Contains(jobs.Log, l => l.Contains("fra.dct' not found"));
            Assert.False(File.Exists(jobs.Path("out.pdf")));
        }

        [Fact]
        public void ParseDocumentFindsKeyValuePairsInAnImage()
        {
            Jobs jobs = new Jobs();
            using (MagickImage image = TextImage("Invoice Number: 12345", "Customer: ACME", "Total: 99.50"))
            {
                image.Write(jobs.Path("invoice.png"));
            }

            Assert.Equal(0, jobs.Run("-Operation=parsedocument", "-KVPFormat=json", "-Dictionary=eng", "-DictionaryPath=" + Resources(jobs), "-Source=" + jobs.Path("invoice.png"), "-Target=" + jobs.Path("invoice.json")));
            Newtonsoft.Json.Linq.JArray pairs = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(jobs.Path("invoice.json")));
            // One pair per drawn line: Invoice Number, Customer and Total.
            Assert.Equal(3, pairs.Count);
            string json = pairs.ToString();
            Assert.Contains("Invoice Number", json);
            Assert.Contains("12345", json);
            Assert.Contains("ACME", json);
            Assert.Contains("99.50", json);

            Assert.Equal(0, jobs.Run("-Operation=parsedocument", "-KVPFormat=csv", "-IncludeConfidence=false", "-IncludeType=false", "-Dictionary=eng", "-DictionaryPath=" + Resources(jobs), "-Source=" + jobs.Path("invoice.png"), "-Target=" + jobs.Path("invoice.csv")));
            string[] rows = File.ReadAllLines(jobs.Path("invoice.csv"));
            // Four lines for three pairs, and each row must split into as many comma fields as the
            // first; none of the values here holds a comma, which would break that count.
            Assert.Equal(4, rows.Length);
            Assert.All(rows, row => Assert.Equal(rows[0].Split(',').Length, row.Split(',').Length));
        }

        [Fact]
        public void DictionaryCodesMapToTheirOcrLanguages()
        {
            // Checks the lookup both ways: a dictionary code to its OCR language, and a language
            // back to its file prefix.
            Assert.Equal(GdPicture14.OCRLanguage.Swedish, Welsavex.GdPictureWrapper.Utilities.LanguageLookUp.GetOCRLanguage("swe"));
            Assert.Equal("mon", Welsavex.GdPictureWrapper.Utilities.LanguageLookUp.GetFilePrefix(GdPicture14.OCRLanguage.Mongolian));
        }

        [Fact]
        public void PdfToTxtWithOcrReadsPagesWithoutText()
        {
            Jobs jobs = new Jobs();
            string source = ScannedPdf(jobs, "scan.pdf", "HELLO WORLD");

            Assert.Equal(0, jobs.Run("-Operation=pdftotxt", "-EnableOCR=true", "-Dictionary=eng", "-DictionaryPath=" + Resources(jobs), "-Source=" + source, "-Target=" + jobs.Path("scan.txt")));
            // Trim drops surrounding whitespace, so only the recognised words are compared.
            Assert.Equal("HELLO WORLD", File.ReadAllText(jobs.Path("scan.txt")).Trim());
        }
    }
}
