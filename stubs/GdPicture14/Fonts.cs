// Part of the stand-in for the GdPicture.NET 14 SDK: the fonts PDFsharp draws text with, the
// DejaVu fonts of Debian's fonts-dejavu-core (Sans, Serif and Mono families).
using System;
using System.IO;
using PdfSharp.Fonts;

namespace GdPicture14
{
    internal sealed class DejaVuFontResolver : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu/";
        private static readonly object InstallLock = new object();

        public static void Install()
        {
            lock (InstallLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new DejaVuFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string family = (familyName ?? string.Empty).ToLowerInvariant();
            string baseName = family.Contains("mono") || family.Contains("courier") ? "DejaVuSansMono"
                : family.Contains("serif") && !family.Contains("sans") || family.Contains("times") ? "DejaVuSerif" : "DejaVuSans";
            string style = bold && italic ? (baseName == "DejaVuSerif" ? "-BoldItalic" : "-BoldOblique")
                : bold ? "-Bold" : italic ? (baseName == "DejaVuSerif" ? "-Italic" : "-Oblique") : string.Empty;
            return new FontResolverInfo(baseName + style);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Path.Combine(Folder, faceName + ".ttf"));
        }
    }
}
