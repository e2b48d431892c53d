/*
 * Checks the PDF document jobs (merge, split, portfolio, web optimisation, image compression,
 * information reports, signature checks and PDF/A) by building inputs with Jobs.Pdf, running them
 * through Jobs.Run and inspecting the output with PdfPig text, PdfSharp's object model or
 * GdPicturePDF. A few tests call GdPictureLibrary directly, with and without a logger, to check
 * the status codes it returns. Failures are asserted through exit code 1, exact or partial log
 * lines, and the absence of a target file.
 */
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class PdfDocumentJobTests
    {
        private static PdfSharp.Pdf.PdfDocument Open(string path)
        {
            return PdfReader.Open(path, PdfDocumentOpenMode.Import);
        }

        [Fact]
        public void MergePdfConcatenatesInNumericalOrderAndSkipsOtherFiles()
        {
            Jobs jobs = new Jobs();
            string input = Directory.CreateDirectory(jobs.Path("in")).FullName;
            jobs.Pdf("in/file10.pdf", "ten");
            jobs.Pdf("in/file2.pdf", "two a", "two b");
            jobs.Pdf("in/file1.pdf", "one");
            File.WriteAllText(Path.Combine(input, "notes.txt"), "not a pdf");
            // A user password makes PdfSharp encrypt file3 when it is saved.
            jobs.Pdf("in/file3.pdf", (document, page, graphics, index) => document.SecuritySettings.UserPassword = "secret", "locked");
            // file4 is not encrypted but has /Encrypt in its title text, so it must still be
            // merged.
            jobs.Pdf("in/file4.pdf", (document, page, graphics, index) => document.Info.Title = "see /Encrypt", "four");

            Assert.Equal(0, jobs.Run("-Operation=mergepdf", "-Source=" + input, "-Target=" + jobs.Path("merged.pdf")));
            // file10 would come before file2 in a plain text sort; the expected order 1, 2, 4, 10
            // shows a numeric sort, with notes.txt and the encrypted file3 left out.
            Assert.Equal(new[] { "one", "two a", "two b", "four", "ten" }, Jobs.PageTexts(jobs.Path("merged.pdf")));
            Assert.Contains(jobs.Log, l => l.Contains("file3.pdf was encrypted and not merged"));
        }

        [Fact]
        public void MergePdfOfAnEmptyFolderFails()
        {
            Jobs jobs = new Jobs();
            string input = Directory.CreateDirectory(jobs.Path("empty")).FullName;

            Assert.Equal(1, jobs.Run("-Operation=mergepdf", "-Source=" + input, "-Target=" + jobs.Path("merged.pdf")));
            // This Contains overload needs an entry equal to the whole message, unlike the
            // predicate form used for partial matches.
            Assert.Contains("No input files to merge.", jobs.Log);
            Assert.False(File.Exists(jobs.Path("merged.pdf")));
        }

        [Fact]
        public void SplitPdfIntoSinglePagesAndPageRanges()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "page one", "page two", "page three");

            // With no -SplitType each page becomes its own file, numbered from 1; three pages give
            // no file 4.
            Assert.Equal(0, jobs.Run("-Operation=splitpdf", "-Source=" + source, "-Target=" + jobs.Path("single_<uniqueid>.pdf")));
            Assert.Equal(new[] { "page two" }, Jobs.PageTexts(jobs.Path("single_2.pdf")));
            Assert.Equal(new[] { "page three" }, Jobs.PageTexts(jobs.Path("single_3.pdf")));
            Assert.False(File.Exists(jobs.Path("single_4.pdf")));

            // "1-2,3" gives two parts: pages 1-2 in range_1 and page 3 in range_2.
            Assert.Equal(0, jobs.Run("-Operation=splitpdf", "-SplitType=splitbypagerange", "-SplitRange=1-2,3", "-Source=" + source, "-Target=" + jobs.Path("range_<uniqueid>.pdf")));
            Assert.Equal(new[] { "page one", "page two" }, Jobs.PageTexts(jobs.Path("range_1.pdf")));
            Assert.Equal(new[] { "page three" }, Jobs.PageTexts(jobs.Path("range_2.pdf")));

            // ## pads the part number to two digits and <pagenumber> carries the page, so part 2,
            // holding only page 3, becomes part_02_p3.pdf.
            Assert.Equal(0, jobs.Run("-Operation=splitpdf", "-SplitType=splitbypagerange", "-SplitRange=1-2,3", "-Source=" + source, "-Target=" + jobs.Path("part_##<uniqueid>_p<pagenumber>.pdf")));
            Assert.Equal(new[] { "page three" }, Jobs.PageTexts(jobs.Path("part_02_p3.pdf")));
        }

        [Fact]
        public void SplitPdfByBookmarksEndsEachPartBeforeTheNextBookmark()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("book.pdf", (document, page, graphics, index) =>
            {
                // The extra action runs once per page, so the index picks which pages get a
                // bookmark: Intro on page 1, Body on page 3.
                if (index == 0) document.Outlines.Add("Intro", page);
                if (index == 2) document.Outlines.Add("Body", page);
            }, "p1", "p2", "p3", "p4");

            Assert.Equal(0, jobs.Run("-Operation=splitpdf", "-SplitType=SplitByBookmark", "-Source=" + source, "-Target=" + jobs.Path("<bookmark>.pdf")));
            // Each part runs up to the page before the next bookmark and is named after its
            // bookmark title.
            Assert.Equal(new[] { "p1", "p2" }, Jobs.PageTexts(jobs.Path("Intro.pdf")));
            Assert.Equal(new[] { "p3", "p4" }, Jobs.PageTexts(jobs.Path("Body.pdf")));

            // Three bookmarks on one page: the first keeps the page.
            string same = jobs.Pdf("same.pdf", (document, page, graphics, index) =>
            {
                if (index == 0) { document.Outlines.Add("A", page); document.Outlines.Add("B", page); document.Outlines.Add("C", page); }
                if (index == 2) document.Outlines.Add("D", page);
            }, "p1", "p2", "p3", "p4");
            Assert.Equal(0, jobs.Run("-Operation=splitpdf", "-SplitType=SplitByBookmark", "-Source=" + same, "-Target=" + jobs.Path("<bookmark>.pdf")));
            // Only A and D are checked: A holds page 1 alone, and D runs from page 3 to the end.
            Assert.Equal(new[] { "p1" }, Jobs.PageTexts(jobs.Path("A.pdf")));
            Assert.Equal(new[] { "p3", "p4" }, Jobs.PageTexts(jobs.Path("D.pdf")));
        }

        [Fact]
        public void SplitPdfWithUnsetRangeFails()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "a", "b");

            // A repeating split with -RepeatEvery but no range switch must be rejected with this
            // exact log entry.
            Assert.Equal(1, jobs.Run("-Operation=splitpdf", "-SplitType=splitbyrepeatingrange", "-RepeatEvery=1", "-Source=" + source, "-Target=" + jobs.Path("r_<uniqueid>.pdf")));
            Assert.Contains("The page range is not set or is invalid.", jobs.Log);
        }

        [Fact]
        public void SplitByTextLoadsThePdfAndWritesNothing()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "a", "b");
            File.WriteAllText(jobs.Path("not.pdf"), "plain text");

            // The library is used directly, bypassing Jobs.Run, with jobs passed as the logger.
            Welsavex.GdPicture.GdPictureLibrary library = new Welsavex.GdPicture.GdPictureLibrary("");
            // A readable PDF returns OK, yet with default settings it writes no part file.
            Assert.Equal(GdPicture14.GdPictureStatus.OK, library.SplitByText(source, jobs.Path("part_<uniqueid>.pdf"), new Welsavex.GdPicture.SplitByTextSettings(), jobs));
            Assert.Empty(Directory.GetFiles(jobs.Folder, "part_*"));
            // A text file named .pdf is refused as an unknown document type.
            Assert.Equal(GdPicture14.GdPictureStatus.UnableToDetectDocumentType, library.SplitByText(jobs.Path("not.pdf"), jobs.Path("part_<uniqueid>.pdf"), new Welsavex.GdPicture.SplitByTextSettings(), jobs));
        }

        [Fact]
        public void LibraryCallsWithoutALoggerReturnTheirStatus()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "a");
            File.WriteAllText(jobs.Path("not.pdf"), "plain text");
            string output = Directory.CreateTempSubdirectory("zips").FullName;

            Welsavex.GdPicture.GdPictureLibrary library = new Welsavex.GdPicture.GdPictureLibrary("");
            Assert.Equal(GdPicture14.GdPictureStatus.UnableToDetectDocumentType, library.ConvertPdfToPdfa(jobs.Path("not.pdf"), jobs.Path("a.pdf"), new Welsavex.GdPicture.PdfToPdfaSettings()));
            // jobs.Folder holds no dictionary files, so key-value extraction must not return OK.
            Assert.NotEqual(GdPicture14.GdPictureStatus.OK, library.GetKeyValuePairs(source, jobs.Path("kvp"), new Welsavex.GdPicture.KVPSettings { PageRange = "*", KVPFormat = "json", DictionaryPath = jobs.Folder }));
            // The zip goes to a separate temp folder, so it is not written among the files being
            // zipped; exactly one zip is expected.
            Assert.Equal(GdPicture14.GdPictureStatus.OK, library.ZipFolder(jobs.Folder, output, new Welsavex.GdPicture.ZipFolderSettings { ZipOutputTemplate = "#RDw#" }));
            Assert.Single(Directory.GetFiles(output, "*.zip"));
        }

        [Fact]
        public void PdfPortfolioEmbedsEveryFileWithACollection()
        {
            Jobs jobs = new Jobs();
            string input = Directory.CreateDirectory(jobs.Path("files")).FullName;
            File.WriteAllText(Path.Combine(input, "a.txt"), "alpha");
            jobs.Pdf("files/b.pdf", "beta");

            Assert.Equal(0, jobs.Run("-Operation=pdfportfolio", "-PdfPortfolioType=2", "-Source=" + input, "-Target=" + jobs.Path("portfolio.pdf")));
            using PdfSharp.Pdf.PdfDocument portfolio = Open(jobs.Path("portfolio.pdf"));
            PdfDictionary catalog = portfolio.Internals.Catalog;
            // The portfolio must carry a /Collection dictionary with /View /T, list both inputs by
            // file name in /EmbeddedFiles, and have a single page.
            Assert.Equal("/T", catalog.Elements.GetDictionary("/Collection").Elements.GetName("/View"));
            PdfArray names = catalog.Elements.GetDictionary("/Names").Elements.GetDictionary("/EmbeddedFiles").Elements.GetArray("/Names");
            Assert.Equal(new[] { "a.txt", "b.pdf" }, names.Elements.OfType<PdfString>().Select(s => s.Value));
            Assert.Equal(1, portfolio.PageCount);
        }

        [Fact]
        public void OptimizeWebLinearizesTheTarget()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "one", "two");

            Assert.Equal(0, jobs.Run("-Operation=optimizeweb", "-EnableCompression", "-Source=" + source, "-Target=" + jobs.Path("web.pdf")));
            // Only the first 1024 bytes are searched, because a linearised PDF starts with its
            // /Linearized dictionary; the page text must survive too.
            string head = Encoding.ASCII.GetString(File.ReadAllBytes(jobs.Path("web.pdf")).Take(1024).ToArray());
            Assert.Contains("/Linearized", head);
            Assert.Equal(new[] { "one", "two" }, Jobs.PageTexts(jobs.Path("web.pdf")));
        }

        [Fact]
        public void CompressImagesRemovesWhatTheSwitchesName()
        {
            Jobs jobs = new Jobs();
            string attachment = jobs.Path("note.txt");
            File.WriteAllText(attachment, "note");
            string source = jobs.Pdf("doc.pdf", (document, page, graphics, index) =>
            {
                // This runs for every page, so the document gets three "Start" bookmarks and the
                // title is set three times.
                document.Outlines.Add("Start", page);
                document.Info.Title = "Secret title";
                if (index == 2)
                {
                    using ImageMagick.MagickImage photo = new ImageMagick.MagickImage("plasma:", 1654, 1654);
                    // A 1654-pixel square photo is drawn 297.5 points wide, which is 297.5 / 72 =
                    // 4.13 inches, so downscaling to 100 DPI should leave about 413 pixels.
                    graphics.DrawImage(PdfSharp.Drawing.XImage.FromStream(new MemoryStream(photo.ToByteArray(ImageMagick.MagickFormat.Jpeg))), 0, 200, 297.5, 297.5);
                }
            }, "text stays", "", "second");
            using (PdfSharp.Pdf.PdfDocument edit = PdfReader.Open(source, PdfDocumentOpenMode.Modify))
            {
                // Reopens the file and swaps the photo's colour space for an ICCBased array
                // pointing at a profile dictionary with /N 3; the first XObject on page 3 is taken
                // to be the photo.
                PdfDictionary picture = (PdfDictionary)((PdfReference)edit.Pages[2].Elements.GetDictionary("/Resources").Elements.GetDictionary("/XObject").Elements.Values.First()).Value;
                PdfDictionary profile = new PdfDictionary(edit);
                profile.Elements["/N"] = new PdfInteger(3);
                edit.Internals.AddObject(profile);
                picture.Elements["/ColorSpace"] = new PdfArray(edit, new PdfName("/ICCBased"), profile.Reference);
                edit.Save(source);
            }
            // GdPicturePDF attaches note.txt as an embedded file and saves over the source.
            GdPicture14.GdPicturePDF withFile = new GdPicture14.GdPicturePDF();
            withFile.LoadFromFile(source, false);
            withFile.EmbedFile(attachment, "note");
            withFile.SaveToFile(source);

            Assert.Equal(0, jobs.Run("-Operation=compressimages", "-RemoveBookmarks", "-RemoveEmbeddedFiles", "-RemoveMetadata", "-RemoveBlankPages", "-DownscaleResolution=100", "-Source=" + source, "-Target=" + jobs.Path("small.pdf")));
            using PdfSharp.Pdf.PdfDocument result = Open(jobs.Path("small.pdf"));
            // Bookmarks, embedded files and the title must all be gone.
            Assert.Empty(result.Outlines);
            Assert.Null(result.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements["/EmbeddedFiles"]);
            Assert.Equal(string.Empty, result.Info.Title);
            // The empty middle page is removed as blank, so the photo page moves from index 2 to
            // 1.
            Assert.Equal(new[] { "text stays", "second" }, Jobs.PageTexts(jobs.Path("small.pdf")));
            Assert.Contains(jobs.Log, l => l.Contains("Reduction"));
            PdfDictionary image = (PdfDictionary)((PdfReference)result.Pages[1].Elements.GetDictionary("/Resources").Elements.GetDictionary("/XObject").Elements.Values.First()).Value;
            // 410-417 brackets the expected 413 pixels.
            Assert.InRange(image.Elements.GetInteger("/Width"), 410, 417);
            Assert.True(new FileInfo(jobs.Path("small.pdf")).Length < new FileInfo(source).Length);
        }

        [Fact]
        public void ImageInformationCountsPagesWithText()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "text", "", "more text");

            // The report is written beside the target as info.xml; with -PassThrough=true the
            // source must also be written to the target.
            Assert.Equal(0, jobs.Run("-Operation=imageinformation", "-OutputFormat=xml", "-PassThrough=true", "-Source=" + source, "-Target=" + jobs.Path("info.pdf")));
            string xml = File.ReadAllText(jobs.Path("info.xml"));
            Assert.Contains("<PageCount>3</PageCount>", xml);
            Assert.Contains("<SearchableTextPages>2</SearchableTextPages>", xml);
            Assert.Contains("<VisibleTextPages>2</VisibleTextPages>", xml);
            // The empty second page lowers the text counts to 2 of 3.
            Assert.Contains("<ImagePages>1</ImagePages>", xml);
            Assert.True(File.Exists(jobs.Path("info.pdf")));

            Assert.Equal(0, jobs.Run("-Operation=imageinformation", "-OutputFormat=csv", "-Source=" + source, "-Target=" + jobs.Path("info.pdf")));
            // With -OutputFormat=csv the report is info.csv, with its values in double quotes.
            Assert.Contains("TotalPageCount,\"3\"", File.ReadAllText(jobs.Path("info.csv")));
        }

        /// <summary>
        /// Builds a signature structure with no actual signature: a /Sig value dictionary, a /FT
        /// /Sig field named Signature1 pointing at it, and an /AcroForm in the catalog listing that
        /// field. No /Contents or /ByteRange is set, so the job's signed or unsigned decision is
        /// exercised on the field structure alone.
        /// </summary>
        private static void AddSignatureField(PdfSharp.Pdf.PdfDocument document, PdfPage page)
        {
            PdfDictionary signature = new PdfDictionary(document);
            signature.Elements["/Type"] = new PdfName("/Sig");
            signature.Elements.SetString("/Name", "Signer");
            document.Internals.AddObject(signature);
            PdfDictionary field = new PdfDictionary(document);
            field.Elements["/FT"] = new PdfName("/Sig");
            field.Elements.SetString("/T", "Signature1");
            field.Elements.SetReference("/V", signature);
            document.Internals.AddObject(field);
            PdfArray fields = new PdfArray(document);
            fields.Elements.Add(field.Reference);
            PdfDictionary form = new PdfDictionary(document);
            form.Elements["/Fields"] = fields;
            document.Internals.Catalog.Elements["/AcroForm"] = form;
        }

        [Fact]
        public void VerifyDigitalSignaturesSendsSignedFilesAside()
        {
            Jobs jobs = new Jobs();
            string unsigned = jobs.Pdf("plain.pdf", "plain");
            string signed = jobs.Pdf("signed.pdf", (document, page, graphics, index) => AddSignatureField(document, page), "signed");

            Assert.Equal(0, jobs.Run("-Operation=verifydigitalsignatures", "-Source=" + unsigned, "-Target=" + jobs.Path("out_plain.pdf"), "-SignedFullPath=" + jobs.Path("signed/plain.pdf")));
            // An unsigned file is copied to the target unchanged, byte for byte, and nothing goes
            // to -SignedFullPath.
            Assert.Equal(File.ReadAllBytes(unsigned), File.ReadAllBytes(jobs.Path("out_plain.pdf")));
            Assert.False(File.Exists(jobs.Path("signed/plain.pdf")));

            Assert.Equal(0, jobs.Run("-Operation=verifydigitalsignatures", "-Source=" + signed, "-Target=" + jobs.Path("out_signed.pdf"), "-SignedFullPath=" + jobs.Path("signed/signed.pdf")));
            // A signed file is copied unchanged to -SignedFullPath, whose signed folder did not
            // exist beforehand; the target instead holds a PDF with the original embedded as
            // signed.pdf.
            Assert.Equal(File.ReadAllBytes(signed), File.ReadAllBytes(jobs.Path("signed/signed.pdf")));
            GdPicture14.GdPicturePDF output = new GdPicture14.GdPicturePDF();
            output.LoadFromFile(jobs.Path("out_signed.pdf"), false);
            Assert.Equal(1, output.GetEmbeddedFileCount());
            Assert.Equal("signed.pdf", output.GetEmbeddedFileName(0));
        }

        [Fact]
        public void PdfaConversionClaimsTheLevelAndValidatesAgainstIt()
        {
            Jobs jobs = new Jobs();
            string source = jobs.Pdf("doc.pdf", "archive me");

            Assert.Equal(0, jobs.Run("-Operation=pdfacnvrt", "-Version=PDFA_2B", "-Source=" + source, "-Target=" + jobs.Path("a.pdf")));
            // The conversion must log the conformance level it reached in exactly this form and
            // keep the page text.
            Assert.Contains("PDFA Conformance:PDF_A_2b.", jobs.Log);
            Assert.Equal(new[] { "archive me" }, Jobs.PageTexts(jobs.Path("a.pdf")));

            string reports = Directory.CreateDirectory(jobs.Path("reports")).FullName;
            // Validating against the level just claimed passes and writes the target.
            Assert.Equal(0, jobs.Run("-Operation=validatepdfa", "-PdfValidationVersion=PDFA_2B", "-ReportFolder=" + reports, "-Source=" + jobs.Path("a.pdf"), "-Target=" + jobs.Path("valid.pdf")));
            Assert.True(File.Exists(jobs.Path("valid.pdf")));

            Assert.Equal(1, jobs.Run("-Operation=validatepdfa", "-PdfValidationVersion=PDFA_2A", "-ReportFolder=" + reports, "-Source=" + jobs.Path("a.pdf"), "-Target=" + jobs.Path("valid2.pdf")));
            // A stricter level fails: exit code 1, a report named after the source (a.xml) in
            // -ReportFolder, and no target.
            Assert.Contains("does not meet PDF/A-2A", File.ReadAllText(Path.Combine(reports, "a.xml")));
            Assert.False(File.Exists(jobs.Path("valid2.pdf")));
        }
    }
}
