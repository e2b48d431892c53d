/*
 * Gives each job test a harness: an in-memory logger, a private temporary folder, and helpers that
 * run a job, draw input PDFs and read back their text. Run passes the switches, with this object
 * as logger, to GdPictureController, so outputs land in Folder and messages in Log for the tests
 * to check.
 */
using GdPictureJobs;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfDocument = PdfSharp.Pdf.PdfDocument;
using UglyToad.PdfPig;
using Welsavex.Logging.Abstractions;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    /// <summary>Runs a job the way the program does, behind the licence check, and makes its input.</summary>
    internal sealed class Jobs : IWelsavexLogger
    {
        public List<string> Log { get; } = new List<string>();
        /// <summary>
        /// Each instance gets its own new temp folder, so tests never share files.
        /// </summary>
        public string Folder { get; } = Directory.CreateTempSubdirectory("jobs").FullName;

        /// <summary>
        /// All four levels add to one list with no level marker, so tests match on message text
        /// only.
        /// </summary>
        public void LogDebug(string message) { Log.Add(message); }
        public void LogInformation(string message) { Log.Add(message); }
        public void LogWarning(string message) { Log.Add(message); }
        public void LogError(string message) { Log.Add(message); }

        public string Path(string name)
        {
            return System.IO.Path.Combine(Folder, name);
        }

        public int Run(params string[] switches)
        {
            // -Temp is appended last, so the job's working files also go into Folder; tests
            // compare the result with 0 for success and 1 for failure.
            return new GdPictureController(new GdPictureJobArgs(switches.Append("-Temp=" + Folder).ToArray()), this, false).Process();
        }

        /// <summary>Draws a PDF with one text line per page; each page text may hold lines split by '\n'.</summary>
        public string Pdf(string name, params string[] pageTexts)
        {
            return Pdf(name, (document, page, graphics, index) => { }, pageTexts);
        }

        public string Pdf(string name, Action<PdfDocument, PdfPage, XGraphics, int> extra, params string[] pageTexts)
        {
            GdPicture14.DejaVuFontResolver.Install();
            string path = Path(name);
            using PdfDocument document = new PdfDocument();
            XFont font = new XFont("DejaVu Sans", 14);
            for (int i = 0; i < pageTexts.Length; i++)
            {
                PdfPage page = document.AddPage();
                using XGraphics graphics = XGraphics.FromPdfPage(page);
                string[] lines = pageTexts[i].Split('\n');
                for (int line = 0; line < lines.Length; line++)
                {
                    // Lines start 72 points from the left at y = 100, each next one 40 points
                    // lower: the third line sits at y = 180.
                    graphics.DrawString(lines[line], font, XBrushes.Black, 72, 100 + 40 * line);
                }
                // Called after the text is drawn, so the action can draw over it, resize the page
                // or change the document.
                extra(document, page, graphics, i);
            }
            document.Save(path);
            return path;
        }

        public static List<string> PageTexts(string path)
        {
            using UglyToad.PdfPig.PdfDocument document = UglyToad.PdfPig.PdfDocument.Open(path);
            // Newlines become spaces, so a multi-line page compares as one string.
            return document.GetPages().Select(p => GdPicture14.GdPicturePDF.PageText(p, false).Replace('\n', ' ')).ToList();
        }
    }
}
