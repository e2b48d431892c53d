/*
 * Console entry point that checks licensing, validates the parsed job arguments and hands the job
 * to a GdPicture controller, returning its result as the process exit code. Arguments are parsed
 * first because the debug flag selects the log level, and the browser path is passed to GdPicture
 * before anything else runs. Licensing comes next and can end the process with code 42. After
 * that, the argument checks and the GdPicture DLL version probe each return 1 on failure. Any
 * exception along the way is logged and also yields 1.
 */
using Welsavex.Logging;
using Welsavex.Logging.Abstractions;
using Welsavex.Logging.SmartInspect;
using GdPicture14;
using GdPictureJobs;
using Tordatia.Licensing.Validator;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Tordatia.GDPictureLibraryWrapper
{
    internal class Program
    {
        /// <summary>
        /// Set once at the start of Main and read by ReadyToProcess and the catch block.
        /// </summary>
        static GdPictureJobArgs args;

        static int Main(string[] args)
        {
            // Makes log lines that contain non-ASCII paths reach the console as UTF-8.
            Console.OutputEncoding = System.Text.Encoding.UTF8;

            // Stays 1 unless the controller's Process call returns a value.
            int exitCode = 1;
            IWelsavexLogger logger = new SimpleConsoleLogger(WelsavexLogLevel.Debug);
            try
            {
                Program.args = new GdPictureJobArgs(args);
                // The debug flag swaps the Debug-level logger for a Trace-level one, so the extra
                // detail also covers licensing.
                if (Program.args.Debug)
                {
                    logger = new SimpleConsoleLogger(WelsavexLogLevel.Trace);
                }
                logger.LogDebug("Connecting to license server");

                if (!string.IsNullOrWhiteSpace(Program.args.WebBrowserPath))
                {
                    GdPictureDocumentUtilities.SetWebBrowserPath(Program.args.WebBrowserPath);
                    logger.LogInformation("Using chromium at " + Program.args.WebBrowserPath + "\r\n");
                }

                LicenseStandIn coreV2License = new LicenseStandIn(logger);
                // Neither valid nor trial: the DLL version is still logged for diagnosis, then the
                // process ends immediately with code 42 instead of returning from Main.
                if (!coreV2License.IsValid && !coreV2License.IsTrial)
                {
                    TryPrintGdPictureVersion(logger); //Let's not stop if the version can't be printed.
                    logger.LogError($"License error detected: {coreV2License.Status}");
                    Environment.Exit(42); //Abort if the license is not valid.
                }
                else if (coreV2License.IsTrial)
                {
                    logger.LogWarning("Running in trial mode for 10 days and then this software will timeout. To license this software contact SUPPORT@VENDOR.EXAMPLE.");

                }
                else if (coreV2License.IsLicenseError)
                {
                    // Reached only for a valid, non-trial license whose software state came back
                    // Unknown; processing still continues after this message.
                    logger.LogError("Ensure that Tordatia is running by unblocking port 21016");
                }
                else
                {
                    logger.LogDebug($"Licensing result: {coreV2License.Status}");
                }

                // Argument checks run only after licensing has passed, and their failure returns 1
                // rather than 42.
                if (!ReadyToProcess(logger))
                {
                    return 1;
                }

                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // Formatting Revision with D prints the plain decimal number.
                logger.LogInformation(String.Format("Using {0} {1}.{2}.{3}.{4}", executingAssembly.GetName().Name, executingAssembly.GetName().Version.Major, executingAssembly.GetName().Version.Minor, executingAssembly.GetName().Version.Build, executingAssembly.GetName().Version.Revision.ToString("D")));

                // Here a failed version probe stops the run, unlike the unlicensed path above,
                // where its result is ignored.
                if (!TryPrintGdPictureVersion(logger))
                {
                    return 1;
                }

                GdPictureController controller = new GdPictureController(Program.args, logger, false);
                // The controller's return value becomes the process exit code.
                exitCode = controller.Process();
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message);
                // With the debug flag set, the stack trace also goes to the console, after the
                // message has been logged.
                if (Program.args.Debug)
                {
                    Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                }
                exitCode = 1;
            }

            return exitCode;
        }

        /// <summary>
        /// Checks every rule instead of stopping at the first failure, logging each problem, and
        /// returns true only when none failed. For example, a missing Temp and a missing Target
        /// both log errors, and the result is false.
        /// </summary>
        private static bool ReadyToProcess(IWelsavexLogger logger)
        {
            bool result = true;
            // The three Source checks are exclusive. For CombineAny, MergePDF, PDFPortfolio and
            // ZipFolders, Source must be an existing folder; for other operations it must be an
            // existing file.
            if (string.IsNullOrEmpty(Program.args.Source))
            {
                logger.LogError("No Source has been provided to be converted");
                result = false;
            }
            else if (!File.Exists(Program.args.Source) && Program.args.Operation != GdPictureJobArgs.GdPictureOperations.CombineAny  && Program.args.Operation != GdPictureJobArgs.GdPictureOperations.MergePDF && Program.args.Operation != GdPictureJobArgs.GdPictureOperations.PDFPortfolio && Program.args.Operation != GdPictureJobArgs.GdPictureOperations.ZipFolders)
            {
                logger.LogError("Cannot find " + Program.args.Source + ". The full path was " + Path.GetFullPath(Program.args.Source) + ". Supply either a full path or an absolute path relative to this profgram");
                result = false;
            }
            else if (!Directory.Exists(Program.args.Source) && (Program.args.Operation == GdPictureJobArgs.GdPictureOperations.CombineAny || Program.args.Operation == GdPictureJobArgs.GdPictureOperations.MergePDF || Program.args.Operation == GdPictureJobArgs.GdPictureOperations.PDFPortfolio || Program.args.Operation == GdPictureJobArgs.GdPictureOperations.ZipFolders))
            {
                logger.LogError("Cannot find " + Program.args.Source + ". Supply a path to the source files that need to be either combined or merged.");
                result = false;
            }
            if (string.IsNullOrEmpty(Program.args.Temp))
            {
                logger.LogError("No temp folder has been provided");
                result = false;
            }
            if (string.IsNullOrEmpty(Program.args.Target))
            {
                logger.LogError("No target has been provided to receive the converted file");
                result = false;
            }
            if (Program.args.Operation == GdPictureJobArgs.GdPictureOperations.Unknown)
            {
                logger.LogError("No operation has been provided to be performed on the Source");
                result = false;
            }
            // PDF/A conversion needs a Version within 0 to 10 inclusive: 0 and 10 pass, while -1,
            // 11 or no value fail.
            if (Program.args.Operation == GdPictureJobArgs.GdPictureOperations.PDFAConversion)
            {
                int? version = Program.args.Version;
                if (!version.HasValue)
                {
                    logger.LogError("No PDF/A version has been provided to be converted to");
                    result = false;
                }
                else if (version > 10 || version < 0)
                {
                    logger.LogError("Invalid PDF/A conversion number provided");
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the file version of GdPicture.NET.14.dll from the executable's folder. A missing
        /// file or an unparsable version makes it log an error and return false instead of
        /// throwing.
        /// </summary>
        private static bool TryPrintGdPictureVersion(IWelsavexLogger logger)
        {
            bool success = false;
            try
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                FileVersionInfo gdPictureFileVersion = FileVersionInfo.GetVersionInfo(Path.Combine(Path.GetDirectoryName(executingAssembly.Location), "GdPicture.NET.14.dll"));
                FileVersionInfo executingAssemblyFileVersion = FileVersionInfo.GetVersionInfo(executingAssembly.Location);
                // System.Version throws when FileVersion is null or not in dotted numeric form,
                // and the catch turns that into false.
                System.Version builtWith = new System.Version(gdPictureFileVersion.FileVersion);
                logger.LogDebug("Current version " + executingAssemblyFileVersion.FileVersion);
                logger.LogInformation("Built with version " + builtWith);
                success = true;
            }
            catch (Exception ex)
            {
                logger.LogError("Failed to load GdPicture.NET.14.dll. " + ex.Message + " Make sure that Tordatia.GDPictureLibraryWrapper.exe is in the same directory as GdPicture.NET.14.dll");
            }

            return success;
        }
    }
}
