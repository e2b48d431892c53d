// Part of the stand-in for the GdPicture.NET 14 SDK: GdPicturePDF, a PDF document, with PDFsharp
// for its structure (pages, outlines, embedded files, metadata, signatures).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace GdPicture14
{
    public partial class GdPicturePDF : IDisposable
    {
        private PdfDocument live;
        private byte[] data;
        private PdfDocument import;
        private byte[] importData;
        private bool encrypted;
        private bool compression = true;
        private int selectedPage = 1;
        private string xmp;
        private GdPictureStatus stat = GdPictureStatus.OK;

        public GdPictureStatus GetStat()
        {
            return stat;
        }

        private GdPictureStatus Status(GdPictureStatus status)
        {
            stat = status;
            return status;
        }

        private bool IsOpen => live != null || data != null;

        /// <summary>The document for reading; the bytes stay valid.</summary>
        private PdfDocument Doc()
        {
            if (live == null)
            {
                live = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Modify);
            }
            return live;
        }

        /// <summary>The document for changing; the bytes are made again on the next read.</summary>
        private PdfDocument Edit()
        {
            PdfDocument document = Doc();
            data = null;
            return document;
        }

        /// <summary>The document as it stands, saved.</summary>
        internal byte[] Bytes()
        {
            if (data == null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    live.Options.CompressContentStreams = compression;
                    live.Options.NoCompression = !compression;
                    live.Save(stream, false);
                    data = KeepXmp(stream.ToArray());
                }
                live = null;
            }
            return data;
        }

        /// <summary>
        /// PDFsharp writes XMP of its own over the document's on every save; an incremental update
        /// puts the document's XMP back into that metadata object.
        /// </summary>
        private byte[] KeepXmp(byte[] saved)
        {
            if (string.IsNullOrEmpty(xmp))
            {
                return saved;
            }
            PdfReference metadata;
            using (PdfDocument written = PdfReader.Open(new MemoryStream(saved), PdfDocumentOpenMode.Import))
            {
                metadata = written.Internals.Catalog.Elements.GetReference("/Metadata");
            }
            string text = Encoding.Latin1.GetString(saved);
            int trailer = text.LastIndexOf("trailer", StringComparison.Ordinal);
            int startxref = text.LastIndexOf("startxref", StringComparison.Ordinal);
            if (metadata == null || trailer < 0 || startxref < trailer)
            {
                return saved;
            }
            string previous = text.Substring(startxref + 9).Trim().Split('\n', '\r')[0].Trim();
            string dictionary = text.Substring(trailer + 7, startxref - trailer - 7);
            dictionary = dictionary.Substring(0, dictionary.LastIndexOf(">>", StringComparison.Ordinal) + 2).Trim();
            dictionary = System.Text.RegularExpressions.Regex.Replace(dictionary.Substring(2, dictionary.Length - 4), @"/Prev\s*\d+", string.Empty);
            byte[] content = Encoding.UTF8.GetBytes(xmp);
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(saved);
                long offset = stream.Length + 1;
                string head = "\n" + metadata.ObjectNumber + " " + metadata.GenerationNumber + " obj\n<</Type/Metadata/Subtype/XML/Length " + content.Length + ">>\nstream\n";
                stream.Write(Encoding.Latin1.GetBytes(head));
                stream.Write(content);
                stream.Write(Encoding.Latin1.GetBytes("\nendstream\nendobj\n"));
                long xref = stream.Length;
                string tail = "xref\n" + metadata.ObjectNumber + " 1\n" + offset.ToString("D10") + " " + metadata.GenerationNumber.ToString("D5") + " n \n" +
                    "trailer\n<<" + dictionary + "/Prev " + previous + ">>\nstartxref\n" + xref + "\n%%EOF\n";
                stream.Write(Encoding.Latin1.GetBytes(tail));
                return stream.ToArray();
            }
        }

        private PdfDocument ImportDoc()
        {
            byte[] bytes = Bytes();
            if (import == null || !ReferenceEquals(importData, bytes))
            {
                import = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
                importData = bytes;
            }
            return import;
        }

        private GdPictureStatus Run(Func<GdPictureStatus> action)
        {
            if (!IsOpen)
            {
                return Status(GdPictureStatus.GenericError);
            }
            try
            {
                return Status(action());
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
        }

        private T Get<T>(Func<T> action, T failed)
        {
            if (!IsOpen)
            {
                Status(GdPictureStatus.GenericError);
                return failed;
            }
            try
            {
                T result = action();
                Status(GdPictureStatus.OK);
                return result;
            }
            catch (Exception)
            {
                Status(GdPictureStatus.GenericError);
                return failed;
            }
        }

        public GdPictureStatus LoadFromFile(string filePath, bool loadInMemory)
        {
            CloseDocument();
            if (!File.Exists(filePath))
            {
                return Status(GdPictureStatus.FileNotFound);
            }
            return LoadFromBytes(File.ReadAllBytes(filePath));
        }

        /// <summary>Opens a document held in memory, as LoadFromFile does a file's.</summary>
        internal GdPictureStatus LoadFromBytes(byte[] bytes)
        {
            CloseDocument();
            encrypted = HasEncryptEntry(bytes);
            try
            {
                live = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                data = bytes;
                xmp = GetMetadata();
            }
            catch (Exception)
            {
                if (!encrypted)
                {
                    return Status(GdPictureStatus.UnableToDetectDocumentType);
                }
                data = bytes;
            }
            selectedPage = 1;
            return Status(GdPictureStatus.OK);
        }

        /// <summary>
        /// Whether the trailer that startxref points at (a cross-reference table's trailer, or a
        /// cross-reference stream's dictionary) names an /Encrypt dictionary.
        /// </summary>
        private static bool HasEncryptEntry(byte[] bytes)
        {
            string text = Encoding.Latin1.GetString(bytes);
            int startxref = text.LastIndexOf("startxref", StringComparison.Ordinal);
            if (startxref < 0 || !int.TryParse(text.Substring(startxref + 9).TrimStart().Split('\r', '\n', ' ')[0], out int offset) || offset < 0 || offset >= startxref)
            {
                return false;
            }
            string trailer = text.Substring(offset, startxref - offset);
            int stream = trailer.IndexOf("stream", StringComparison.Ordinal);
            return (stream < 0 ? trailer : trailer.Substring(0, stream)).Contains("/Encrypt");
        }

        public GdPictureStatus CloseDocument()
        {
            live = null;
            data = null;
            import = null;
            importData = null;
            encrypted = false;
            xmp = null;
            selectedPage = 1;
            return Status(GdPictureStatus.OK);
        }

        public void Dispose()
        {
            CloseDocument();
        }

        public bool IsEncrypted()
        {
            Status(IsOpen ? GdPictureStatus.OK : GdPictureStatus.GenericError);
            return encrypted;
        }

        public int GetPageCount()
        {
            return Get(() => Doc().PageCount, 0);
        }

        public GdPictureStatus SelectPage(int pageNo)
        {
            return Run(() =>
            {
                if (pageNo < 1 || pageNo > Doc().PageCount)
                {
                    return GdPictureStatus.InvalidParameter;
                }
                selectedPage = pageNo;
                return GdPictureStatus.OK;
            });
        }

        private PdfPage SelectedPage()
        {
            return Doc().Pages[selectedPage - 1];
        }

        public GdPictureStatus NewPDF()
        {
            CloseDocument();
            live = new PdfDocument();
            return Status(GdPictureStatus.OK);
        }

        /// <summary>
        /// The pageSize argument is ignored here: every new page is A4 portrait, 210 by 297 mm,
        /// whereas GdPicture creates the page at the size the argument names.
        /// </summary>
        public GdPictureStatus NewPage(PdfPageSizes pageSize)
        {
            return Run(() =>
            {
                PdfPage page = Edit().AddPage();
                page.Width = PdfSharp.Drawing.XUnit.FromMillimeter(210);
                page.Height = PdfSharp.Drawing.XUnit.FromMillimeter(297);
                selectedPage = Doc().PageCount;
                return GdPictureStatus.OK;
            });
        }

        public GdPictureStatus ClonePage(int pageNo)
        {
            return ClonePage(this, pageNo);
        }

        public GdPictureStatus ClonePage(GdPicturePDF fromPdf, int pageNo)
        {
            return Run(() =>
            {
                PdfDocument source = fromPdf.ImportDoc();
                if (pageNo < 1 || pageNo > source.PageCount)
                {
                    return GdPictureStatus.InvalidParameter;
                }
                Edit().AddPage(source.Pages[pageNo - 1]);
                selectedPage = Doc().PageCount;
                return GdPictureStatus.OK;
            });
        }

        public GdPictureStatus DeletePage(int pageNo)
        {
            return Run(() =>
            {
                PdfDocument document = Edit();
                if (pageNo < 1 || pageNo > document.PageCount)
                {
                    return GdPictureStatus.InvalidParameter;
                }
                document.Pages.RemoveAt(pageNo - 1);
                selectedPage = Math.Max(1, Math.Min(selectedPage, document.PageCount));
                return GdPictureStatus.OK;
            });
        }

        public GdPicturePDF MergeDocuments(GdPicturePDF[] documents)
        {
            GdPicturePDF merged = new GdPicturePDF();
            merged.NewPDF();
            foreach (GdPicturePDF document in documents)
            {
                int count = document.GetPageCount();
                for (int page = 1; page <= count; page++)
                {
                    if (merged.ClonePage(document, page) != GdPictureStatus.OK)
                    {
                        Status(merged.GetStat());
                        return null;
                    }
                }
            }
            merged.selectedPage = 1;
            Status(GdPictureStatus.OK);
            return merged;
        }

        public int GetPageRotation()
        {
            return Get(() => ((SelectedPage().Rotate % 360) + 360) % 360, 0);
        }

        public GdPictureStatus RotatePage(int rotation)
        {
            return Run(() =>
            {
                Edit();
                PdfPage page = SelectedPage();
                page.Rotate = (((page.Rotate + rotation) % 360) + 360) % 360;
                return GdPictureStatus.OK;
            });
        }

        public void EnableCompression(bool enable)
        {
            if (live == null && data != null)
            {
                Doc();
            }
            compression = enable;
            data = null;
            Status(GdPictureStatus.OK);
        }

        public GdPictureStatus SaveToFile(string filePath)
        {
            return SaveToFile(filePath, false, false);
        }

        public GdPictureStatus SaveToFile(string filePath, bool packDocument)
        {
            return SaveToFile(filePath, packDocument, false);
        }

        /// <summary>
        /// Writes the document; a linearized save is handed to qpdf.
        /// </summary>
        public GdPictureStatus SaveToFile(string filePath, bool packDocument, bool linearize)
        {
            return Run(() =>
            {
                byte[] bytes = Bytes();
                // The packDocument argument is never read on either path, so this stub saves the
                // document without packing it, whereas GdPicture packs the document when that
                // argument is true.
                if (!linearize)
                {
                    File.WriteAllBytes(filePath, bytes);
                    return GdPictureStatus.OK;
                }
                string temp = Path.GetTempFileName();
                try
                {
                    File.WriteAllBytes(temp, bytes);
                    ProcessStartInfo start = new ProcessStartInfo("qpdf") { RedirectStandardError = true, RedirectStandardOutput = true };
                    start.ArgumentList.Add("--linearize");
                    start.ArgumentList.Add(compression ? "--compress-streams=y" : "--compress-streams=n");
                    start.ArgumentList.Add(temp);
                    start.ArgumentList.Add(filePath);
                    using (Process qpdf = Process.Start(start))
                    {
                        qpdf.StandardOutput.ReadToEnd();
                        qpdf.StandardError.ReadToEnd();
                        qpdf.WaitForExit();
                        // qpdf exits 3 when it only warns.
                        return qpdf.ExitCode == 0 || qpdf.ExitCode == 3 ? GdPictureStatus.OK : GdPictureStatus.GenericError;
                    }
                }
                finally
                {
                    File.Delete(temp);
                }
            });
        }

        public GdPictureStatus RemoveUnusedResources()
        {
            // PDFsharp writes only the objects reachable from the document, so the next save drops unused ones.
            return Run(() => { Edit(); return GdPictureStatus.OK; });
        }

        public string GetMetadata()
        {
            return Get(() =>
            {
                PdfDictionary metadata = Doc().Internals.Catalog.Elements.GetDictionary("/Metadata");
                return metadata?.Stream == null ? string.Empty : Encoding.UTF8.GetString(metadata.Stream.UnfilteredValue);
            }, string.Empty);
        }

        public GdPictureStatus SetMetadata(string xmp)
        {
            return Run(() =>
            {
                PdfDocument document = Edit();
                this.xmp = xmp;
                if (string.IsNullOrEmpty(xmp))
                {
                    document.Internals.Catalog.Elements.Remove("/Metadata");
                    return GdPictureStatus.OK;
                }
                PdfDictionary metadata = new PdfDictionary(document);
                metadata.Elements["/Type"] = new PdfName("/Metadata");
                metadata.Elements["/Subtype"] = new PdfName("/XML");
                metadata.CreateStream(Encoding.UTF8.GetBytes(xmp));
                document.Internals.AddObject(metadata);
                document.Internals.Catalog.Elements.SetReference("/Metadata", metadata);
                return GdPictureStatus.OK;
            });
        }

        public GdPictureStatus SetAuthor(string value) { return Run(() => { Edit().Info.Author = value; return GdPictureStatus.OK; }); }
        public GdPictureStatus SetTitle(string value) { return Run(() => { Edit().Info.Title = value; return GdPictureStatus.OK; }); }
        public GdPictureStatus SetSubject(string value) { return Run(() => { Edit().Info.Subject = value; return GdPictureStatus.OK; }); }
        public GdPictureStatus SetKeywords(string value) { return Run(() => { Edit().Info.Keywords = value; return GdPictureStatus.OK; }); }
        public GdPictureStatus SetProducer(string value) { return Run(() => { Edit().Info.Elements.SetString("/Producer", value ?? string.Empty); return GdPictureStatus.OK; }); }

        // Outlines: a bookmark id is the 1-based position among the top-level outline items, and
        // its action id is the same number.
        private PdfOutlineCollection Outlines()
        {
            return Doc().Outlines;
        }

        public int GetBookmarkRootID()
        {
            int id = Get(() => Outlines().Count > 0 ? 1 : 0, 0);
            if (id == 0 && stat == GdPictureStatus.OK)
            {
                Status(GdPictureStatus.PropertyNotFound);
            }
            return id;
        }

        public int GetBookmarkNextID(int bookmarkId)
        {
            int id = Get(() => bookmarkId >= 1 && bookmarkId < Outlines().Count ? bookmarkId + 1 : 0, 0);
            if (id == 0 && stat == GdPictureStatus.OK)
            {
                Status(GdPictureStatus.PropertyNotFound);
            }
            return id;
        }

        public int GetBookmarkActionID(int bookmarkId)
        {
            return Get(() => bookmarkId >= 1 && bookmarkId <= Outlines().Count ? bookmarkId : throw new ArgumentOutOfRangeException(nameof(bookmarkId)), 0);
        }

        public string GetBookmarkTitle(int bookmarkId)
        {
            return Get(() => Outlines()[bookmarkId - 1].Title, string.Empty);
        }

        public GdPictureStatus GetActionPageDestination(int actionId, ref PdfDestinationType destinationType, ref int page, ref float left, ref float bottom, ref float right, ref float top, ref float zoom)
        {
            int pageNo = 0;
            GdPictureStatus status = Run(() =>
            {
                PdfOutline outline = Outlines()[actionId - 1];
                PdfPage destination = outline.DestinationPage;
                pageNo = destination == null ? 0 : Doc().Pages.Cast<PdfPage>().ToList().FindIndex(p => ReferenceEquals(p.Reference, destination.Reference)) + 1;
                return pageNo > 0 ? GdPictureStatus.OK : GdPictureStatus.PropertyNotFound;
            });
            // Only page and destinationType are set, and the type is always XYZ; left, bottom,
            // right, top and zoom keep whatever the caller passed in. GdPicture fills those values
            // from the bookmark's actual destination.
            if (status == GdPictureStatus.OK)
            {
                page = pageNo;
                destinationType = PdfDestinationType.PdfDestinationXYZ;
            }
            return status;
        }
    }
}
