// Part of the stand-in for the GdPicture.NET 14 SDK: GdPicturePDF's PDF/A conversion and check.
// No served package converts or validates PDF/A: the conversion writes the identification (XMP
// pdfaid part and conformance) and an sRGB output intent, removes JavaScript and lays pages whose
// fonts are not embedded out again as image and embedded text; the check tests the claim against
// the level asked for, encryption, JavaScript, font embedding and the output intent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using ImageMagick;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using Pig = UglyToad.PdfPig;

namespace GdPicture14
{
    public partial class GdPicturePDF
    {
        private static readonly string[] Levels = { "1A", "1B", "2A", "2B", "2U", "3A", "3B", "3U", "4", "4F", "4E" };

        /// <summary>
        /// The allowVectorization argument is never read in this stub, whereas in GdPicture it lets
        /// the conversion vectorize content when that is needed to reach the requested conformance;
        /// here only allowRasterization decides whether pages with fonts that are not embedded may
        /// be redrawn.
        /// </summary>
        public GdPictureStatus ConvertToPDFA(string filePath, PdfConversionConformance conformance, bool allowVectorization, bool allowRasterization)
        {
            if (!Enum.IsDefined(conformance))
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            string level = Levels[(int)conformance];
            GdPictureStatus status = Run(() =>
            {
                List<int> unembedded = Enumerable.Range(1, Doc().PageCount).Where(p => !FontsEmbedded(Doc().Pages[p - 1].Elements.GetDictionary("/Resources"))).ToList();
                if (unembedded.Count > 0 && !allowRasterization)
                {
                    return GdPictureStatus.GenericError;
                }
                foreach (int pageNo in unembedded)
                {
                    List<Placement> words;
                    using (Pig.PdfDocument reader = Reader())
                    {
                        Pig.Content.Page page = reader.GetPage(pageNo);
                        words = Words(page).Select(w => Place(page, w)).ToList();
                    }
                    RebuildPage(pageNo, RenderPage(pageNo, 200, ownFrame: true), words);
                }
                PdfDocument document = Edit();
                RemoveJavaScript(document);
                document.Version = level[0] == '1' ? 14 : level[0] == '4' ? 20 : 17;
                PdfDictionary catalog = document.Internals.Catalog;
                PdfDictionary profile = new PdfDictionary(document);
                profile.Elements["/N"] = new PdfInteger(3);
                profile.CreateStream(ColorProfiles.SRGB.ToByteArray());
                document.Internals.AddObject(profile);
                PdfDictionary intent = new PdfDictionary(document);
                intent.Elements["/Type"] = new PdfName("/OutputIntent");
                intent.Elements["/S"] = new PdfName("/GTS_PDFA1");
                intent.Elements.SetString("/OutputConditionIdentifier", "sRGB IEC61966-2.1");
                intent.Elements.SetString("/Info", "sRGB IEC61966-2.1");
                intent.Elements.SetReference("/DestOutputProfile", profile);
                PdfArray intents = new PdfArray(document);
                intents.Elements.Add(intent);
                catalog.Elements["/OutputIntents"] = intents;
                return GdPictureStatus.OK;
            });
            if (status != GdPictureStatus.OK)
            {
                return status;
            }
            status = SetMetadata(Xmp(level, Doc().Info.Title, Doc().Info.Author));
            return status != GdPictureStatus.OK ? status : SaveToFile(filePath);
        }

        private static string Xmp(string level, string title, string author)
        {
            string part = level.Substring(0, 1);
            string conformance = level.Length > 1 ? "<pdfaid:conformance>" + level.Substring(1) + "</pdfaid:conformance>" : string.Empty;
            string revision = part == "4" ? "<pdfaid:rev>2020</pdfaid:rev>" : string.Empty;
            string now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            return "<?xpacket begin=\"\ufeff\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n" +
                "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n" +
                "<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\">\n" +
                "<pdfaid:part>" + part + "</pdfaid:part>" + conformance + revision + "\n" +
                "<dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">" + SecurityElement.Escape(title ?? string.Empty) + "</rdf:li></rdf:Alt></dc:title>\n" +
                "<dc:creator><rdf:Seq><rdf:li>" + SecurityElement.Escape(author ?? string.Empty) + "</rdf:li></rdf:Seq></dc:creator>\n" +
                "<xmp:CreateDate>" + now + "</xmp:CreateDate><xmp:ModifyDate>" + now + "</xmp:ModifyDate>\n" +
                "</rdf:Description></rdf:RDF></x:xmpmeta>\n<?xpacket end=\"w\"?>";
        }

        /// <summary>The PDF/A level the document's XMP claims, or PDF when it claims none.</summary>
        public PdfConformance GetPDFAConformance()
        {
            string claim = Get(() => Claim(GetMetadata()), null);
            int index = Array.IndexOf(Levels, claim);
            return index < 0 ? PdfConformance.PDF : (PdfConformance)(index + 1);
        }

        private static string Claim(string xmp)
        {
            Match part = Regex.Match(xmp ?? string.Empty, "pdfaid:part(?:>|=\")\\s*(\\d)");
            if (!part.Success)
            {
                return null;
            }
            Match conformance = Regex.Match(xmp, "pdfaid:conformance(?:>|=\")\\s*([A-Za-z])");
            return part.Groups[1].Value + (conformance.Success ? conformance.Groups[1].Value.ToUpperInvariant() : string.Empty);
        }

