/*
 * Checks the PDF-to-image jobs by rendering a three-page A4 PDF that has a black 100-point square
 * on each page, 250 points lower per page, and then measuring the result. Output sizes are
 * compared with the page size in points times DPI / 72, and FirstDarkRow finds where a square
 * landed, which shows that each file holds the right page at the right scale.
 */
using ImageMagick;
using PdfSharp.Drawing;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class PageImageJobTests
    {
        /// <summary>Three A4 pages, each with a black square at a different height.</summary>
        private static string MarkedPdf(Jobs jobs)
        {
            // Squares span x 100-200 points; the square sits at y 100 on page 1, 350 on page 2 and
            // 600 on page 3.
            return jobs.Pdf("marks.pdf", (document, page, graphics, index) => graphics.DrawRectangle(XBrushes.Black, 100, 100 + 250 * index, 100, 100), "", "", "");
        }

        /// <summary>The row of the first dark pixel down column x.</summary>
        private static int FirstDarkRow(IMagickImage<byte> image, int x)
        {
            using IPixelCollection<byte> pixels = image.GetPixels();
            for (int y = 0; y < image.Height; y++)
            {
                // Channel 0 below 100 counts as dark; a column with no dark pixel gives -1.
                if (pixels.GetPixel(x, y).GetChannel(0) < 100) return y;
            }
            return -1;
        }

        [Fact]
        public void PdfToPngWritesOnePagePerFileAtTheDpi()
        {
            Jobs jobs = new Jobs();
            string source = MarkedPdf(jobs);

            Assert.Equal(0, jobs.Run("-Operation=pdftopng", "-DPI=150", "-Source=" + source, "-Target=" + jobs.Path("page_<uniqueid>.png")));
            for (int page = 1; page <= 3; page++)
            {
                using MagickImage image = new MagickImage(jobs.Path($"page_{page}.png"));
                // A4 is 595 x 842 points; at 150 DPI that is 595 * 150 / 72 ≈ 1240 by 842 * 150 /
                // 72 ≈ 1754 pixels.
                Assert.Equal(1240u, image.Width);
                Assert.Equal(1754u, image.Height);
                // Column 300 pixels is 144 points, inside the square; for page 2 the top is 350 *
                // 150 / 72 = 729 with integer division, allowed ±3 pixels.
                Assert.InRange(FirstDarkRow(image, 300), (100 + 250 * (page - 1)) * 150 / 72 - 3, (100 + 250 * (page - 1)) * 150 / 72 + 3);
            }

            // Page 1 cannot be written (no such folder) while the later pages can: the job fails.
            Directory.CreateDirectory(jobs.Path("dir_2"));
            Directory.CreateDirectory(jobs.Path("dir_3"));
            Assert.Equal(1, jobs.Run("-Operation=pdftopng", "-Source=" + source, "-Target=" + jobs.Path("dir_<uniqueid>/page.png")));
        }

        [Fact]
        public void PdfToJpegAppliesRotationAndResize()
        {
            Jobs jobs = new Jobs();
            string source = MarkedPdf(jobs);

            Assert.Equal(0, jobs.Run("-Operation=pdftojpeg", "-DPI=72", "-PageRange=2", "-RotationType=1", "-Source=" + source, "-Target=" + jobs.Path("r_<uniqueid>.jpg")));
            // The page keeps its own number in the name, r_2, and the expected file ends in .jpeg
            // though the target says .jpg.
            using (MagickImage rotated = new MagickImage(jobs.Path("r_2.jpeg")))
            {
                // At 72 DPI one point is one pixel, so 842 x 595 is the A4 page with width and
                // height swapped.
                Assert.Equal(842u, rotated.Width);
                Assert.Equal(595u, rotated.Height);
            }
            Assert.False(File.Exists(jobs.Path("r_1.jpeg")));

            Assert.Equal(0, jobs.Run("-Operation=pdftojpeg", "-DPI=72", "-PageRange=1", "-ResizeNewWidth=200", "-ResizeNewHeight=100", "-Source=" + source, "-Target=" + jobs.Path("s_<uniqueid>.jpg")));
            using MagickImage resized = new MagickImage(jobs.Path("s_1.jpeg"));
            // Both sizes are forced, so the 595 x 842 page is squeezed to 200 x 100 whatever its
            // shape.
            Assert.Equal(200u, resized.Width);
            Assert.Equal(100u, resized.Height);
        }

        [Fact]
        public void PdfToTiffWritesOneFramePerPageWithTheCompression()
        {
            Jobs jobs = new Jobs();
            string source = MarkedPdf(jobs);

            Assert.Equal(0, jobs.Run("-Operation=pdftotiff", "-DPI=72", "-TiffCompression=5", "-Brightness=-30", "-Source=" + source, "-Target=" + jobs.Path("all.tif")));
            using MagickImageCollection frames = new MagickImageCollection(jobs.Path("all.tif"));
            Assert.Equal(3, frames.Count);
            Assert.Equal(595u, frames[0].Width);
            // (20, 20) is white page background; -Brightness=-30 must darken it into 100-230
            // rather than leave it full white.
            Assert.InRange(frames[0].GetPixels().GetPixel(20, 20).GetChannel(0), 100, 230);
            Assert.All(frames, frame => Assert.Equal(CompressionMethod.LZW, frame.Compression));
            // Page 3's square top is at 600 points, which is 600 pixels at 72 DPI; column 150 lies
            // inside the square.
            Assert.InRange(FirstDarkRow(frames[2], 150), 598, 602);
        }

        [Fact]
        public void PageRangeOutsideTheDocumentFails()
        {
            Jobs jobs = new Jobs();
            string source = MarkedPdf(jobs);

            Assert.Equal(1, jobs.Run("-Operation=pdftopng", "-PageRange=5-7", "-Source=" + source, "-Target=" + jobs.Path("p_<uniqueid>.png")));
            Assert.Contains(jobs.Log, l => l.Contains("does not match provided page range '5-7'"));
            // Nothing at all may be written when the range fails.
            Assert.Empty(Directory.GetFiles(jobs.Folder, "p_*"));
        }
    }
}
