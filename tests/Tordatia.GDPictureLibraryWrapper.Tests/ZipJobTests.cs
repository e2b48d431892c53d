/*
 * Runs the ziponpremise job over a small folder tree and checks which zip files appear, the
 * entries in each and the CSV report. Tree lays out the source folders. Entries returns a zip's
 * entry names with forward slashes in sorted order, so the tests can compare exact arrays whatever
 * separator the archive stored.
 */
using System.IO.Compression;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class ZipJobTests
    {
        /// <summary>root/a.txt, root/sub/b.txt, root/sub/sub1/c.txt, root/empty/inner (no files).</summary>
        private static string Tree(Jobs jobs)
        {
            string root = Directory.CreateDirectory(jobs.Path("root")).FullName;
            Directory.CreateDirectory(Path.Combine(root, "sub", "sub1"));
            Directory.CreateDirectory(Path.Combine(root, "empty", "inner"));
            // The string holds 1000 ASCII characters, and WriteAllText writes no byte order mark
            // by default, so the file is exactly 1000 bytes; the report row checks for that size.
            File.WriteAllText(Path.Combine(root, "a.txt"), new string('a', 1000));
            File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "bbbb");
            File.WriteAllText(Path.Combine(root, "sub", "sub1", "c.txt"), "cccc");
            return root;
        }

        private static List<string> Entries(string zip)
        {
            using ZipArchive archive = ZipFile.OpenRead(zip);
            return archive.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n).ToList();
        }

        [Fact]
        public void TopLevelZipHoldsTheWholeFolderAndTheReportListsEachFile()
        {
            Jobs jobs = new Jobs();
            string root = Tree(jobs);
            string output = Directory.CreateDirectory(jobs.Path("zips")).FullName;

            // With this template, a run without ZipOption yields one zip named after the source
            // folder, holding the whole tree.
            Assert.Equal(0, jobs.Run("-Operation=ziponpremise", "-ZipOutputTemplate=#RDw#", "-CreateReport=true", "-ReportName=report", "-Source=" + root, "-Target=" + output));
            Assert.Equal(new[] { "root.zip" }, Directory.GetFiles(output, "*.zip").Select(Path.GetFileName));
            Assert.Contains("sub/sub1/c.txt", Entries(Path.Combine(output, "root.zip")));
            string[] rows = File.ReadAllLines(Path.Combine(output, "report.csv"));
            // The report has four rows for the three files.
            Assert.Equal(4, rows.Length);
            string row = rows.Single(r => r.Contains(",a.txt,"));
            string[] cells = row.Split(',');
            Assert.Equal(6, cells.Length);
            Assert.All(cells, cell => Assert.False(string.IsNullOrEmpty(cell)));
            Assert.Contains("root.zip", cells);
            Assert.Contains("1000", cells);

            // A target folder that does not exist makes the job exit with 1.
            Assert.Equal(1, jobs.Run("-Operation=ziponpremise", "-ZipOutputTemplate=#RDw#", "-Source=" + root, "-Target=" + jobs.Path("missing")));
        }

        [Fact]
        public void RecursiveZipMakesOneZipPerLevelAndLimitFoldsDeeperLevels()
        {
            Jobs jobs = new Jobs();
            string root = Tree(jobs);
            string recursive = Directory.CreateDirectory(jobs.Path("recursive")).FullName;
            string limited = Directory.CreateDirectory(jobs.Path("limited")).FullName;

            Assert.Equal(0, jobs.Run("-Operation=ziponpremise", "-ZipOption=zip_recursive", "-ZipOutputTemplate=#RDw#", "-Source=" + root, "-Target=" + recursive));
            // Only folders with files of their own get a zip, so neither empty nor inner produces
            // one.
            Assert.Equal(new[] { "root.zip", "sub.zip", "sub1.zip" }, Directory.GetFiles(recursive, "*.zip").Select(Path.GetFileName).OrderBy(n => n));
            // The root zip holds its own file plus the empty branch as a directory entry, but none
            // of sub's files.
            Assert.Equal(new[] { "a.txt", "empty/inner/" }, Entries(Path.Combine(recursive, "root.zip")));
            Assert.Equal(new[] { "b.txt" }, Entries(Path.Combine(recursive, "sub.zip")));

            // With SubfolderDepth = 2, sub1 gets no zip of its own. Its file is folded into
            // sub.zip under the sub1/ prefix.
            Assert.Equal(0, jobs.Run("-Operation=ziponpremise", "-ZipOption=zip_recursivewithlimit", "-SubfolderDepth=2", "-ZipOutputTemplate=#RDw#", "-Source=" + root, "-Target=" + limited));
            Assert.DoesNotContain("sub1.zip", Directory.GetFiles(limited, "*.zip").Select(Path.GetFileName));
            Assert.Contains("sub1/c.txt", Entries(Path.Combine(limited, "sub.zip")));

            // A level with no files of its own keeps its empty folder, its full subfolder gets its
            // own zip, and a name already taken gets the next free number.
            string bare = Directory.CreateDirectory(jobs.Path("bare")).FullName;
            Directory.CreateDirectory(Path.Combine(bare, "none"));
            Directory.CreateDirectory(Path.Combine(bare, "full"));
            File.WriteAllText(Path.Combine(bare, "full", "f.txt"), "ffff");
            string taken = Directory.CreateDirectory(jobs.Path("taken")).FullName;
            // Both names are taken before the run. The resulting full (4).zip is one past the
            // highest existing number, even though 1 and 2 are unused.
            File.WriteAllText(Path.Combine(taken, "full.zip"), "");
            File.WriteAllText(Path.Combine(taken, "full (3).zip"), "");
            Assert.Equal(0, jobs.Run("-Operation=ziponpremise", "-ZipOption=zip_recursive", "-ZipOutputTemplate=#RDw#", "-Source=" + bare, "-Target=" + taken));
            Assert.Equal(new[] { "f.txt" }, Entries(Path.Combine(taken, "full (4).zip")));
            Assert.Equal(new[] { "none/" }, Entries(Path.Combine(taken, "bare.zip")));
        }
    }
}