        public bool CheckPDFAConformance(PdfValidationConformance conformance, ref string xmlReport)
        {
            List<string> failures = new List<string>();
            string required = Enum.IsDefined(conformance) ? Levels[(int)conformance] : null;
            GdPictureStatus status = Run(() =>
            {
                if (required == null)
                {
                    return GdPictureStatus.InvalidParameter;
                }
                if (encrypted)
                {
                    failures.Add("The document is encrypted.");
                }
                if (live == null && !encrypted)
                {
                    Doc();
                }
                if (live != null)
                {
                    string claim = Claim(GetMetadata());
                    if (claim == null)
                    {
                        failures.Add("The document does not claim PDF/A conformance in its XMP metadata.");
                    }
                    else if (!Satisfies(claim, required))
                    {
                        failures.Add("The document claims PDF/A-" + claim + ", which does not meet PDF/A-" + required + ".");
                    }
                    if (Doc().Internals.Catalog.Elements.GetArray("/OutputIntents") == null)
                    {
                        failures.Add("The document has no output intent.");
                    }
                    if (HasJavaScript(Doc()))
                    {
                        failures.Add("The document contains JavaScript.");
                    }
                    for (int page = 1; page <= Doc().PageCount; page++)
                    {
                        if (!FontsEmbedded(Doc().Pages[page - 1].Elements.GetDictionary("/Resources")))
                        {
                            failures.Add("Page " + page + " uses a font that is not embedded.");
                        }
                    }
                }
                return GdPictureStatus.OK;
            });
            StringBuilder report = new StringBuilder();
            report.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<PdfAValidation conformance=\"PDF/A-" + required + "\" compliant=\"" + (failures.Count == 0 ? "true" : "false") + "\">\n");
            foreach (string failure in failures)
            {
                report.Append("  <Failure>" + SecurityElement.Escape(failure) + "</Failure>\n");
            }
            report.Append("</PdfAValidation>\n");
            xmlReport = report.ToString();
            return status == GdPictureStatus.OK && failures.Count == 0;
        }

        private static bool Satisfies(string claim, string required)
        {
            if (claim[0] != required[0])
            {
                return false;
            }
            string have = claim.Substring(1), need = required.Substring(1);
            // Level A meets U and B, and U meets B; PDF/A-4 F and E are profiles of their own.
            return need == have || need == "B" && (have == "A" || have == "U") || need == "U" && have == "A" || required == "4";
        }

        private static bool FontsEmbedded(PdfDictionary resources)
        {
            PdfDictionary fonts = resources?.Elements.GetDictionary("/Font");
            if (fonts != null)
            {
                foreach (string key in fonts.Elements.Keys)
                {
                    if (Resolve(fonts.Elements[key]) is PdfDictionary font && !FontEmbedded(font))
                    {
                        return false;
                    }
                }
            }
            PdfDictionary xObjects = resources?.Elements.GetDictionary("/XObject");
            if (xObjects != null)
            {
                foreach (string key in xObjects.Elements.Keys)
                {
                    if (Resolve(xObjects.Elements[key]) is PdfDictionary form && form.Elements.GetName("/Subtype") == "/Form" && !FontsEmbedded(form.Elements.GetDictionary("/Resources")))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static bool FontEmbedded(PdfDictionary font)
        {
            string subtype = font.Elements.GetName("/Subtype");
            if (subtype == "/Type3")
            {
                return true;
            }
            if (subtype == "/Type0")
            {
                PdfArray descendants = font.Elements.GetArray("/DescendantFonts");
                return descendants != null && descendants.Elements.All(d => Resolve(d) is PdfDictionary child && FontEmbedded(child));
            }
            PdfDictionary descriptor = font.Elements.GetDictionary("/FontDescriptor");
            return descriptor != null && (descriptor.Elements["/FontFile"] != null || descriptor.Elements["/FontFile2"] != null || descriptor.Elements["/FontFile3"] != null);
        }

        private static bool HasJavaScript(PdfDocument document)
        {
            if (document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements["/JavaScript"] != null)
            {
                return true;
            }
            return document.Internals.GetAllObjects().OfType<PdfDictionary>().Any(d => d.Elements.GetName("/S") == "/JavaScript" || d.Elements["/JS"] != null);
        }

        internal static void RemoveJavaScript(PdfDocument document)
        {
            document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.Remove("/JavaScript");
            PdfDictionary open = document.Internals.Catalog.Elements.GetDictionary("/OpenAction");
            if (open != null && open.Elements.GetName("/S") == "/JavaScript")
            {
                document.Internals.Catalog.Elements.Remove("/OpenAction");
            }
            foreach (PdfDictionary dictionary in document.Internals.GetAllObjects().OfType<PdfDictionary>())
            {
                PdfDictionary additional = dictionary.Elements.GetDictionary("/AA");
                if (additional != null)
                {
                    dictionary.Elements.Remove("/AA");
                }
                PdfDictionary action = dictionary.Elements.GetDictionary("/A");
                if (action != null && action.Elements.GetName("/S") == "/JavaScript")
                {
                    dictionary.Elements.Remove("/A");
                }
            }
        }
    }
}
