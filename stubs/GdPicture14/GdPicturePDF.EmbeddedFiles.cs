// Part of the stand-in for the GdPicture.NET 14 SDK: GdPicturePDF's embedded files, portfolio and
// signature fields, read and written in the document's /Names /EmbeddedFiles tree and /AcroForm.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace GdPicture14
{
    public partial class GdPicturePDF
    {
        /// <summary>The name/file-specification pairs of the embedded files, in tree order.</summary>
        private List<(string Name, PdfDictionary Spec, PdfArray Owner, int Index)> EmbeddedFiles()
        {
            List<(string, PdfDictionary, PdfArray, int)> files = new List<(string, PdfDictionary, PdfArray, int)>();
            PdfDictionary names = Doc().Internals.Catalog.Elements.GetDictionary("/Names");
            PdfDictionary tree = names?.Elements.GetDictionary("/EmbeddedFiles");
            if (tree != null)
            {
                CollectNames(tree, files);
            }
            return files;
        }

        private static void CollectNames(PdfDictionary node, List<(string, PdfDictionary, PdfArray, int)> files)
        {
            PdfArray pairs = node.Elements.GetArray("/Names");
            if (pairs != null)
            {
                for (int i = 0; i + 1 < pairs.Elements.Count; i += 2)
                {
                    string name = (pairs.Elements[i] as PdfString)?.Value ?? pairs.Elements[i].ToString();
                    PdfDictionary spec = Resolve(pairs.Elements[i + 1]) as PdfDictionary;
                    files.Add((name, spec, pairs, i));
                }
            }
            PdfArray kids = node.Elements.GetArray("/Kids");
            if (kids != null)
            {
                foreach (PdfItem kid in kids.Elements)
                {
                    if (Resolve(kid) is PdfDictionary child)
                    {
                        CollectNames(child, files);
                    }
                }
            }
        }

        /// <summary>The object a reference points at, or the item itself.</summary>
        internal static PdfItem Resolve(PdfItem item)
        {
            return item is PdfReference reference ? reference.Value : item;
        }

        private static byte[] EmbeddedData(PdfDictionary spec)
        {
            PdfDictionary ef = spec?.Elements.GetDictionary("/EF");
            PdfDictionary stream = ef?.Elements.GetDictionary("/F") ?? ef?.Elements.GetDictionary("/UF");
            return stream?.Stream?.UnfilteredValue ?? Array.Empty<byte>();
        }

        public int GetEmbeddedFileCount()
        {
            return Get(() => EmbeddedFiles().Count, 0);
        }

        public string GetEmbeddedFileName(int embeddedFileIdx)
        {
            return Get(() =>
            {
                PdfDictionary spec = EmbeddedFiles()[embeddedFileIdx].Spec;
                string name = spec?.Elements.GetString("/UF");
                return string.IsNullOrEmpty(name) ? EmbeddedFiles()[embeddedFileIdx].Name : name;
            }, string.Empty);
        }

        public int GetEmbeddedFileSize(int embeddedFileIdx)
        {
            return Get(() => EmbeddedData(EmbeddedFiles()[embeddedFileIdx].Spec).Length, 0);
        }

        /// <summary>Hands back the file's bytes in an array of the file's exact size.</summary>
        public GdPictureStatus ExtractEmbeddedFile(int embeddedFileIdx, ref byte[] data)
        {
            byte[] content = null;
            GdPictureStatus status = Run(() =>
            {
                content = EmbeddedData(EmbeddedFiles()[embeddedFileIdx].Spec);
                return GdPictureStatus.OK;
            });
            if (status == GdPictureStatus.OK)
            {
                data = content;
            }
            return status;
        }

        public GdPictureStatus DeleteEmbeddedFile(int embeddedFileIdx)
        {
            return Run(() =>
            {
                Edit();
                var file = EmbeddedFiles()[embeddedFileIdx];
                file.Owner.Elements.RemoveAt(file.Index + 1);
                file.Owner.Elements.RemoveAt(file.Index);
                return GdPictureStatus.OK;
            });
        }

        public GdPictureStatus EmbedFile(string filePath, string description)
        {
            return Run(() =>
            {
                if (!File.Exists(filePath))
                {
                    return GdPictureStatus.FileNotFound;
                }
                PdfDocument document = Edit();
                string name = Path.GetFileName(filePath);
                byte[] content = File.ReadAllBytes(filePath);

                PdfDictionary stream = new PdfDictionary(document);
                stream.Elements["/Type"] = new PdfName("/EmbeddedFile");
                PdfDictionary parameters = new PdfDictionary(document);
                parameters.Elements["/Size"] = new PdfInteger(content.Length);
                stream.Elements["/Params"] = parameters;
                stream.CreateStream(content);
                document.Internals.AddObject(stream);

                PdfDictionary ef = new PdfDictionary(document);
                ef.Elements.SetReference("/F", stream);
                ef.Elements.SetReference("/UF", stream);
                PdfDictionary spec = new PdfDictionary(document);
                spec.Elements["/Type"] = new PdfName("/Filespec");
                spec.Elements.SetString("/F", name);
                spec.Elements.SetString("/UF", name);
                spec.Elements.SetString("/Desc", description ?? string.Empty);
                spec.Elements["/EF"] = ef;
                document.Internals.AddObject(spec);

                PdfDictionary catalog = document.Internals.Catalog;
                PdfDictionary names = catalog.Elements.GetDictionary("/Names");
                if (names == null)
                {
                    names = new PdfDictionary(document);
                    catalog.Elements["/Names"] = names;
                }
                PdfDictionary tree = names.Elements.GetDictionary("/EmbeddedFiles");
                if (tree == null)
                {
                    tree = new PdfDictionary(document);
                    names.Elements["/EmbeddedFiles"] = tree;
                }
                PdfArray pairs = tree.Elements.GetArray("/Names");
                if (pairs == null)
                {
                    pairs = new PdfArray(document);
                    tree.Elements["/Names"] = pairs;
                }
                // The tree is kept sorted by name, as the PDF name tree requires.
                int at = 0;
                while (at < pairs.Elements.Count && string.CompareOrdinal(((PdfString)pairs.Elements[at]).Value, name) < 0)
                {
                    at += 2;
                }
                pairs.Elements.Insert(at, new PdfString(name));
                pairs.Elements.Insert(at + 1, spec.Reference);
                return GdPictureStatus.OK;
            });
        }

        /// <summary>Makes the document a portfolio: a /Collection that opens on the given file, in the given view.</summary>
        public GdPictureStatus PortFolioCreate(string initialFileName, PdfPortFolioType portfolioType)
        {
            return Run(() =>
            {
                PdfDocument document = Edit();
                PdfDictionary collection = new PdfDictionary(document);
                collection.Elements["/Type"] = new PdfName("/Collection");
                collection.Elements["/View"] = new PdfName(portfolioType == PdfPortFolioType.PortFolioTile ? "/T" : portfolioType == PdfPortFolioType.PortFolioDetails ? "/D" : "/H");
                if (!string.IsNullOrEmpty(initialFileName))
                {
                    collection.Elements.SetString("/D", initialFileName);
                }
                document.Internals.Catalog.Elements["/Collection"] = collection;
                return GdPictureStatus.OK;
            });
        }

        /// <summary>Counts the signature fields (/FT /Sig) that hold a signature value.</summary>
        public int GetSignatureCount()
        {
            return Get(() =>
            {
                PdfDictionary form = Doc().Internals.Catalog.Elements.GetDictionary("/AcroForm");
                PdfArray fields = form?.Elements.GetArray("/Fields");
                return fields == null ? 0 : CountSignatures(fields, null);
            }, 0);
        }

        private static int CountSignatures(PdfArray fields, string inheritedType)
        {
            int count = 0;
            foreach (PdfItem item in fields.Elements)
            {
                if (Resolve(item) is PdfDictionary field)
                {
                    string type = field.Elements.GetName("/FT");
                    type = string.IsNullOrEmpty(type) ? inheritedType : type;
                    PdfArray kids = field.Elements.GetArray("/Kids");
                    if (type == "/Sig" && field.Elements["/V"] != null)
                    {
                        count++;
                    }
                    else if (kids != null)
                    {
                        count += CountSignatures(kids, type);
                    }
                }
            }
            return count;
        }
    }
}
