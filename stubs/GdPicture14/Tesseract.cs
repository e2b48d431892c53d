// Part of the stand-in for the GdPicture.NET 14 SDK: OCR through the tesseract program.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ImageMagick;

namespace GdPicture14
{
    internal static class Tesseract
    {
        /// <summary>A word found, its box in pixels and its confidence (0-100).</summary>
        internal sealed record Word(string Text, int Left, int Top, int Width, int Height, float Confidence, int Block, int Line);

        private static readonly Dictionary<string, string> Codes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["English"] = "eng", ["French"] = "fra", ["German"] = "deu", ["Spanish"] = "spa", ["Italian"] = "ita",
            ["Dutch"] = "nld", ["Portuguese"] = "por", ["Swedish"] = "swe", ["Danish"] = "dan", ["Polish"] = "pol",
        };

        /// <summary>The tesseract language of a dictionary name such as "Mizar3.0_English" or "eng"; English by default.</summary>
        internal static string Language(string dictionary)
        {
            string name = dictionary ?? string.Empty;
            if (Regex.IsMatch(name, "^[a-z]{3}(\\+[a-z]{3})*$"))
            {
                return name;
            }
            foreach (KeyValuePair<string, string> code in Codes)
            {
                if (name.IndexOf(code.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return code.Value;
                }
            }
            return "eng";
        }

        private static string Run(IMagickImage<byte> image, string dataPath, params string[] arguments)
        {
            string file = Path.Combine(Path.GetTempPath(), "ocr-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                image.Write(file, MagickFormat.Png);
                ProcessStartInfo start = new ProcessStartInfo("tesseract") { RedirectStandardOutput = true, RedirectStandardError = true };
                start.ArgumentList.Add(file);
                start.ArgumentList.Add("stdout");
                if (!string.IsNullOrEmpty(dataPath) && File.Exists(Path.Combine(dataPath, arguments.SkipWhile(a => a != "-l").Skip(1).FirstOrDefault() + ".traineddata")))
                {
                    start.ArgumentList.Add("--tessdata-dir");
                    start.ArgumentList.Add(dataPath);
                }
                foreach (string argument in arguments)
                {
                    start.ArgumentList.Add(argument);
                }
                using (Process process = Process.Start(start))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new InvalidOperationException("tesseract failed: " + error);
                    }
                    return output + error;
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        internal static List<Word> Recognize(IMagickImage<byte> image, string language, string dataPath = null)
        {
            string tsv = Run(image, dataPath, "-l", language, "--psm", "3", "tsv");
            List<Word> words = new List<Word>();
            foreach (string row in tsv.Split('\n').Skip(1))
            {
                string[] cells = row.TrimEnd('\r').Split('\t');
                if (cells.Length < 12 || cells[0] != "5" || string.IsNullOrWhiteSpace(cells[11]))
                {
                    continue;
                }
                words.Add(new Word(cells[11], int.Parse(cells[6]), int.Parse(cells[7]), int.Parse(cells[8]), int.Parse(cells[9]),
                    float.Parse(cells[10], CultureInfo.InvariantCulture), int.Parse(cells[2]) * 1000 + int.Parse(cells[3]), int.Parse(cells[4])));
            }
            return words;
        }

        /// <summary>The clockwise rotation of the text, from tesseract's orientation and script detection.</summary>
        internal static int Orientation(IMagickImage<byte> image)
        {
            string output = Run(image, null, "--psm", "0");
            Match rotate = Regex.Match(output, @"Rotate:\s*(\d+)");
            return rotate.Success ? (360 - int.Parse(rotate.Groups[1].Value)) % 360 : 0;
        }
    }
}
