/*
 * Starts the built program in a separate dotnet process with a mergepdf job on an empty temp
 * folder. It checks that, with no licence in place, the program prints the unlicensed and
 * TrialExpired messages, exits with 42 and writes no output.
 */
using System.Diagnostics;
using Xunit;

namespace Tordatia.GDPictureLibraryWrapper.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithoutLicenceEndsInTrialExpiredAndExit42()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string program = Path.Combine(AppContext.BaseDirectory, "Tordatia.GDPictureLibraryWrapper.dll");
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string argument in new[] { program, "-Operation=mergepdf", "-Source=" + folder, "-Target=" + Path.Combine(folder, "out.pdf"), "-Temp=" + folder })
            {
                start.ArgumentList.Add(argument);
            }
            using Process process = Process.Start(start);
            // Standard output is read to the end before WaitForExit, so the child cannot block on
            // a full output pipe.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            Assert.Equal(42, process.ExitCode);
            Assert.Contains("THIS APPLICATION IS UNLICENSED", output);
            Assert.Contains("Built with version 14", output);
            Assert.Contains("License error detected: TrialExpired", output);
            Assert.False(File.Exists(Path.Combine(folder, "out.pdf")));
        }
    }
}
