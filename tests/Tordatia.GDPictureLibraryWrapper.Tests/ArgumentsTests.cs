/*
 * Unit tests fixing how Arguments reads command-line switches and how GdPictureJobArgs turns an
 * operation name and a PDF/A version label into values; each test builds its input from a plain
 * string array.
 */
using GdPictureJobs;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class ArgumentsTests
    {
        [Fact]
        public void ReadsEachSwitchFormAndStripsQuotes()
        {
            // This covers the prefixes -, -- and /, the separators = and :, a value given as the
            // next argument ("/Temp", "tmp"), a quoted value and a bare switch. The lookups below
            // use other letter cases, so keys match without regard to case, and a bare switch
            // reads as "true".
            Arguments arguments = new Arguments(new[] { "-Source=/data/in.pdf", "--Target:out.pdf", "/Temp", "tmp", "-Title=\"A title\"", "-Debug" });

            Assert.Equal("/data/in.pdf", arguments["source"]);
            Assert.Equal("out.pdf", arguments["TARGET"]);
            Assert.Equal("tmp", arguments["Temp"]);
            Assert.Equal("A title", arguments["Title"]);
            Assert.Equal("true", arguments["Debug"]);
        }

        [Fact]
        public void FirstValueWins()
        {
            // When a switch is repeated, the later value is dropped, so the operation stays
            // pdftotxt.
            Arguments arguments = new Arguments(new[] { "-Operation=pdftotxt", "-Operation=mergepdf" });

            Assert.Equal("pdftotxt", arguments["Operation"]);
        }

        [Fact]
        public void SpaceSeparatedValueWithColonOrEqualsStaysTheValue()
        {
            // A value taken from the next argument is kept whole even when it holds a colon or an
            // equals sign, so C:\in.pdf and a=b are not split into a key and a value.
            Arguments arguments = new Arguments(new[] { "-Source", "C:\\in.pdf", "-Pattern", "a=b" });

            Assert.Equal("C:\\in.pdf", arguments["Source"]);
            Assert.Equal("a=b", arguments["Pattern"]);
        }

        [Fact]
        public void SpaceSeparatedPathStartingWithSlashBecomesASwitch()
        {
            // Because /data/in.pdf starts with a slash, it is read as a switch of its own. That
            // leaves Source a bare switch with the value "true", so such a path must be given with
            // = or :.
            Arguments arguments = new Arguments(new[] { "-Source", "/data/in.pdf" });

            Assert.Equal("true", arguments["Source"]);
        }
    }

    public class GdPictureJobArgsTests
    {
        [Theory]
        [InlineData("mergepdf", "MergePDF")]
        [InlineData("SPLITPDF", "SplitPdf")]
        [InlineData("ziponpremise", "ZipFolders")]
        [InlineData("nosuchjob", "Unknown")]
        public void OperationNamesMapToOperations(string name, string operation)
        {
            // Operation names match without regard to case, ziponpremise is taken as ZipFolders,
            // and a name with no match gives Unknown.
            Assert.Equal(operation, new GdPictureJobArgs(new[] { "-Operation=" + name }).Operation.ToString());
        }

        [Theory]
        [InlineData("PDFA_1A", 0)]
        [InlineData("PDFA_2B", 3)]
        [InlineData("PDFA_4E", 10)]
        [InlineData("pdfa_2b", -1)]
        public void PdfaVersionLabelsMapToNumbers(string label, int number)
        {
            // Labels match only in exact case: PDFA_1A gives 0, PDFA_2B gives 3, PDFA_4E gives 10,
            // and the lower-case pdfa_2b gives -1.
            Assert.Equal(number, new GdPictureJobArgs(new[] { "-Operation=pdfacnvrt", "-Version=" + label }).Version);
        }
    }
}
