/*
 * Barcode job tests that draw barcodes into generated PDF pages and then run either the command
 * line (Jobs.Run, exit code and Log) or GdPictureLibrary methods directly. The methods take
 * settings whose BarcodeSearchSettingsJson holds a list of searches. Each target holds the
 * <Barcode> placeholder, which becomes the value found. Outputs are checked through the page texts
 * "p1" to "p4", which show which source pages ended up in each file.
 */
using ImageMagick;
using PdfSharp.Drawing;
using Welsavex.GdPicture;
using Xunit;
using ZXing;
using ZXing.Common;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class BarcodeJobTests
    {
        /// <summary>
        /// ZXing renders the code as BGRA bytes, which are read into a Magick image with the same
        /// layout and saved as PNG24 so that PdfSharp can load it as an XImage. QR codes are
        /// rendered 200 by 200 pixels and other formats 400 by 200, each with a margin of 10.
        /// </summary>
        private static XImage Barcode(BarcodeFormat format, string value)
        {
            ZXing.Rendering.PixelData pixels = new BarcodeWriterPixelData
            {
                Format = format,
                Options = new EncodingOptions { Width = format == BarcodeFormat.QR_CODE ? 200 : 400, Height = 200, Margin = 10 }
            }.Write(value);
            using MagickImage image = new MagickImage();
            image.ReadPixels(pixels.Pixels, new PixelReadSettings((uint)pixels.Width, (uint)pixels.Height, StorageType.Char, "BGRA"));
            return XImage.FromStream(new MemoryStream(image.ToByteArray(MagickFormat.Png24)));
        }

        /// <summary>Four pages: a Code 128 on page 1, a QR code on page 3.</summary>
        private static string BarcodePdf(Jobs jobs)
        {
            // The callback gets a zero-based page index, so index 0 puts the Code 128 on page 1
            // and index 2 puts the QR code on page 3.
            return jobs.Pdf("scan.pdf", (document, page, graphics, index) =>
            {
                if (index == 0) graphics.DrawImage(Barcode(BarcodeFormat.CODE_128, "INV-001"), 72, 300, 200, 100);
                if (index == 2) graphics.DrawImage(Barcode(BarcodeFormat.QR_CODE, "Part/B"), 72, 300, 100, 100);
            }, "p1", "p2", "p3", "p4");
        }

        [Fact]
        public void BarcodeSeparationStartsAPartAtEachBarcodePage()
        {
            Jobs jobs = new Jobs();
            string source = BarcodePdf(jobs);

            // Each part runs from one barcode page to the page before the next, giving p1–p2 and
            // p3–p4. "Part/B" holds a slash, which ReplaceInvalidCharactersWith turns into "_",
            // while INV-001 keeps its hyphen in this command-line run.
            Assert.Equal(0, jobs.Run("-Operation=barcodeseparation", "-ReadCode128=true", "-ReadQRCode=true", "-DPI=150", "-ReplaceInvalidCharactersWith=_", "-Source=" + source, "-Target=" + jobs.Path("<Barcode>")));
            Assert.Equal(new[] { "p1", "p2" }, Jobs.PageTexts(jobs.Path("INV-001.pdf")));
            Assert.Equal(new[] { "p3", "p4" }, Jobs.PageTexts(jobs.Path("Part_B.pdf")));
        }

        [Fact]
        public void BarcodeSeparationWithoutBarcodesFails()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("plain.pdf", "p1", "p2");

            // With no barcode found on any page, the run exits with 1 and logs the message checked
            // below.
            Assert.Equal(1, jobs.Run("-Operation=barcodeseparation", "-ReadCode128=true", "-DPI=150", "-Source=" + source, "-Target=" + jobs.Path("<Barcode>")));
            Assert.Contains("No barcode was found.", jobs.Log);
        }

        /// <summary>A Code 128 search in the top left 10 pixels, where there is none, then one with no region.</summary>
        private const string RegionThenWholePage = "[{\"Left\":0,\"Top\":0,\"Width\":10,\"Height\":10,\"Pattern\":\".*\",\"BarcodeType1DBitwise\":512,\"BarcodeType2DBitwise\":0},"
            + "{\"Left\":-1,\"Top\":-1,\"Width\":-1,\"Height\":-1,\"Pattern\":\".*\",\"BarcodeType1DBitwise\":512,\"BarcodeType2DBitwise\":0}]";

        /// <summary>
        /// A single search with an all-zero box and the pattern .*; the tests below find both the
        /// Code 128 and the QR value with it.
        /// </summary>
        private const string Searches = "[{\"Left\":0,\"Top\":0,\"Width\":0,\"Height\":0,\"Pattern\":\".*\",\"BarcodeType1DBitwise\":512,\"BarcodeType2DBitwise\":1}]";

        [Fact]
        public void SplitByMultiBarcodeSplitsOnFirstPages()
        {
            Jobs jobs = new Jobs();
            string source = BarcodePdf(jobs);
            SplitByMultiBarcodeSettings settings = new SplitByMultiBarcodeSettings { BarcodeSearchSettingsJson = Searches, Range = "1-4", DPI = 150, ReplaceInvalidCharactersWith = "_" };

            // Called through the library, the first part is expected as INV_001.pdf, so here the
            // hyphen is also replaced with "_", unlike in the command-line run.
            Assert.Equal(GdPicture14.GdPictureStatus.OK, new GdPictureLibrary("").SplitByMultiBarcode(source, jobs.Path("<Barcode>"), settings, jobs));
            Assert.Equal(new[] { "p1", "p2" }, Jobs.PageTexts(jobs.Path("INV_001.pdf")));
            Assert.Equal(new[] { "p3", "p4" }, Jobs.PageTexts(jobs.Path("Part_B.pdf")));
        }

        [Fact]
        public void ExtractByMultiBarcodeWritesEachBarcodePage()
        {
            Jobs jobs = new Jobs();
            string source = BarcodePdf(jobs);
            // The first search finds no QR value; the second must still scan the page image.
            string searches = "[{\"Left\":0,\"Top\":0,\"Width\":0,\"Height\":0,\"Pattern\":\"^NONE\",\"BarcodeType1DBitwise\":0,\"BarcodeType2DBitwise\":1}," + Searches.TrimStart('[');
            ExtractByMultiBarcodeSettings settings = new ExtractByMultiBarcodeSettings { BarcodeSearchSettingsJson = searches, Range = "1-4", DPI = 150, ReplaceInvalidCharactersWith = "_" };

            // Extraction writes only the pages that carry a barcode, so each file holds one page
            // (p1 or p3), not the pages that follow.
            Assert.Equal(GdPicture14.GdPictureStatus.OK, new GdPictureLibrary("").ExtractByMultiBarcode(source, jobs.Path("<Barcode>"), settings, jobs));
            Assert.Equal(new[] { "p1" }, Jobs.PageTexts(jobs.Path("INV_001.pdf")));
            Assert.Equal(new[] { "p3" }, Jobs.PageTexts(jobs.Path("Part_B.pdf")));

            // A search after a region search looks at the whole page again.
            settings.BarcodeSearchSettingsJson = RegionThenWholePage;
            // The roi_ prefix keeps these outputs apart from the files that the first call wrote
            // to the same folder.
            Assert.Equal(GdPicture14.GdPictureStatus.OK, new GdPictureLibrary("").ExtractByMultiBarcode(source, jobs.Path("roi_<Barcode>"), settings, jobs));
            Assert.Equal(new[] { "p1" }, Jobs.PageTexts(jobs.Path("roi_INV_001.pdf")));

            // Each search of a 2D type gets its own value, also after an earlier one matched.
            string twoCodes = jobs.Pdf("two.pdf", (document, page, graphics, index) =>
            {
                graphics.DrawImage(Barcode(BarcodeFormat.QR_CODE, "A1"), 72, 300, 100, 100);
                graphics.DrawImage(Barcode(BarcodeFormat.QR_CODE, "B2"), 300, 300, 100, 100);
            }, "two");
            // The patterns ^A and ^B each match only one of the two codes.
            settings.BarcodeSearchSettingsJson = "[{\"Left\":0,\"Top\":0,\"Width\":0,\"Height\":0,\"Pattern\":\"^A\",\"BarcodeType1DBitwise\":0,\"BarcodeType2DBitwise\":1},"
                + "{\"Left\":0,\"Top\":0,\"Width\":0,\"Height\":0,\"Pattern\":\"^B\",\"BarcodeType1DBitwise\":0,\"BarcodeType2DBitwise\":1}]";
            settings.Range = "1";
            Assert.Equal(GdPicture14.GdPictureStatus.OK, new GdPictureLibrary("").ExtractByMultiBarcode(twoCodes, jobs.Path("two_<Barcode>"), settings, jobs));
            // Both files exist only if each search kept its own value rather than both taking the
            // first code found.
            Assert.True(File.Exists(jobs.Path("two_A1.pdf")));
            Assert.True(File.Exists(jobs.Path("two_B2.pdf")));
        }

        [Fact]
        public void ExtractMultiBarcodeValuesListsValuesPerPage()
        {
            Jobs jobs = new Jobs();
            string source = BarcodePdf(jobs);
            // OutputFormat is json, and the values file keeps the target's name with that
            // extension, so values.pdf gives values.json.
            ExtractMultiBarcodeValueSettings settings = new ExtractMultiBarcodeValueSettings { BarcodeSearchSettingsJson = Searches, Range = "1-4", DPI = 150, OutputFormat = "json" };

            Assert.Equal(GdPicture14.GdPictureStatus.OK, new GdPictureLibrary("").ExtractMultiBarcodeValues(source, jobs.Path("values.pdf"), settings, jobs));
            string json = File.ReadAllText(jobs.Path("values.json"));
            // Spaces and line breaks are stripped so the check does not depend on layout. Keys are
            // 1-based page numbers, and the expected values are INV-001 and Part_B.
            Assert.Contains("\"1\":[\"INV-001\"]", json.Replace(" ", "").Replace("\r", "").Replace("\n", ""));
            Assert.Contains("\"3\":[\"Part_B\"]", json.Replace(" ", "").Replace("\r", "").Replace("\n", ""));

            // A search after a region search looks at the whole page again.
            settings.BarcodeSearchSettingsJson = RegionThenWholePage;
            // The roi.pdf target gives roi.json, separate from the first run's file.
            Assert.Equal(GdPicture14.GdPictureStatus.OK, new GdPictureLibrary("").ExtractMultiBarcodeValues(source, jobs.Path("roi.pdf"), settings, jobs));
            Assert.Contains("\"1\":[\"INV-001\"]", File.ReadAllText(jobs.Path("roi.json")).Replace(" ", "").Replace("\r", "").Replace("\n", ""));
        }
    }
}
