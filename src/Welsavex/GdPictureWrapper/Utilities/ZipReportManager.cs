using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Welsavex.GdPicture; // For ZipFolderSettings
using GdPicture14; // For GdPictureStatus
using Welsavex.Logging.Abstractions;

namespace Welsavex.GdPictureWrapper.Utilities
{
    /// <summary>
    /// Packs folders into zip archives and reports on them; every public method returns a
    /// GdPictureStatus instead of throwing.
    /// </summary>
    public static class ZipReportManager
    {
        /// <summary>
        /// Zips the top-level folder.
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="outputFolder"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static GdPictureStatus ZipTopLevel(string sourceFolder, string outputFolder, ZipFolderSettings settings, IWelsavexLogger logger = null)
        {
            GdPictureStatus status = GdPictureStatus.OK;

            try
            {
                // The #RDw# token is replaced with the source folder's own name,
                // case-insensitively; the name is not made unique here, so an existing archive of
                // that name makes the create call fail and return Aborted.
                string zipFilename = Utilities.ReplaceIgnoreCase(settings.ZipOutputTemplate, "#RDw#", new DirectoryInfo(sourceFolder).Name);
                string destinationZipFilePath = Path.Combine(outputFolder, zipFilename + ".zip");

                ZipFile.CreateFromDirectory(sourceFolder, destinationZipFilePath);
                logger?.LogInformation("The Zip File was created: " + zipFilename + ".zip");

            }
            catch (Exception ex)
            {
                status = GdPictureStatus.Aborted;
                logger?.LogError("A problem occurred while creating the Zip file: " + ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Zips the sub folders.
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="outputFolder"></param>
        /// <param name="settings"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static GdPictureStatus ZipSubfolders(string sourceFolder, string outputFolder, ZipFolderSettings settings, int level, IWelsavexLogger logger = null)
        {
            GdPictureStatus status = GdPictureStatus.OK;

            //#RDw# should be included in the template. If not, log a warning and add it.
            if (!settings.ZipOutputTemplate.Contains("#RDw#"))
            {
                logger?.LogWarning("The #RDw# is missing in the file naming convention. This will decrease performance.");
                // This changes the caller's settings object, so the appended suffix stays for
                // every recursive call and any later use of those settings.
                settings.ZipOutputTemplate = settings.ZipOutputTemplate + "_#RDw#";
            }

            List<string> emptyFolders = new List<string>();

            string[] files;

            // At the depth limit, in any mode except ZipRecursive, the whole remaining tree is
            // taken in one listing; otherwise only this level's files are taken and subfolders are
            // handled by recursion.
            if (settings.ZipOption != Enums.ZipOption.ZipRecursive && level == settings.SubfolderDepth)
            {
                files = Directory.GetFiles(sourceFolder, "*.*", SearchOption.AllDirectories);
            }
            else
            {
                files = System.IO.Directory.GetFiles(sourceFolder, "*.*", SearchOption.TopDirectoryOnly);

                //Get empty folders.
                string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
                foreach (string f in folders)
                {
                    // Folders whose trees hold no files are gathered here so they are copied into
                    // this level's archive and skipped by the recursion below.
                    if (IsEmptyFolder(f))
                    {
                        emptyFolders.Add(f);
                    }
                }
            }

            // Because && binds tighter than ||, this reads as (limit reached in
            // ZipRecursiveWithLimit) or (no files here and only empty subfolders); either way the
            // folder is zipped as-is and recursion stops.
            if ((level >= settings.SubfolderDepth && settings.ZipOption == Enums.ZipOption.ZipRecursiveWithLimit) || files.Length == 0 && emptyFolders.Count > 0 && emptyFolders.Count == Directory.GetDirectories(sourceFolder).Length)
            {
                try
                {
                    //All empty folders. Zip them with the name of the top-level folder and quit.
                    string zipFilename = Utilities.ReplaceIgnoreCase(settings.ZipOutputTemplate, "#RDw#", new DirectoryInfo(sourceFolder).Name);
                    // A name that already exists gets a " (n)" suffix so levels with the same
                    // folder name do not overwrite each other.
                    string uniqueZipName = GetUniqueFolderName(outputFolder, zipFilename, logger);
                    string ZipFilePath = Path.Combine(outputFolder, new DirectoryInfo(uniqueZipName).Name + ".zip");

                    ZipFile.CreateFromDirectory(sourceFolder, ZipFilePath);
                    logger?.LogInformation("The Zip File was created: " + ZipFilePath);
                }
                catch (Exception ex)
                {
                    status = GdPictureStatus.Aborted;
                    logger?.LogError("A problem occurred while creating the Zip file: " + ex.Message);
                    return status;
                }
                return status;
            }
            // Files are staged in a GUID-named temp folder so the archive holds only this level's
            // files plus empty folders, not the non-empty subfolders that get their own archives.
            if ((files.Length != 0 || emptyFolders.Count > 0) && (level < settings.SubfolderDepth || settings.ZipOption == Enums.ZipOption.ZipRecursive))
            {
                // Create a temporary folder and copy all the files we want to zip there.
                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

                try
                {
                    string targetFolder = Path.Combine(tempPath, Path.GetFileName(sourceFolder));

                    foreach (string file in files)
                    {
                        // Strips the source prefix so the staged copy keeps its path relative to
                        // the source folder; at top-directory-only listing this is empty.
                        string relativeTarget = Path.GetDirectoryName(file).Remove(0, sourceFolder.Length);
                        string finalDirTarget = Path.Combine(targetFolder, relativeTarget);

                        Directory.CreateDirectory(finalDirTarget);
                        File.Copy(file, Path.Combine(finalDirTarget, Path.GetFileName(file)));
                    }

                    //Build a tree with empty folders inside the root. This will make sure we get an accurate recreation of the folder structure.
                    foreach (string emptyFolder in emptyFolders)
                    {
                        status = CopyEmptyFolderTree(emptyFolder, targetFolder, logger);
                        if (status != GdPictureStatus.OK)
                        {
                            // Returning here still runs the finally block, so the temp folder is
                            // removed.
                            return status;
                        }
                    }

                    //Compress the final folder.
                    string zipFilename = Utilities.ReplaceIgnoreCase(settings.ZipOutputTemplate, "#RDw#", new DirectoryInfo(sourceFolder).Name);
                    string uniqueZipName = GetUniqueFolderName(outputFolder, zipFilename, logger);
                    string destinationZipFilePath = Path.Combine(outputFolder, new DirectoryInfo(uniqueZipName).Name + ".zip");

                    ZipFile.CreateFromDirectory(targetFolder, destinationZipFilePath);
                    logger?.LogInformation("The Zip File was created: " + destinationZipFilePath);

                }
                catch (Exception ex)
                {
                    status = GdPictureStatus.Aborted;
                    logger?.LogError("A problem occurred while creating the Zip file: " + ex.Message);
                    return status;
                }
                finally
                {
                    // Runs on success and failure, so no staging copy is left in the temp folder.
                    Directory.Delete(tempPath, true);
                }
            }

            //Check for subfolders.
            IEnumerable<string> subfolders = System.IO.Directory.GetDirectories(sourceFolder).Except(emptyFolders);
            foreach (var folder in subfolders)
            {
                // Each non-empty subfolder is handled one level deeper; a failed child's status
                // becomes this method's result, and the other subfolders are still zipped.
                GdPictureStatus childStatus = ZipSubfolders(folder, outputFolder, settings, level + 1, logger);
                if (childStatus != GdPictureStatus.OK) status = childStatus;
            }

            return status;
        }


        /// <summary>
        /// Writes the zip report.
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="targetFolder"></param>
        /// <param name="reportLocation"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        public static GdPictureStatus CreateZipReport(string sourceFolder, string targetFolder, string reportLocation, IWelsavexLogger logger)
        {
            GdPictureStatus status;
            List<ZipReportFile> report = new List<ZipReportFile>();

            string[] files = System.IO.Directory.GetFiles(targetFolder, "*.zip", SearchOption.TopDirectoryOnly);

            DateTime now = DateTime.Now;
            // The milliseconds are split into three single digits, e.g. 47 ms gives "047", so the
            // time part is HHmmss_mmm.
            string timestamp = string.Format(now.ToString("HHmmss") + "_{0}{1}{2}", now.Millisecond / 100, now.Millisecond % 100 / 10, now.Millisecond % 100 % 10);
            string date = DateTime.Now.Date.ToLongDateString();

            reportLocation = Utilities.ReplaceIgnoreCase(reportLocation, "#HMS#", timestamp);
            reportLocation = Utilities.ReplaceIgnoreCase(reportLocation, "#CDs#", date);
            // Tokens are replaced before the directory is checked, so the folder to create can
            // itself contain the timestamp, date or source folder name.
            reportLocation = Utilities.ReplaceIgnoreCase(reportLocation, "#RDw#", new DirectoryInfo(sourceFolder).Name);

            //Make sure directory exists.
            string directoryPath = Path.GetDirectoryName(reportLocation);
            if (!Directory.Exists(directoryPath))
            {
                logger?.LogDebug("Reports directory " + directoryPath + " does not exist. It will be created.");
                GdPictureStatus createStatus = Utilities.CreateDirectory(directoryPath, null);
                if (createStatus != GdPictureStatus.OK)
                {
                    logger?.LogError("A problem occurred while creating the Zip Report directory.");
                    return createStatus;
                }
            }


            //There are no zip files to analyze.
            if (files.Length == 0)
            {
                logger?.LogError("There are no zip files to analyze. Zip Report will not be created.");
                // The report directory may already have been created even though no report is
                // written.
                status = GdPictureStatus.FileNotFound;
            }
            else
            {
                logger?.LogInformation("Analyzing the contents of the Zip File(s)...");
                try
                {
                    foreach (string zipFile in files)
                    {
                        // The list is passed by ref but only has items added; each archive adds
                        // one row per file entry.
                        UpdateZipReport(zipFile, ref report, logger);
                    }

                    //Output contents as a csv file.
                    logger?.LogInformation("Writing Report...");
                    OutputCsv<ZipReportFile>(reportLocation + ".csv", report, logger);
                }
                catch (Exception e)
                {
                    logger?.LogError("A problem occurred while creating the Zip Report: " + e.Message);
                    // Any failure while reading the archives or writing the CSV is reported as
                    // status code 41.
                    return (GdPictureStatus)41;
                }
                status = GdPictureStatus.OK;
            }

            return status;
        }

        /// <summary>
        /// Updates the zip report by analyzing all the entries in the zip folder at zipPath.
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="zipReport"></param>
        /// <param name="logger"></param>
        private static void UpdateZipReport(string zipPath, ref List<ZipReportFile> zipReport, IWelsavexLogger logger)
        {
            using (var archive = ZipFile.OpenRead(zipPath))
            {
                // Entries with an empty Name are directory entries, so only files reach the
                // report.
                foreach (ZipArchiveEntry entry in archive.Entries.Where(x => !String.IsNullOrEmpty(x.Name)))
                {
                    float finalRatio;
                    // A zero-length entry counts as not compressed, instead of 0/0.
                    float ratio = entry.Length == 0 ? 1f : ((float)entry.CompressedLength / (float)entry.Length);
                    finalRatio = 100 - (ratio * 100);
                    var topLevelDir = Path.GetDirectoryName(entry.FullName);

                    if (string.IsNullOrWhiteSpace(topLevelDir))
                    {
                        // Files at the archive root get "/" so the Subfolders column is never
                        // blank.
                        topLevelDir = "/";
                    }

                    ZipReportFile item = new ZipReportFile(entry.Name, topLevelDir, entry.Length, entry.CompressedLength, finalRatio, Path.GetFileName(zipPath));
                    zipReport.Add(item);
                    logger?.LogDebug(String.Format("{0} was compressed at {1}%", entry.Name, finalRatio));
                }
            }
        }

        /// <summary>
        /// Writes an Enumerable of items to a file in CSV format.
        /// </summary>
        /// <typeparam name="T">The type of object.</typeparam>
        /// <param name="outputPath">The output file path.</param>
        /// <param name="list">The items to write.</param>
        /// <param name="logger">The logger.</param>
        public static void OutputCsv<T>(string outputPath, IEnumerable<T> list, IWelsavexLogger logger)
        {
            logger?.LogInformation("Writing contents to " + outputPath);

            // Rows come from the ToCsv helper; passing true presumably emits a header row first.
            IEnumerable<string> seperatedValues = Utilities.ToCsv<T>(list, ",", true);

            using (StreamWriter output = new StreamWriter(outputPath, false, System.Text.Encoding.UTF8))
            {
                foreach (string row in seperatedValues)
                {
                    // Removes the double quotes around each value, keeping the value, before
                    // writing the row.
                    string sanitizedRow = Regex.Replace(row, @"\""(.*?)\""", "$1");

                    output.WriteLine(sanitizedRow);
                }
            }

            logger?.LogInformation("Contents written.");
        }

        /// <summary>
        /// Gets a unique folder name.
        /// </summary>
        /// <param name="outputPath"></param>
        /// <param name="filename"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        private static string GetUniqueFolderName(string outputPath, string filename, IWelsavexLogger logger)
        {
            int result = 0;
            string outputFolder;

            string[] files = Directory.GetFiles(outputPath, "*.zip");
            // Matches the base name alone or with a " (n)" suffix, e.g. "abc" and "abc (2)".
            Regex r = new Regex("^" + Regex.Escape(filename) + @"( \((?'index'[0-9]+)\))?$");
            foreach (string file in files)
            {
                Match m = r.Match(Path.GetFileNameWithoutExtension(file));
                if (m.Success)
                {
                    result = Math.Max(result, m.Groups["index"].Success ? int.Parse(m.Groups["index"].Value) : 1);
                }
            }

            if (result == 0)
            {
                outputFolder = filename;
            }
            else
            {
                logger?.LogWarning($"The filename {filename} is not unique. Adjusting filename to {filename} ({result + 1}).");
                // The suffix is the highest index found plus one, e.g. "abc" and "abc (3)" present
                // give "abc (4)".
                outputFolder = $"{filename} ({result + 1})";
            }

            return outputFolder;
        }

        /// <summary>
        /// Determines wether or not a folder is empty.
        /// </summary>
        /// <param name="topFolder"></param>
        /// <returns></returns>
        private static bool IsEmptyFolder(string topFolder)
        {
            bool result;

            IEnumerable<string> DirectoryContents = System.IO.Directory.EnumerateFileSystemEntries(topFolder);
            IEnumerable<string> Subfolders = System.IO.Directory.EnumerateDirectories(topFolder);

            // Any entry that is not a directory is a file, so the folder is not empty.
            if ((DirectoryContents.Except(Subfolders)).Any())
            {
                result = false;
            }
            else
            {
                foreach (string folder in Subfolders)
                {
                    // A folder counts as empty only when no folder anywhere below it holds a file.
                    if (!IsEmptyFolder(folder))
                    {
                        return false;
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Copies folders that only contain other folders.
        /// </summary>
        /// <param name="topLevelInput"></param>
        /// <param name="topLevelOutput"></param>
        /// <param name="logger"></param>
        private static GdPictureStatus CopyEmptyFolderTree(string topLevelInput, string topLevelOutput, IWelsavexLogger logger)
        {
            GdPictureStatus result;
            string folderName = Path.Combine(topLevelOutput, Path.GetFileName(topLevelInput));
            // The folder is recreated under the output with the same leaf name, then its
            // subfolders are recreated inside it recursively.
            result = Utilities.CreateDirectory(folderName, null);

            if (result != GdPictureStatus.OK)
            {
                logger?.LogError($"A problem occurred while creating the directory. GdPictureStatus.{result}.");
                return result;
            }

            var subfolders = Directory.GetDirectories(topLevelInput);

            //Copy empty folders.
            foreach (string folder in subfolders)
            {
                result = CopyEmptyFolderTree(folder, folderName, logger);
                if (result != GdPictureStatus.OK)
                {
                    return result;
                }
            }
            return result;
        }
    }
}
