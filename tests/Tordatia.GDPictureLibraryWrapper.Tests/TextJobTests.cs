/*
 * Runs the wrapper's text jobs end to end through the Jobs helper. Each test builds PDFs with
 * known page texts, passes command-line style arguments to Run, and then checks the exit code, the
 * extracted page texts and rendered pixels of the output. PixelAt and DarkPixels load an output
 * PDF, render one page at 72 DPI and read pixels back, so painted marks and surviving glyphs can
 * be checked by colour. At 72 DPI one pixel is one PDF point, so the coordinates follow the page's
 * own units.
 */
using ImageMagick;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class TextJobTests
    {
        private static IPixel<byte> PixelAt(string pdf, double x, double y)
        {
            GdPicture14.GdPicturePDF document = new GdPicture14.GdPicturePDF();
            document.LoadFromFile(pdf, false);
            using MagickImage image = document.RenderPage(1, 72);
            // Casting truncates the coordinates to whole pixels, so x = 130.9 reads column 130.
            return image.GetPixels().GetPixel((int)x, (int)y);
        }

        /// <summary>How many near-black pixels the page, rendered as displayed at 72 DPI, has in the rectangle.</summary>
        private static int DarkPixels(string pdf, int left, int top, int right, int bottom, int page = 1)
        {
            GdPicture14.GdPicturePDF document = new GdPicture14.GdPicturePDF();
            document.LoadFromFile(pdf, false);
            using MagickImage image = document.RenderPage(page, 72);
            using IPixelCollection<byte> pixels = image.GetPixels();
            int count = 0;
            // Both bounds are inclusive, so left = 700 and right = 714 scan 15 columns.
            for (int y = top; y <= bottom; y++)
            {
                for (int x = left; x <= right; x++)
                {
                    IPixel<byte> pixel = pixels.GetPixel(x, y);
                    // A pixel counts as dark only when each of its first three channels is below
                    // 100, so coloured marks such as red or yellow fills are not counted.
                    if (pixel.GetChannel(0) < 100 && pixel.GetChannel(1) < 100 && pixel.GetChannel(2) < 100) count++;
                }
            }
            return count;
        }

        [Fact]
        public void PdfToTxtWritesEachPageWithItsSeparator()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "first page\nsecond line", "last page");
            Directory.CreateDirectory(jobs.Path("out"));

            Assert.Equal(0, jobs.Run("-Operation=pdftotxt", "-PageSeparator=-----", "-PageSeparatorPlacement=top", "-CopyInputToOutputFolder=true", "-Source=" + source, "-Target=" + jobs.Path("out/doc.txt")));
            // The separator goes above each page and is followed by \r\n. The break inside the
            // first page's text comes back as Environment.NewLine, and each page ends with \n.
            Assert.Equal("-----\r\nfirst page" + Environment.NewLine + "second line\n-----\r\nlast page\n", File.ReadAllText(jobs.Path("out/doc.txt")));
            Assert.True(File.Exists(jobs.Path("out/doc.pdf")));
        }

        [Fact]
        public void RedactPatternRemovesMatchesAndTermsAndKeepsTheRest()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "Contact alice@example.com today\nCode SECRET42 ends", "Contact alice@example.com today\nCode SECRET42 ends");
            // Page index 1 is the second page. Turning it by 90 degrees checks that matches are
            // still found and covered on a rotated page.
            using (PdfSharp.Pdf.PdfDocument turned = PdfSharp.Pdf.IO.PdfReader.Open(source, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                turned.Pages[1].Rotate = 90;
                turned.Save(source);
            }
            File.WriteAllText(jobs.Path("terms.txt"), "SECRET42\n");

            Assert.Equal(0, jobs.Run("-Operation=redactpattern", "-Pattern=[a-z]+@[a-z.]+", "-MatchingTermsPath=" + jobs.Path("terms.txt"), "-Red=255", "-Source=" + source, "-Target=" + jobs.Path("red.pdf")));
            string text = Jobs.PageTexts(jobs.Path("red.pdf"))[0];
            Assert.DoesNotContain("alice", text);
            Assert.DoesNotContain("SECRET42", text);
            // The removed words leave no doubled spaces, so what remains reads as single-spaced
            // words.
            Assert.Equal("Contact today Code ends", text);
            Assert.Equal("Contact today Code ends", Jobs.PageTexts(jobs.Path("red.pdf"))[1]);
            // The scanned strip lies near the right edge of the rotated second page, and it must
            // hold no dark pixels after redaction.
            Assert.Equal(0, DarkPixels(jobs.Path("red.pdf"), 700, 114, 714, 183, page: 2));
            IPixel<byte> mark = PixelAt(jobs.Path("red.pdf"), 130, 135);
            // The default alpha leaves the mark fully opaque, so red is high and green stays low.
            Assert.True(mark.GetChannel(0) > 200 && mark.GetChannel(1) < 60, "the code is painted red");
            Assert.Equal(0, DarkPixels(jobs.Path("red.pdf"), 140, 101, 260, 104));

            Assert.Equal(0, jobs.Run("-Operation=redactpattern", "-Pattern=SECRET42", "-Red=255", "-Alpha=128", "-Source=" + source, "-Target=" + jobs.Path("light.pdf")));
            IPixel<byte> light = PixelAt(jobs.Path("light.pdf"), 130, 135);
            // With Alpha = 128 the red is blended with what lies beneath. Over a white page the
            // green comes out near 255 − 128 = 127, which falls inside the 100 to 160 window.
            Assert.True(light.GetChannel(0) > 200 && light.GetChannel(1) > 100 && light.GetChannel(1) < 160, "the code is painted half red");
        }

        [Fact]
        public void HighlightPatternPaintsOverMatchesAndKeepsText()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "mark this word and this");

            Assert.Equal(0, jobs.Run("-Operation=highlightpattern", "-Pattern=this", "-Red=255", "-Green=255", "-Alpha=120", "-Source=" + source, "-Target=" + jobs.Path("hi.pdf")));
            Assert.Equal("mark this word and this", Jobs.PageTexts(jobs.Path("hi.pdf"))[0]);
            IPixel<byte> highlighted = PixelAt(jobs.Path("hi.pdf"), 125, 90);
            // Red plus green with low blue renders as yellow, while the text stays extractable, as
            // the check above shows.
            Assert.True(highlighted.GetChannel(0) > 200 && highlighted.GetChannel(2) < 200, "the match is yellow");

            Assert.Equal(0, jobs.Run("-Operation=highlightpattern", "-Pattern=this", "-Red=255", "-Green=255", "-Source=" + source, "-Target=" + jobs.Path("opaque.pdf")));
            // The check needs more than 10 near-black pixels inside the box, so the highlight must
            // not hide the glyphs it marks.
            Assert.True(DarkPixels(jobs.Path("opaque.pdf"), 115, 88, 145, 100) > 10, "the highlighted word still reads");
        }

        [Fact]
        public void PdfMatchingTermsCountsPatternAndTerms()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "apple pear apple", "Apple plum");
            File.WriteAllText(jobs.Path("terms.txt"), "pear\nplum\n");

            // The counts go to a CSV named after the target. PassThrough still writes the target
            // PDF.
            Assert.Equal(0, jobs.Run("-Operation=pdfmatchingterms", "-Pattern=apple", "-MatchingTermsPath=" + jobs.Path("terms.txt"), "-PassThrough=true", "-Source=" + source, "-Target=" + jobs.Path("counts.pdf")));
            string csv = File.ReadAllText(jobs.Path("counts.csv"));
            // The count of 2 shows the capitalised word on page 2 is not matched by the pattern.
            Assert.Contains("apple,\"2\"", csv);
            Assert.Contains("pear,\"1\"", csv);
            Assert.Contains("plum,\"1\"", csv);
            Assert.True(File.Exists(jobs.Path("counts.pdf")));
        }

        [Fact]
        public void PatternJobWithoutPatternOrTermsFails()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "nothing to do");

            // With neither a pattern nor a terms file the job exits with 1, logs the check failure
            // and writes no target.
            Assert.Equal(1, jobs.Run("-Operation=redactpattern", "-Source=" + source, "-Target=" + jobs.Path("red.pdf")));
            Assert.Contains("Check failed: No operations set.", jobs.Log);
            Assert.False(File.Exists(jobs.Path("red.pdf")));
        }

        [Fact]
        public void SmartRedactionRemovesEnabledCategoriesOnly()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "Mail bob@example.org now", "Mail bob@example.org now\nCall +44 20 7946 0958 soon\nIBAN GB82 WEST 1234 5698 7654 32 paid\nHost 192.168.10.20 on 2024-05-17 for 1,234.56");

            // Phone numbers are switched off, so only the phone line survives while emails and the
            // IBAN are removed.
            Assert.Equal(0, jobs.Run("-Operation=smartredaction", "-RedactPhoneNumbers=false", "-MarkColor=Red", "-Source=" + source, "-Target=" + jobs.Path("smart.pdf")));
            string text = Jobs.PageTexts(jobs.Path("smart.pdf"))[1];
            Assert.DoesNotContain("bob@example.org", text);
            Assert.DoesNotContain("WEST", text);
            Assert.Contains("+44 20 7946 0958", text);
            Assert.Contains("Mail", text);
            Assert.Contains("paid", text);

            // PageRange = 2 leaves page 1 unchanged. With IP addresses disabled, the host line
            // stays whole, including its date and number.
            Assert.Equal(0, jobs.Run("-Operation=smartredaction", "-PageRange=2", "-RedactIPAddresses=false", "-Source=" + source, "-Target=" + jobs.Path("page2.pdf")));
            List<string> pages = Jobs.PageTexts(jobs.Path("page2.pdf"));
            Assert.Equal("Mail bob@example.org now", pages[0]);
            Assert.DoesNotContain("bob@example.org", pages[1]);
            Assert.DoesNotContain("7946", pages[1]);
            Assert.Contains("Host 192.168.10.20 on 2024-05-17 for 1,234.56", pages[1]);
        }
    }
}
