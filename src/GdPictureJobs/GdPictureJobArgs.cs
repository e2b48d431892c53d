/*
 * Turns the process arguments and the application's appSettings into one object of typed settings
 * for document jobs that use the GdPicture library. The constructor looks up each named setting
 * through GetStringParameter, where a command-line value overrides a config value, and then
 * converts the raw text. Some flags turn on whenever any text is present, others go through shared
 * parsing helpers, many numbers are range-checked before being cast to enums, and missing or
 * unparsable values fall back to fixed defaults or to the property type's default. The job verb is
 * mapped to the nested GdPictureOperations enum, and PDF/A level names are mapped to integers by
 * GetPdfaVersionNumber. Every setting is read once inside the constructor, so the object is
 * complete as soon as it is built.
 */
using Welsavex.GdPictureWrapper.Utilities;
using Welsavex.GdPictureWrapper.Utilities.Enums;
using GdPicture14;
using GdPicture14.Imaging;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;


namespace GdPictureJobs
{
    /// <summary>
    /// Class for retrieving arguments to GdPicture jobs
    /// </summary>
    internal class GdPictureJobArgs
    {
        /// <summary>
        /// Parsed form of the process arguments. It is created first in the constructor and then
        /// queried by GetStringParameter with a lowercase setting name; those lookups treat a null
        /// result as not supplied on the command line.
        /// </summary>
        private Arguments commandLine;

        /// <summary>
        /// Initializes a new instance of the <see cref="GdPictureJobArgs"/> class.
        /// </summary>
        /// <param name="args">The program arguments.</param>
        public GdPictureJobArgs(string[] args)
        {
            // This has to come before any GetStringParameter call, because every lookup reads
            // commandLine and would otherwise dereference a null field.
            commandLine = new Arguments(args);

            // One scratch string is reused for every setting. Each block overwrites it with the
            // next lookup, so a block must finish reading p before the following
            // GetStringParameter call replaces it.
            string p;

            // Text settings such as this path are copied only when non-empty, so an absent or
            // empty value leaves the property null rather than holding an empty string.
            p = GetStringParameter("WebBrowserPath");
            if (!string.IsNullOrEmpty(p))
            {
                WebBrowserPath = p;
            }

            // Presence-only flag: any non-empty text turns Debug on, so Debug=false or Debug=0
            // also enable it, and only leaving the setting out keeps it off. The same rule is used
            // below for flags such as RemoveBlankPages, EnableMRC, EmailPreferOnePage and
            // HtmlPreferOnePage.
            p = GetStringParameter("Debug");
            if (!string.IsNullOrEmpty(p))
            {
                Debug = true;
            }

            // ParseBooleanDefaultTrue is called even when p is null. How text, or a missing value,
            // maps to true or false lives entirely in that helper, so changing its rules changes
            // every setting routed through it.
            p = GetStringParameter("AllowVectorization");
            AllowVectorization = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("AllowRasterization");
            AllowRasterization = p.ParseBooleanDefaultTrue();

            // Version stays null when the setting is absent. When present, it is whatever
            // GetPdfaVersionNumber returns, so an unrecognized name gives -1 rather than null. The
            // match is case-sensitive: PDFA_2B gives 3, but pdfa_2b gives -1.
            p = GetStringParameter("Version");
            if (!string.IsNullOrEmpty(p))
            {
                //Option will be Version=
                Version = GetPdfaVersionNumber(p);
            }

            // Author, Producer, ProducerName and Title follow the copy-if-non-empty rule and stay
            // null when not supplied.
            p = GetStringParameter("Author");
            if (!string.IsNullOrEmpty(p))
            {
                Author = p;
            }

            p = GetStringParameter("Producer");
            if (!string.IsNullOrEmpty(p))
            {
                Producer = p;
            }

            p = GetStringParameter("ProducerName");
            if (!string.IsNullOrEmpty(p))
            {
                ProducerName = p;
            }

            p = GetStringParameter("Title");
            if (!string.IsNullOrEmpty(p))
            {
                Title = p;
            }

            // Unlike the other Remove* flags, this one compares the lowercased text against
            // "false": FALSE or False turn it off, but 0, no or off still turn it on, because only
            // that one word is recognized. The else branch sets false explicitly, even though a
            // bool property already starts false.
            p = GetStringParameter("RemoveAnnotations");
            if (!string.IsNullOrEmpty(p) && p.ToLower() != "false")
            {
                RemoveAnnotations = true;
            }
            else
            {
                RemoveAnnotations = false;
            }

            // The remaining Remove* flags only check for non-empty text, so RemoveBlankPages=false
            // sets the flag to true. There is no else branch, so each property keeps its initial
            // false when the setting is missing.
            p = GetStringParameter("RemoveBlankPages");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveBlankPages = true;
            }

            p = GetStringParameter("RemoveBookmarks");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveBookmarks = true;
            }

            p = GetStringParameter("RemoveEmbeddedFiles");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveEmbeddedFiles = true;
            }

            p = GetStringParameter("RemoveFormFields");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveFormFields = true;
            }

            p = GetStringParameter("RemoveHyperlinks");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveHyperlinks = true;
            }

            p = GetStringParameter("RemoveJavaScript");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveJavaScript = true;
            }

            p = GetStringParameter("RemoveMetadata");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveMetadata = true;
            }

            p = GetStringParameter("RemovePageThumbnails");
            if (!string.IsNullOrEmpty(p))
            {
                RemovePageThumbnails = true;
            }

            p = GetStringParameter("PackFonts");
            PackFonts = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("PackDocument");
            PackDocument = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RecompressImages");
            RecompressImages = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("EnableMRC");
            if (!string.IsNullOrEmpty(p))
            {
                EnableMRC = true;
            }

            // The helper receives 100 as the fallback for this setting, and whatever it returns is
            // stored without a range check.
            p = GetStringParameter("DownscaleResolutionMRC");
            DownscaleResolutionMRC = p.ParseIntWithDefault(100);

            p = GetStringParameter("PreserveSmoothing");
            PreserveSmoothing = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("ImageQuality");
            // Only whole numbers from -1 to 4 inclusive are accepted; 5, -2, 2.5 or text all fall
            // back to 2. The out variable i declared in this condition stays in scope for the rest
            // of the constructor, which is why later blocks reuse it with out i instead of
            // declaring a new one.
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out int i) && i <= 4 && i >= -1)
            {
                ImageQuality = i;
            }
            else
            {
                ImageQuality = 2;
            }

            p = GetStringParameter("DownscaleImages");
            DownscaleImages = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("DownscaleResolution");
            DownscaleResolution = p.ParseIntWithDefault(200);

            p = GetStringParameter("EnableColorDetection");
            EnableColorDetection = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("EnableCharRepair");
            if (!string.IsNullOrEmpty(p))
            {
                EnableCharRepair = true;
            }

            p = GetStringParameter("EnableJPEG2000");
            EnableJPEG2000 = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("EnableJBIG2");
            EnableJBIG2 = p.ParseBooleanDefaultTrue();

            // float.TryParse without a format provider uses the current culture, so whether 0.9 or
            // 0,9 is accepted depends on the machine's regional settings; on failure the threshold
            // becomes 0.85. Like i, the out variable f declared here stays in scope and is reused
            // by the later float settings.
            p = GetStringParameter("JBIG2PMSThreshold");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out float f))
            {
                JBIG2PMSThreshold = f;
            }
            else
            {
                JBIG2PMSThreshold = 0.85f;
            }

            p = GetStringParameter("PdfValidationVersion");
            if (!string.IsNullOrEmpty(p))
            {
                // The integer from GetPdfaVersionNumber is cast straight to
                // PdfValidationConformance, so it lands on the intended member only while that
                // method's numbering matches the enum's numbering. An unrecognized name is cast
                // from -1. When the setting is absent, the property keeps the enum's default
                // value.
                PdfValidationVersion = (PdfValidationConformance)GetPdfaVersionNumber(p);
            }

            p = GetStringParameter("EnableCompression");
            if (!string.IsNullOrEmpty(p))
            {
                EnableCompression = true;
            }

            p = GetStringParameter("ConvertEmailAttachments");
            if (!string.IsNullOrEmpty(p))
            {
                ConvertEmailAttachments = true;
            }

            p = GetStringParameter("AttachEmailAttachmentsToPdf");
            if (!string.IsNullOrEmpty(p))
            {
                AttachEmailAttachmentsToPdf = true;
            }

            // Any integer is accepted here, including negative values or values above 100, because
            // there is no range check; only missing or non-numeric text gives the fallback of 75.
            p = GetStringParameter("DocxImageQuality");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                DocxImageQuality = i;
            }
            else
            {
                DocxImageQuality = 75;
            }

            p = GetStringParameter("DropGdPictureAnnotations");
            DropGdPictureAnnotations = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("EmailInjectHeader");
            EmailInjectHeader = p.ParseBooleanDefaultTrue();

            // The email page size and margins are parsed as integers and stored in float
            // properties, so they only hold whole numbers. The fallbacks are 792 for height, 612
            // for width and 10 for each margin. What a fractional text such as 10.5 turns into is
            // decided by ParseIntWithDefault.
            p = GetStringParameter("EmailPageHeight");
            EmailPageHeight = p.ParseIntWithDefault(792);

            p = GetStringParameter("EmailPageMarginBottom");
            EmailPageMarginBottom = p.ParseIntWithDefault(10);

            p = GetStringParameter("EmailPageMarginLeft");
            EmailPageMarginLeft = p.ParseIntWithDefault(10);

            p = GetStringParameter("EmailPageMarginRight");
            EmailPageMarginRight = p.ParseIntWithDefault(10);

            p = GetStringParameter("EmailPageMarginTop");
            EmailPageMarginTop = p.ParseIntWithDefault(10);

            p = GetStringParameter("EmailPageWidth");
            EmailPageWidth = p.ParseIntWithDefault(612);

            p = GetStringParameter("EmailPreferOnePage");
            if (!string.IsNullOrEmpty(p))
            {
                EmailPreferOnePage = true;
            }

            p = GetStringParameter("EnableICC");
            if (!string.IsNullOrEmpty(p))
            {
                EnableICC = true;
            }

            // Values 1 to 3 are cast to EmulationMedia, and 0, 4 or text fall back to
            // EmulationMedia.Print. The cast keeps only the integer, so the range check depends on
            // the wanted members having those numbers.
            p = GetStringParameter("HtmlEmulationType");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 3 && i >= 1)
            {
                HtmlEmulationType = (EmulationMedia)i;
            }
            else
            {
                HtmlEmulationType = EmulationMedia.Print;
            }

            // The HTML page size is read as a float, unlike the email size, so fractional values
            // are kept. The fallbacks are 810 for height and 1440 for width, the width being set
            // in a later block.
            p = GetStringParameter("HtmlPageHeight");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                HtmlPageHeight = f;
            }
            else
            {
                HtmlPageHeight = 810;
            }

            // The HTML margins have no else branch, so a missing or non-integer value leaves each
            // float property at 0. A value like 12.5 fails int.TryParse and is ignored rather than
            // rounded.
            p = GetStringParameter("HtmlPageMarginBottom");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                HtmlPageMarginBottom = i;
            }

            p = GetStringParameter("HtmlPageMarginLeft");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                HtmlPageMarginLeft = i;
            }

            p = GetStringParameter("HtmlPageMarginRight");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                HtmlPageMarginRight = i;
            }

            p = GetStringParameter("HtmlPageMarginTop");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                HtmlPageMarginTop = i;
            }

            p = GetStringParameter("HtmlPageWidth");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                HtmlPageWidth = f;
            }
            else
            {
                HtmlPageWidth = 1440;
            }

            p = GetStringParameter("EnableICC");
            if (!string.IsNullOrEmpty(p))
            {
                EnableICC = true;
            }

            p = GetStringParameter("HtmlPreferCSSPageSize");
            if (!string.IsNullOrEmpty(p))
            {
                HtmlPreferCSSPageSize = true;
            }

            p = GetStringParameter("HtmlPreferOnePage");
            if (!string.IsNullOrEmpty(p))
            {
                HtmlPreferOnePage = true;
            }

            p = GetStringParameter("Keywords");
            if (!string.IsNullOrEmpty(p))
            {
                Keywords = p;
            }

            p = GetStringParameter("LoadOnlyFirstPage");
            if (!string.IsNullOrEmpty(p))
            {
                LoadOnlyFirstPage = true;
            }

            p = GetStringParameter("Metadata");
            if (!string.IsNullOrEmpty(p))
            {
                Metadata = p;
            }

            // PageRange falls back to "*" rather than null, so after construction the property
            // holds text whether or not the setting was supplied.
            p = GetStringParameter("PageRange");
            if (!string.IsNullOrEmpty(p))
            {
                PageRange = p;
            }
            else
            {
                PageRange = "*";
            }

            // Integers -1 to 5 are cast to PdfCompression. Outside that range, bitonal images fall
            // back to JBIG2 here and colour images fall back to JPEG in the next block.
            p = GetStringParameter("PdfBitonalImageCompression");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 5 && i >= -1)
            {
                PdfBitonalImageCompression = (PdfCompression)i;
            }
            else
            {
                PdfBitonalImageCompression = PdfCompression.PdfCompressionJBIG2;
            }

            p = GetStringParameter("PdfColorImageCompression");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 5 && i >= -1)
            {
                PdfColorImageCompression = (PdfCompression)i;
            }
            else
            {
                PdfColorImageCompression = PdfCompression.PdfCompressionJPEG;
            }

            p = GetStringParameter("PdfEnableColorDetection");
            PdfEnableColorDetection = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("PdfEnableLinearization");
            PdfEnableLinearization = p.ParseBooleanDefaultTrue();

            // PdfForceImageDPI falls back to 0 and PdfImageQuality to 75; neither is range-checked
            // here.
            p = GetStringParameter("PdfForceImageDPI");
            PdfForceImageDPI = p.ParseIntWithDefault(0);

            p = GetStringParameter("PdfImageQuality");
            PdfImageQuality = p.ParseIntWithDefault(75);

            p = GetStringParameter("PdfUseDeflateOnJPEG");
            if (!string.IsNullOrEmpty(p))
            {
                PdfUseDeflateOnJPEG = true;
            }

            // RasterizationDPI is a float with a fallback of 200. It is separate from the integer
            // DPI setting read later, which falls back to 300.
            p = GetStringParameter("RasterizationDPI");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                RasterizationDPI = f;
            }
            else
            {
                RasterizationDPI = 200;
            }

            p = GetStringParameter("Subject");
            if (!string.IsNullOrEmpty(p))
            {
                Subject = p;
            }

            p = GetStringParameter("TiffEnableExifRotate");
            if (!string.IsNullOrEmpty(p))
            {
                TiffEnableExifRotate = true;
            }

            // TimeoutMilliseconds falls back to -1 and has no range check, so any integer the
            // helper returns is stored.
            p = GetStringParameter("TimeoutMilliseconds");
            TimeoutMilliseconds = p.ParseIntWithDefault(-1);

            p = GetStringParameter("TxtFontBold");
            if (!string.IsNullOrEmpty(p))
            {
                TxtFontBold = true;
            }

            // The font family is stored as plain text, with "Courier New" as the fallback; this
            // code does not check that the font exists.
            p = GetStringParameter("TxtFontFamily");
            if (!string.IsNullOrEmpty(p))
            {
                TxtFontFamily = p;
            }
            else
            {
                TxtFontFamily = "Courier New";
            }

            p = GetStringParameter("TxtFontItalic");
            if (!string.IsNullOrEmpty(p))
            {
                TxtFontItalic = true;
            }

            p = GetStringParameter("TxtFontSize");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtFontSize = f;
            }
            else
            {
                TxtFontSize = 12;
            }

            // Only 0 to 2 are cast to TextAlignment; other numbers or text fall back to
            // TextAlignmentNear.
            p = GetStringParameter("TxtHorizontalTextAlignment");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 2 && i >= 0)
            {
                TxtHorizontalTextAlignment = (TextAlignment)i;
            }
            else
            {
                TxtHorizontalTextAlignment = TextAlignment.TextAlignmentNear;
            }

            // The text-page size and margins use float.TryParse, with fallbacks of 842 for height,
            // 595 for width and 10 for each margin. Unlike the email page settings, they can be
            // fractional, for example 12.5.
            p = GetStringParameter("TxtPageHeight");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtPageHeight = f;
            }
            else
            {
                TxtPageHeight = 842;
            }

            p = GetStringParameter("TxtPageMarginBottom");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtPageMarginBottom = f;
            }
            else
            {
                TxtPageMarginBottom = 10;
            }

            p = GetStringParameter("TxtPageMarginLeft");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtPageMarginLeft = f;
            }
            else
            {
                TxtPageMarginLeft = 10;
            }

            p = GetStringParameter("TxtPageMarginRight");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtPageMarginRight = f;
            }
            else
            {
                TxtPageMarginRight = 10;
            }

            p = GetStringParameter("TxtPageMarginTop");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtPageMarginTop = f;
            }
            else
            {
                TxtPageMarginTop = 10;
            }

            p = GetStringParameter("TxtPageWidth");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                TxtPageWidth = f;
            }
            else
            {
                TxtPageWidth = 595;
            }

            p = GetStringParameter("NumericalOrdering");
            NumericalOrdering = p.ParseBooleanDefaultTrue();

            // Instead of a fixed range, Enum.IsDefined accepts any integer that matches a declared
            // TiffCompression member, so the check follows the enum as it stands. An undefined
            // number or non-numeric text gives TiffCompressionAUTO.
            p = GetStringParameter("TiffCompression");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && Enum.IsDefined(typeof(TiffCompression), i))
            {
                TiffCompression = (TiffCompression)i;
            }
            else
            {
                TiffCompression = TiffCompression.TiffCompressionAUTO;

            }

            // The float is rounded to an int with Math.Round's default round-half-to-even rule:
            // 127.6 becomes 128, 2.5 becomes 2 and 3.5 becomes 4. Missing or unparsable text gives
            // -1.
            p = GetStringParameter("Threshold1Bpp");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                Threshold1Bpp = (int)Math.Round(f);
            }
            else
            {
                Threshold1Bpp = -1;
            }

            // Brightness, Contrast, Saturation and Gamma accept integers only and have no else
            // branch. Each stays 0 when missing, and a decimal such as 1.5 is ignored.
            p = GetStringParameter("Brightness");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                Brightness = i;
            }

            p = GetStringParameter("Contrast");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                Contrast = i;
            }

            p = GetStringParameter("Saturation");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                Saturation = i;
            }

            p = GetStringParameter("Gamma");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                Gamma = i;
            }

            p = GetStringParameter("AutoDeskew");
            if (!string.IsNullOrEmpty(p))
            {
                AutoDeskew = true;
            }

            // Each crop rectangle value falls back to -1 through the helper, the same fallback
            // used below for the resize sizes, PageNo and Left, Top, Width and Height.
            p = GetStringParameter("CropLeft");
            CropLeft = p.ParseIntWithDefault(-1);

            p = GetStringParameter("CropTop");
            CropTop = p.ParseIntWithDefault(-1);

            p = GetStringParameter("CropWidth");
            CropWidth = p.ParseIntWithDefault(-1);

            p = GetStringParameter("CropHeight");
            CropHeight = p.ParseIntWithDefault(-1);

            // This reads the key CropBlackBorders, while the next block reads CropBlackBorders_Ex.
            // That key has an underscore which the property name CropBlackBordersEx drops, so
            // searching by the property name will not find the key.
            p = GetStringParameter("CropBlackBorders");
            CropBlackBorders = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("CropBlackBorders_Ex");
            CropBlackBordersEx = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("Despeckle");
            if (!string.IsNullOrEmpty(p))
            {
                Despeckle = true;
            }

            p = GetStringParameter("DespeckleMore");
            if (!string.IsNullOrEmpty(p))
            {
                DespeckleMore = true;
            }

            p = GetStringParameter("EnableICM");
            if (!string.IsNullOrEmpty(p))
            {
                EnableICM = true;
            }

            p = GetStringParameter("RemoveHolePunch");
            if (!string.IsNullOrEmpty(p))
            {
                RemoveHolePunch = true;
            }

            // RemoveLines accepts 0, 1 or 2; any other number, such as 3, or any text gives 0, the
            // same as leaving the setting out.
            p = GetStringParameter("RemoveLines");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 2 && i >= 0)
            {
                RemoveLines = i;
            }
            else
            {
                RemoveLines = 0;
            }

            p = GetStringParameter("ResizeNewHeight");
            ResizeNewHeight = p.ParseIntWithDefault(-1);

            p = GetStringParameter("ResizeNewWidth");
            ResizeNewWidth = p.ParseIntWithDefault(-1);

            // The range -1 to 7 spans the members of System.Drawing.Drawing2D.InterpolationMode,
            // from Invalid at -1 to HighQualityBicubic at 7. Any other value gives
            // InterpolationMode.Default.
            p = GetStringParameter("ResizeInterpolationMode");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 7 && i >= -1)
            {
                ResizeInterpolationMode = (InterpolationMode)i;
            }
            else
            {
                ResizeInterpolationMode = InterpolationMode.Default;
            }
            // RotateFlipType values 0 to 7 cover its eight distinct rotate and flip combinations;
            // the enum's other names are aliases of these numbers, so none is excluded by the
            // range. Anything else gives RotateNoneFlipNone.
            p = GetStringParameter("RotationType");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 7 && i >= 0)
            {
                RotationType = (System.Drawing.RotateFlipType)i;
            }
            else
            {
                RotationType = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            }

            // RotateByAngle is presence-only. RotationAngle has no else branch, so it stays 0 when
            // missing. The two settings are read independently, and the angle is stored whether or
            // not the flag is set.
            p = GetStringParameter("RotateByAngle");
            if (!string.IsNullOrEmpty(p))
            {
                RotateByAngle = true;
            }

            p = GetStringParameter("RotationAngle");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                RotationAngle = f;
            }

            p = GetStringParameter("PageNo");
            PageNo = p.ParseIntWithDefault(-1);

            // PageSeparator stays null when missing or empty; ParagraphSeparator follows the same
            // rule.
            p = GetStringParameter("PageSeparator");
            if (!string.IsNullOrEmpty(p))
            {
                PageSeparator = p;
            }

            // Only "top", in any casing, selects Top. Every other value, including a misspelling
            // or a missing setting, selects Bottom.
            p = GetStringParameter("PageSeparatorPlacement");
            if (!string.IsNullOrEmpty(p) && p.ToLower() == "top")
            {
                PageSeparatorPlacement = PageSeparatorPlacements.Top;
            }
            else
            {
                PageSeparatorPlacement = PageSeparatorPlacements.Bottom;
            }

            // Settings parsed with ParseBooleanDefaultFalse share that helper's mapping from text
            // to true or false, so it decides which inputs turn each of them on.
            p = GetStringParameter("CopyInputToOutputFolder");
            CopyInputToOutputFolder = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ParagraphSeparator");
            if (!string.IsNullOrEmpty(p))
            {
                ParagraphSeparator = p;
            }

            p = GetStringParameter("PreserveParagraphs");
            PreserveParagraphs = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("EnableOCR");
            EnableOCR = p.ParseBooleanDefaultFalse();

            // The dictionary name falls back to a fixed default string. DictionaryPath, read next,
            // has no fallback and stays null when missing.
            p = GetStringParameter("Dictionary");
            if (!string.IsNullOrEmpty(p))
            {
                Dictionary = p;
            }
            else
            {
                Dictionary = "Mizar3.0_English";
            }

            p = GetStringParameter("DictionaryPath");
            if (!string.IsNullOrEmpty(p))
            {
                DictionaryPath = p;
            }

            // ThreadLimit accepts any integer, including negative ones, and falls back to 0 for
            // missing or non-numeric text. ImageLimit and CharacterThreshold, read later, follow
            // the same rule.
            p = GetStringParameter("ThreadLimit");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                ThreadLimit = i;
            }
            else
            {
                ThreadLimit = 0;
            }

            // DPI is an integer with a fallback of 300. It is separate from the float
            // RasterizationDPI read earlier.
            p = GetStringParameter("DPI");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                DPI = i;
            }
            else
            {
                DPI = 300;
            }

            p = GetStringParameter("Autorotate");
            Autorotate = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("IgnoreNonImagePages");
            IgnoreNonImagePages = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ImageLimit");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                ImageLimit = i;
            }
            else
            {
                ImageLimit = 0;
            }

            p = GetStringParameter("IgnoreSearchablePages");
            IgnoreSearchablePages = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("IgnoreHiddenText");
            IgnoreHiddenText = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("CharacterThreshold");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                CharacterThreshold = i;
            }
            else
            {
                CharacterThreshold = 0;
            }

            // Only 0 to 2 are cast to PdfPortFolioType; any other value gives PortFolioOriginal.
            p = GetStringParameter("PdfPortfolioType");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i <= 2 && i >= 0)
            {
                PdfPortfolioType = (PdfPortFolioType)i;
            }
            else
            {
                PdfPortfolioType = PdfPortFolioType.PortFolioOriginal;
            }

            // Each Redact* category is read from its own key through ParseBooleanDefaultTrue, so
            // setting one of them does not affect the others.
            p = GetStringParameter("RedactEmailAddresses");
            RedactEmailAddresses = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactURIs");
            RedactURIs = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactIBANs");
            RedactIBANs = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactPhoneNumbers");
            RedactPhoneNumbers = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactVatIDs");
            RedactVatIDs = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactCreditCardNumbers");
            RedactCreditCardNumbers = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactVehicleIdentificationNumbers");
            RedactVehicleIdentificationNumbers = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactSocialSecurityNumbers");
            RedactSocialSecurityNumbers = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactPostalAddresses");
            RedactPostalAddresses = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("RedactIPAddresses");
            RedactIPAddresses = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("DetectOrientation");
            DetectOrientation = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("ResourcePath");
            if (!string.IsNullOrEmpty(p))
            {
                ResourcePath = p;
            }

            // ParseGdPictureColor receives p even when it is null, so the colour used for a
            // missing or unreadable value is decided inside that helper.
            p = GetStringParameter("MarkColor");
            MarkColor = p.ParseGdPictureColor();

            p = GetStringParameter("SignedFullPath");
            if (!string.IsNullOrEmpty(p))
            {
                SignedFullPath = p;
            }

            p = GetStringParameter("CreateSignedPath");
            CreateSignedPath = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("OverwriteSigned");
            OverwriteSigned = p.ParseBooleanDefaultTrue();

            // SignedAction is stored as free text with a fallback of "All". No check against a
            // list of allowed actions happens here, so any non-empty text is kept as given.
            p = GetStringParameter("SignedAction");
            if (!string.IsNullOrEmpty(p))
            {
                SignedAction = p;
            }
            else
            {
                SignedAction = "All";
            }

            p = GetStringParameter("AttachSignedDocToOutput");
            AttachSignedDocToOutput = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("KVPFormat");
            if (!string.IsNullOrEmpty(p))
            {
                KVPFormat = p;
            }

            p = GetStringParameter("IncludeKeyBoundingBox");
            IncludeKeyBoundingBox = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("IncludeValueBoundingBox");
            IncludeValueBoundingBox = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("IncludePageNumber");
            IncludePageNumber = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("IncludeConfidence");
            IncludeConfidence = p.ParseBooleanDefaultTrue();

            // ConfidenceThreshold is a float with a fallback of 50, and it is parsed with the
            // current culture like the other float settings.
            p = GetStringParameter("ConfidenceThreshold");
            if (!string.IsNullOrEmpty(p) && float.TryParse(p, out f))
            {
                ConfidenceThreshold = f;
            }
            else
            {
                ConfidenceThreshold = 50;
            }

            p = GetStringParameter("IncludeType");
            IncludeType = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("GroupByPage");
            GroupByPage = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("GroupByKey");
            GroupByKey = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("ExpectedKeys");
            if (!string.IsNullOrEmpty(p))
            {
                ExpectedKeys = p;
            }

            // ExpectedKeysIsPath is parsed only when text is present. Otherwise the helper is not
            // called, and the property keeps its initial false.
            p = GetStringParameter("ExpectedKeysIsPath");
            if (!string.IsNullOrEmpty(p))
            {
                ExpectedKeysIsPath = p.ParseBooleanDefaultFalse();
            }

            p = GetStringParameter("TrimSymbols");
            TrimSymbols = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("Pattern");
            if (!string.IsNullOrEmpty(p))
            {
                Pattern = p;
            }

            p = GetStringParameter("MatchingTermsPath");
            if (!string.IsNullOrEmpty(p))
            {
                MatchingTermsPath = p;
            }

            p = GetStringParameter("CaseSensitive");
            CaseSensitive = p.ParseBooleanDefaultTrue();

            // The colour channels go through ParseByteWithDefault. Alpha falls back to 255, the
            // largest byte value, while Red, Green and Blue fall back to 0.
            p = GetStringParameter("Red");
            Red = p.ParseByteWithDefault(0);

            p = GetStringParameter("Green");
            Green = p.ParseByteWithDefault(0);

            p = GetStringParameter("Blue");
            Blue = p.ParseByteWithDefault(0);

            p = GetStringParameter("Alpha");
            Alpha = p.ParseByteWithDefault(255);

            p = GetStringParameter("PassThrough");
            PassThrough = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("OutputFormat");
            if (!string.IsNullOrEmpty(p))
            {
                OutputFormat = p;
            }

            p = GetStringParameter("RetainMetadata");
            RetainMetadata = p.ParseBooleanDefaultTrue();

            // Matching happens after invariant lowercasing, and both splitbookmark and
            // splitbybookmark map to SplitByBookmark. Any other non-blank text, including a typo
            // or splitintosinglepages itself, reaches the default branch and picks
            // SplitIntoSinglePages. A missing or whitespace-only value skips the switch and leaves
            // the enum's default value.
            p = GetStringParameter("SplitType");
            if (!string.IsNullOrWhiteSpace(p))
            {
                switch (p.ToLowerInvariant())
                {
                    default:
                        SplitType = SplitTypes.SplitIntoSinglePages;
                        break;
                    case "splitbypagerange":
                        SplitType = SplitTypes.SplitByPageRange;
                        break;
                    case "splitbyrepeatingrange":
                        SplitType = SplitTypes.SplitByRepeatingRange;
                        break;
                    case "splitbookmark":
                    case "splitbybookmark":
                        SplitType = SplitTypes.SplitByBookmark;
                        break;
                }
            }

            // SplitRange falls back to "*", like PageRange. RepeatEvery, read next, falls back to
            // 0 for missing or non-integer text.
            p = GetStringParameter("SplitRange");
            if (!string.IsNullOrEmpty(p))
            {
                SplitRange = p;
            }
            else
            {
                SplitRange = "*";
            }

            p = GetStringParameter("RepeatEvery");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i))
            {
                RepeatEvery = i;
            }
            else
            {
                RepeatEvery = 0;
            }

            p = GetStringParameter("RemoveUnusedResources");
            RemoveUnusedResources = p.ParseBooleanDefaultTrue();

            // All barcode symbologies are read through ParseBooleanDefaultFalse. Several keys
            // differ from their property names: ReadIndustrial_2_of_5 fills ReadIndustrial2of5,
            // ReadCodabar fills ReadCodeabar and ReadBCDMatrix fills ReadBcdMatrix.
            p = GetStringParameter("ReadQRCode");
            ReadQRCode = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadMicroQR");
            ReadMicroQR = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadDataMatrix");
            ReadDataMatrix = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadPDF417");
            ReadPDF417 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadAztec");
            ReadAztec = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadMaxiCode");
            ReadMaxiCode = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadIndustrial_2_of_5");
            ReadIndustrial2of5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadInverted_2_of_5");
            ReadInverted2of5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadInterleaved_2_of_5");
            ReadInterleaved2of5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadIATA_2_of_5");
            ReadIata2of5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadMatrix_2_of_5");
            ReadMatrix2of5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadCode39");
            ReadCode39 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadCodabar");
            ReadCodeabar = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadBCDMatrix");
            ReadBcdMatrix = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadDataLogic_2_of_5");
            ReadDataLogic2of5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadCode128");
            ReadCode128 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadCode93");
            ReadCode93 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadEAN13");
            ReadEAN13 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadUPCA");
            ReadUPCA = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadEAN8");
            ReadEAN8 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadUPCE");
            ReadUPCE = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadADD5");
            ReadADD5 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReadADD2");
            ReadADD2 = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ReplaceInvalidCharactersWith");
            // This is the only text setting checked just for null. If the lookup yields an empty
            // string, that empty string is stored as given, and only a missing setting gives the
            // single-space fallback.
            if (p != null)
            {
                ReplaceInvalidCharactersWith = p;
            }
            else
            {
                ReplaceInvalidCharactersWith = " ";
            }

            // Left, Top, Width and Height each fall back to -1 through the helper, the same
            // fallback used by the crop and resize settings.
            p = GetStringParameter("Left");
            Left = p.ParseIntWithDefault(-1);

            p = GetStringParameter("Top");
            Top = p.ParseIntWithDefault(-1);

            p = GetStringParameter("Width");
            Width = p.ParseIntWithDefault(-1);

            p = GetStringParameter("Height");
            Height = p.ParseIntWithDefault(-1);

            // Matching ignores case. pptx, xlsx and svg pick their own members, and every other
            // non-blank value, docx included, falls to the default branch and picks DOCX. A
            // missing or blank setting skips the switch and leaves OfficeFormat at the enum's
            // default value.
            p = GetStringParameter("OfficeFormat");
            if (!string.IsNullOrWhiteSpace(p))
            {
                switch (p.ToLowerInvariant())
                {
                    default:
                        OfficeFormat = OfficeTypes.DOCX;
                        break;
                    case "pptx":
                        OfficeFormat = OfficeTypes.PPTX;
                        break;
                    case "xlsx":
                        OfficeFormat = OfficeTypes.XLSX;
                        break;
                    case "svg":
                        OfficeFormat = OfficeTypes.SVG;
                        break;
                }
            }

            p = GetStringParameter("RenderSheetHeadersAndFooters");
            RenderSheetHeadersAndFooters = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("SplitExcelSheetsIntoPages");
            SplitExcelSheetsIntoPages = p.ParseBooleanDefaultFalse();

            // The nullable margin and page-size overrides stay null unless the text parses as a
            // float. Testing p != null is enough, because float.TryParse already rejects an empty
            // string.
            p = GetStringParameter("SpreadsheetBottomMarginOverride");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetBottomMarginOverride = f;
            }

            p = GetStringParameter("SpreadsheetLeftMarginOverride");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetLeftMarginOverride = f;
            }

            // The two maximum-content limits are plain floats, so they fall back to 7000 instead
            // of staying null like the overrides.
            p = GetStringParameter("SpreadsheetMaximumContentHeightPerSheet");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetMaximumContentHeightPerSheet = f;
            }
            else
            {
                SpreadsheetMaximumContentHeightPerSheet = 7000;
            }

            p = GetStringParameter("SpreadsheetMaximumContentWidthPerSheet");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetMaximumContentWidthPerSheet = f;
            }
            else
            {
                SpreadsheetMaximumContentWidthPerSheet = 7000;
            }

            p = GetStringParameter("SpreadsheetPageHeightOverride");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetPageHeightOverride = f;
            }

            p = GetStringParameter("SpreadsheetPageWidthOverride");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetPageWidthOverride = f;
            }

            p = GetStringParameter("SpreadsheetRenderOnlyPrintArea");
            SpreadsheetRenderOnlyPrintArea = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("SpreadsheetRightMarginOverride");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetRightMarginOverride = f;
            }

            p = GetStringParameter("SpreadsheetTopMarginOverride");
            if (p != null && float.TryParse(p, out f))
            {
                SpreadsheetTopMarginOverride = f;
            }

            p = GetStringParameter("TrackOfficeDocumentRevisions");
            TrackOfficeDocumentRevisions = p.ParseBooleanDefaultFalse();

            p = GetStringParameter("ConvertEmailAttachmentsToOffice");
            ConvertEmailAttachmentsToOffice = p.ParseBooleanDefaultTrue();

            p = GetStringParameter("EmailAttachmentsFilter");
            // Blank values fall back to ".*", a regex that matches every name, as do
            // whitespace-only values, because this uses IsNullOrWhiteSpace.
            if (!string.IsNullOrWhiteSpace(p))
            {
                EmailAttachmentsFilter = p;
            }
            else
            {
                EmailAttachmentsFilter = ".*";
            }

            p = GetStringParameter("ZipOutputTemplate");
            if (!string.IsNullOrEmpty(p))
            {
                ZipOutputTemplate = p;
            }
            else
            {
                // This is the fallback output template. The @ prefix makes it a verbatim string,
                // so each backslash is a literal path separator, and the #-prefixed tokens are
                // stored as plain text here.
                ZipOutputTemplate = @"#OutputDirectory\#FileSystemSafeRelativeDirectoryWithoutTopDirectory\#DatestampISO8601-#FileSystemSafeInput#Extension";
            }

            // This has the same shape as SplitType: zip_recursive and zip_recursivewithlimit
            // select their own members, other non-blank text selects TopLevelZip, and a missing
            // value leaves the enum's default.
            p = GetStringParameter("ZipOption");
            if (!string.IsNullOrWhiteSpace(p))
            {
                switch (p.ToLowerInvariant())
                {
                    default:
                        ZipOption = ZipOption.TopLevelZip;
                        break;
                    case "zip_recursive":
                        ZipOption = ZipOption.ZipRecursive;
                        break;
                    case "zip_recursivewithlimit":
                        ZipOption = ZipOption.ZipRecursiveWithLimit;
                        break;
                }
            }

            // Only positive integers are kept, so 3 stays 3, while 0, -2 or text all become 1.
            p = GetStringParameter("SubfolderDepth");
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out i) && i > 0)
            {
                SubfolderDepth = i;
            }
            else
            {
                SubfolderDepth = 1;
            }

            p = GetStringParameter("ReportDirectory");
            if (!string.IsNullOrEmpty(p))
            {
                ReportDirectory = p;
            }

            p = GetStringParameter("ReportName");
            if (!string.IsNullOrEmpty(p))
            {
                ReportName = p;
            }

            // CreateReport uses the default-false helper, while ReportDirectory and ReportName,
            // read just before it, stay null when missing.
            p = GetStringParameter("CreateReport");
            CreateReport = p.ParseBooleanDefaultFalse();
            // Verbs are matched after invariant lowercasing, so OCRPDF and ocrpdf are the same.
            // Several verbs are spelled differently from the members they pick: compressimages
            // gives PDFCompression, optimizeweb gives LinearizePDF and imagealtertype gives
            // ConvertToOffice. Unrecognized text gives Unknown. A missing value also leaves
            // Unknown, because it is the first member of GdPictureOperations and so the property's
            // default value.
            p = GetStringParameter("Operation");
            if (!string.IsNullOrEmpty(p))
            {
                switch (p.ToLowerInvariant())
                {
                    case "pdfacnvrt":
                        Operation = GdPictureOperations.PDFAConversion;
                        break;
                    case "compressimages":
                        Operation = GdPictureOperations.PDFCompression;
                        break;
                    case "validatepdfa":
                        Operation = GdPictureOperations.ValidatePDFA;
                        break;
                    case "optimizeweb":
                        Operation = GdPictureOperations.LinearizePDF;
                        break;
                    case "convertany":
                        Operation = GdPictureOperations.ConvertAny;
                        break;
                    case "combineany":
                        Operation = GdPictureOperations.CombineAny;
                        break;
                    case "mergepdf":
                        Operation = GdPictureOperations.MergePDF;
                        break;
                    case "pdftojpeg":
                        Operation = GdPictureOperations.PDFtoJPEG;
                        break;
                    case "pdftopng":
                        Operation = GdPictureOperations.PDFtoPNG;
                        break;
                    case "pdftotiff":
                        Operation = GdPictureOperations.PDFtoTIFF;
                        break;
                    case "pdftotxt":
                        Operation = GdPictureOperations.PDFtoTXT;
                        break;
                    case "ocrpdf":
                        Operation = GdPictureOperations.OCRPDF;
                        break;
                    case "pdfportfolio":
                        Operation = GdPictureOperations.PDFPortfolio;
                        break;
                    case "smartredaction":
                        Operation = GdPictureOperations.SmartRedaction;
                        break;
                    case "verifydigitalsignatures":
                        Operation = GdPictureOperations.DetectSignatures;
                        break;
                    case "parsedocument":
                        Operation = GdPictureOperations.GetKeyValuePairs;
                        break;
                    case "redactpattern":
                        Operation = GdPictureOperations.PatternRedaction;
                        break;
                    case "highlightpattern":
                        Operation = GdPictureOperations.PatternHighlight;
                        break;
                    case "pdfmatchingterms":
                        Operation = GdPictureOperations.PatternEnumeration;
                        break;
                    case "imageinformation":
                        Operation = GdPictureOperations.GetDocInformation;
                        break;
                    case "splitpdf":
                        Operation = GdPictureOperations.SplitPdf;
                        break;
                    case "barcodeseparation":
                        Operation = GdPictureOperations.SplitByBarcode;
                        break;
                    case "imagealtertype":
                        Operation = GdPictureOperations.ConvertToOffice;
                        break;
                    case "convertanytooffice":
                        Operation = GdPictureOperations.ConvertAnyToOffice;
                        break;
                    case "ziponpremise":
                        Operation = GdPictureOperations.ZipFolders;
                        break;
                    default:
                        Operation = GdPictureOperations.Unknown;
                        break;
                }
            }

            // Source, Temp, ReportFolder and Target are read last and stay null when missing.
            // Their setters are internal, so other code in the assembly can fill them in after
            // construction.
            p = GetStringParameter("Source");
            if (!string.IsNullOrEmpty(p))
            {
                Source = p;
            }

            p = GetStringParameter("Temp");
            if (!string.IsNullOrEmpty(p))
            {
                Temp = p;
            }

            p = GetStringParameter("ReportFolder");
            if (!string.IsNullOrEmpty(p))
            {
                ReportFolder = p;
            }

            p = GetStringParameter("Target");
            if (!string.IsNullOrEmpty(p))
            {
                Target = p;
            }
        }

        /// <summary>
        /// Operation, WebBrowserPath and Debug have private setters, so only this class can change
        /// them once the constructor has set them; most other settings have internal setters.
        /// </summary>
        public GdPictureOperations Operation { get; private set; }
        public string WebBrowserPath { get; private set; }
        public bool Debug { get; private set; }
        public string Source { get; internal set; }
        public string Temp { get; internal set; }
        public string Target { get; internal set; }
        public string ReportFolder { get; internal set; }

        public bool AllowVectorization { get; internal set; }
        public bool AllowRasterization { get; internal set; }
        /// <summary>
        /// Nullable, so an absent Version (null) can be told apart from an unrecognized name, which
        /// is stored as -1.
        /// </summary>
        public int? Version { get; internal set; }

        // metadata arguments
        public string Author { get; internal set; }
        public string Producer { get; internal set; }
        public string ProducerName { get; internal set; }
        public string Title { get; internal set; }

        // compress arguments
        public bool RemoveAnnotations { get; internal set; }
        public bool RemoveBlankPages { get; internal set; }
        public bool RemoveBookmarks { get; internal set; }
        public bool RemoveEmbeddedFiles { get; internal set; }
        public bool RemoveFormFields { get; internal set; }
        public bool RemoveHyperlinks { get; internal set; }
        public bool RemoveJavaScript { get; internal set; }
        public bool RemoveMetadata { get; internal set; }
        public bool RemovePageThumbnails { get; internal set; }
        public bool PackFonts { get; internal set; }
        public bool PackDocument { get; internal set; }
        public bool RecompressImages { get; internal set; }
        public bool EnableMRC { get; internal set; }
        public int DownscaleResolutionMRC { get; internal set; }
        public bool PreserveSmoothing { get; internal set; }
        public int ImageQuality { get; internal set; }
        public bool DownscaleImages { get; internal set; }
        public int DownscaleResolution { get; internal set; }
        public bool EnableColorDetection { get; internal set; }
        public bool EnableCharRepair { get; internal set; }
        public bool EnableJPEG2000 { get; internal set; }
        public bool EnableJBIG2 { get; internal set; }
        public float JBIG2PMSThreshold { get; internal set; }
        public PdfValidationConformance PdfValidationVersion { get; internal set; }
        public bool EnableCompression { get; internal set; }

        // convert to pdf
        public bool ConvertEmailAttachments { get; internal set; }
        public bool AttachEmailAttachmentsToPdf { get; internal set; }
        public int DocxImageQuality { get; internal set; }
        public bool DropGdPictureAnnotations { get; internal set; }
        public bool EmailInjectHeader { get; set; }
        public float EmailPageHeight { get; internal set; }
        public float EmailPageMarginBottom { get; internal set; }
        public float EmailPageMarginLeft { get; internal set; }
        public float EmailPageMarginRight { get; internal set; }
        public float EmailPageMarginTop { get; internal set; }
        public float EmailPageWidth { get; internal set; }
        public bool EmailPreferOnePage { get; internal set; }
        public bool EnableICC { get; internal set; }
        public EmulationMedia HtmlEmulationType { get; internal set; }
        public float HtmlPageHeight { get; internal set; }
        public float HtmlPageMarginBottom { get; internal set; }
        public float HtmlPageMarginLeft { get; internal set; }
        public float HtmlPageMarginRight { get; internal set; }
        public float HtmlPageMarginTop { get; internal set; }
        public float HtmlPageWidth { get; internal set; }
        public bool HtmlPreferCSSPageSize { get; internal set; }
        public bool HtmlPreferOnePage { get; internal set; }
        public string Keywords { get; internal set; }
        public bool LoadOnlyFirstPage { get; internal set; }
        public string Metadata { get; internal set; }
        public string PageRange { get; internal set; }
        public PdfCompression PdfBitonalImageCompression { get; internal set; }
        public PdfCompression PdfColorImageCompression { get; internal set; }
        public bool PdfEnableColorDetection { get; internal set; }
        public bool PdfEnableLinearization { get; internal set; }
        public int PdfForceImageDPI { get; internal set; }
        public int PdfImageQuality { get; internal set; }
        public bool PdfUseDeflateOnJPEG { get; internal set; }
        public float RasterizationDPI { get; internal set; }
        public bool RenderSheetHeadersAndFooters { get; internal set; }
        public bool SplitExcelSheetsIntoPages { get; internal set; }
        /// <summary>
        /// Nullable overrides hold null when the setting was missing or unparsable, so no override
        /// can be told apart from an explicit 0.
        /// </summary>
        public float? SpreadsheetBottomMarginOverride { get; internal set; }
        public float? SpreadsheetLeftMarginOverride { get; internal set; }
        public float SpreadsheetMaximumContentHeightPerSheet { get; internal set; }
        public float SpreadsheetMaximumContentWidthPerSheet { get; internal set; }
        public float? SpreadsheetPageHeightOverride { get; internal set; }
        public float? SpreadsheetPageWidthOverride { get; internal set; }
        public bool SpreadsheetRenderOnlyPrintArea { get; internal set; }
        public float? SpreadsheetRightMarginOverride { get; internal set; }
        public float? SpreadsheetTopMarginOverride { get; internal set; }
        public string Subject { get; internal set; }
        public bool TiffEnableExifRotate { get; internal set; }
        public int TimeoutMilliseconds { get; internal set; }
        public bool TrackOfficeDocumentRevisions { get; internal set; }
        public bool TxtFontBold { get; internal set; }
        public string TxtFontFamily { get; internal set; }
        public bool TxtFontItalic { get; internal set; }
        public float TxtFontSize { get; internal set; }
        public TextAlignment TxtHorizontalTextAlignment { get; internal set; }
        public float TxtPageHeight { get; internal set; }
        public float TxtPageMarginBottom { get; internal set; }
        public float TxtPageMarginLeft { get; internal set; }
        public float TxtPageMarginRight { get; internal set; }
        public float TxtPageMarginTop { get; internal set; }
        public float TxtPageWidth { get; internal set; }

        // tiff
        public bool NumericalOrdering { get; internal set; }
        public TiffCompression TiffCompression { get; internal set; }

        // enhance
        public int Threshold1Bpp { get; internal set; }
        public int Brightness { get; internal set; }
        public int Contrast { get; internal set; }
        public int Saturation { get; internal set; }
        public int Gamma { get; internal set; }
        public bool AutoDeskew { get; internal set; }
        public int CropLeft { get; internal set; }
        public int CropTop { get; internal set; }
        public int CropWidth { get; internal set; }
        public int CropHeight { get; internal set; }
        public bool CropBlackBorders { get; internal set; }
        public bool CropBlackBordersEx { get; internal set; }
        public bool Despeckle { get; internal set; }
        public bool DespeckleMore { get; internal set; }
        public bool EnableICM { get; internal set; }
        public bool RemoveHolePunch { get; set; }
        public int RemoveLines { get; internal set; }
        public int ResizeNewHeight { get; internal set; }
        public int ResizeNewWidth { get; internal set; }
        public InterpolationMode ResizeInterpolationMode { get; internal set; }
        public System.Drawing.RotateFlipType RotationType { get; internal set; }
        public bool RotateByAngle { get; internal set; }
        public float RotationAngle { get; internal set; }

        /// <summary>
        /// PageNo falls back to -1 through the helper when the setting is missing.
        /// </summary>
        public int PageNo { get; internal set; }
        public string PageSeparator { get; internal set; }
        public PageSeparatorPlacements PageSeparatorPlacement { get; internal set; }

        public bool CopyInputToOutputFolder { get; internal set; }

        //OCR
        public string ParagraphSeparator { get; internal set; }
        public bool PreserveParagraphs { get; internal set; }
        public bool EnableOCR { get; internal set; }
        public string Dictionary { get; internal set; }
        public string DictionaryPath { get; internal set; }
        public int ThreadLimit { get; internal set; }
        public int DPI { get; internal set; }
        public bool Autorotate { get; internal set; }
        public bool IgnoreNonImagePages { get; internal set; }
        public int ImageLimit { get; internal set; }
        public bool IgnoreSearchablePages { get; internal set; }
        public bool IgnoreHiddenText { get; internal set; }
        public int CharacterThreshold { get; internal set; }

        // porfolio
        public PdfPortFolioType PdfPortfolioType { get; internal set; }

        // smartredaction
        public bool RedactEmailAddresses { get; internal set; }
        public bool RedactURIs { get; internal set; }
        public bool RedactIBANs { get; internal set; }
        public bool RedactPhoneNumbers { get; internal set; }
        public bool RedactVatIDs { get; internal set; }
        public bool RedactCreditCardNumbers { get; internal set; }
        public bool RedactVehicleIdentificationNumbers { get; internal set; }
        public bool RedactSocialSecurityNumbers { get; internal set; }
        public bool RedactPostalAddresses { get; internal set; }
        public bool RedactIPAddresses { get; internal set; }

        // signature detection
        public bool DetectOrientation { get; internal set; }
        public string ResourcePath { get; internal set; }

        // verify signature
        public GdPicture14.Imaging.GdPictureColor MarkColor { get; internal set; }
        public string SignedFullPath { get; internal set; }
        public bool CreateSignedPath { get; internal set; }
        public bool OverwriteSigned { get; internal set; }
        public string SignedAction { get; internal set; }
        public bool AttachSignedDocToOutput { get; internal set; }

        //key data extraction
        public string KVPFormat { get; internal set; }
        public bool IncludeKeyBoundingBox { get; internal set; }
        public bool IncludeValueBoundingBox { get; internal set; }
        public bool IncludePageNumber { get; internal set; }
        public bool IncludeConfidence { get; internal set; }
        public float ConfidenceThreshold { get; internal set; }
        public bool IncludeType { get; internal set; }
        public bool GroupByPage { get; internal set; }
        public bool GroupByKey { get; internal set; }
        public string ExpectedKeys { get; internal set; }
        public bool ExpectedKeysIsPath { get; internal set; }

        //pattern matching
        public bool TrimSymbols { get; internal set; }
        public string Pattern { get; internal set; }
        public string MatchingTermsPath { get; internal set; }
        public bool CaseSensitive { get; internal set; }
        public byte Red { get; internal set; }
        public byte Green { get; internal set; }
        public byte Blue { get; internal set; }
        public byte Alpha { get; internal set; }
        public bool FullRedaction { get; internal set; }

        //format changing
        public bool PassThrough { get; internal set; }
        public string OutputFormat { get; internal set; }
        public bool RetainMetadata { get; internal set; }

        // split
        public SplitTypes SplitType { get; internal set; }

        // page range
        public string SplitRange { get; internal set; }

        // pages
        public int RepeatEvery { get; internal set; }

        // metadata
        public bool RemoveUnusedResources { get; internal set; }

        //barcode settings
        public bool ReadQRCode { get; internal set; }
        public bool ReadMicroQR { get; internal set; }
        public bool ReadDataMatrix { get; internal set; }
        public bool ReadPDF417 { get; internal set; }
        public bool ReadAztec { get; internal set; }
        public bool ReadMaxiCode { get; internal set; }
        public bool ReadIndustrial2of5 { get; internal set; }
        public bool ReadInverted2of5 { get; internal set; }
        public bool ReadInterleaved2of5 { get; internal set; }
        public bool ReadIata2of5 { get; internal set; }
        public bool ReadMatrix2of5 { get; internal set; }
        public bool ReadCode39 { get; internal set; }
        public bool ReadCodeabar { get; internal set; }
        public bool ReadBcdMatrix { get; internal set; }
        public bool ReadDataLogic2of5 { get; internal set; }
        public bool ReadCode128 { get; internal set; }
        public bool ReadCode93 { get; internal set; }
        public bool ReadEAN13 { get; internal set; }
        public bool ReadUPCA { get; internal set; }
        public bool ReadEAN8 { get; internal set; }
        public bool ReadUPCE { get; internal set; }
        public bool ReadADD5 { get; internal set; }
        public bool ReadADD2 { get; internal set; }


        //convert any
        public int Left { get; internal set; }
        public int Top { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public string ReplaceInvalidCharactersWith { get; internal set; }
        public OfficeTypes OfficeFormat { get; internal set; }
        public bool ConvertEmailAttachmentsToOffice { get; internal set; }
        public string EmailAttachmentsFilter { get; internal set; }

        // zip job
        public string ZipOutputTemplate { get; internal set; }
        public ZipOption ZipOption { get; internal set; }
        public int SubfolderDepth { get; internal set; }

        //report
        public bool CreateReport { get; internal set; }
        public string ReportDirectory { get; internal set; }
        public string ReportName { get; internal set; }

        /// <summary>
        /// Gets the string parameter.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns></returns>
        private string GetStringParameter(string parameterName)
        {
            // Looks up one setting in two places, config first and command line second, so a
            // command-line value wins whenever both exist. For example, with dpi set to 300 in
            // appSettings and 150 on the command line, the result is 150. The result is null when
            // neither source has the key.
            string p = null;

            // The name is lowercased before both lookups, so the constructor can pass mixed-case
            // names such as PdfImageQuality and both sources are queried with pdfimagequality.
            parameterName = parameterName.ToLower();
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings[parameterName] != null)
                {
                    p = System.Configuration.ConfigurationManager.AppSettings[parameterName];
                }
                if (commandLine[parameterName] != null)
                {
                    p = commandLine[parameterName];
                }
            }
            catch (System.Exception ex)
            {
                // Errors are printed and swallowed. The method still returns p, which holds the
                // config value if that lookup succeeded before the command-line lookup threw, or
                // null if the failure came first.
                Console.WriteLine("Error reading {0} configuration parameter{1}{2}", parameterName, Environment.NewLine, ex.Message);
            }
            return p;
        }

        /// <summary>
        /// Gets the version number for argument passed
        /// </summary>
        /// <param name="versionName">Input string</param>
        /// <returns>Version number if passed, defaults to -1</returns>
        private int GetPdfaVersionNumber(string versionName)
        {
            // Matches the eleven names exactly and case-sensitively, returning their position from
            // 0 to 10 in the listed order; any other string, including a lowercase spelling,
            // returns -1. The order matters because the constructor stores the number in Version
            // or casts it to PdfValidationConformance.
            switch (versionName)
            {
                case "PDFA_1A":
                    return 0;
                case "PDFA_1B":
                    return 1;
                case "PDFA_2A":
                    return 2;
                case "PDFA_2B":
                    return 3;
                case "PDFA_2U":
                    return 4;
                case "PDFA_3A":
                    return 5;
                case "PDFA_3B":
                    return 6;
                case "PDFA_3U":
                    return 7;
                case "PDFA_4":
                    return 8;
                case "PDFA_4F":
                    return 9;
                case "PDFA_4E":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Nested in the argument class and chosen by the constructor's Operation switch. Unknown
        /// comes first, so it has the value 0 and is the value of a property that was never
        /// assigned.
        /// </summary>
        public enum GdPictureOperations
        {
            /// <summary>
            /// Default, indicates invalid request
            /// </summary>
            Unknown,
            /// <summary>
            /// Either converts or validates(or both) a PDF to or as PDF/A, checking encryption, JS embedded, size etc
            /// </summary>
            PDFAConversion,
            /// <summary>
            /// Runs byte optimization and compression on the input
            /// </summary>
            PDFCompression,
            /// <summary>
            /// validates the input PDF as a PDF/A, checking encryption, JS embedded etc
            /// </summary>
            ValidatePDFA,
            /// <summary>
            /// Carries out linearization based on input
            /// </summary>
            LinearizePDF,
            /// <summary>
            /// By defult returns TIFF
            /// </summary>
            ConvertAny,
            /// <summary>
            /// Creates new PDF from input image, defaults to existing pdf in directory if no image in wrapper argument
            /// </summary>
            CombineAny,
            /// <summary>
            /// Merges all PDF's(at this point) in directory
            /// </summary>
            MergePDF,
            /// <summary>
            /// Converts a input PDF to JPEG, if no images stores as PDF_(pageno)
            /// </summary>
            PDFtoJPEG,
            /// <summary>
            /// Converts a input PDF to PNG, if no images stores as PDF_(pageno)
            /// </summary>
            PDFtoPNG,
            /// <summary>
            /// Converts a input PDF to TIFF, if no images stores as PDF_multitiff
            /// </summary>
            PDFtoTIFF,
            /// <summary>
            /// Converts a input PDF to USS ASCII text file, first image used (or initial shape if no image in doc)
            /// </summary>
            PDFtoTXT,
            /// <summary>
            /// Carries out Hybrid OCR on the input PDF and outputs additional generated .txt documents
            /// </summary>
            OCRPDF,
            /// <summary>
            /// Requires input will be a folder if at least one item in not a PDF, any PDF's will be converted to a portfolio using the input portfolio schema.
            /// Option exists for converting all into PDF and then merging to portfolio.
            /// </summary>
            PDFPortfolio,
            /// <summary>
            /// Runs the smart wrapper using argument variables, source can either be:
            ///1) a replacement JSON for a image activeEntity
            ///2) Pdf file path
            ///3) Image file path
            ///4) Directory path(all documents within images and replacement json if present will be redacted)
            /// </summary>
            SmartRedaction,
            /// <summary>
            /// Runs digital signature detection on a PDF, for each signature found
            ///labels them on the input PDF, then splits and outputs them as seperate .p7s and png's if marks are enabled.
            /// </summary>
            DetectSignatures,
            /// <summary>
            /// Runs the smart template detection object using arguments from below,
            ///called Keys would be any key(s) e.g VAT,date of birth,name which you want to identify.
            /// </summary>
            GetKeyValuePairs,
            /// <summary>
            /// Produces search-aware PDF with all sensitive information irreversibly 
            /// erased. Detection can be enlarged using third-party or note-duplicate 
            /// regular expressions, or a word list.
            /// </summary>
            PatternRedaction,
            /// <summary>
            /// Produces an image with the pattern information marked. Detection can be 
            /// enlarged using third-party non-duplicate regular expressions, or a word 
            /// list.
            /// </summary>
            PatternHighlight,
            /// <summary>
            /// Detects the matching pattern and produces a csv-file with all the 
            /// matched terms and their location on the page. Detection can be enlarged 
            /// using third-party non-duplicate regular expressions, or a word list.
            /// </summary>
            PatternEnumeration,
            /// <summary>
            /// Produce csv with bit depth, page size and compression for every file
            ///present in the directory, PDF and TIFF
            /// </summary>
            GetDocInformation,
            /// <summary>
            /// Deprecated. Deletes every page at, and after, the nth (int) occurance 
            /// of argument. Changes number of occurences to set value.
            /// </summary>
            SplitPdf,
            /// <summary>
            /// Searches and splits documents at part or full barcode matches.
            /// Detection can be enlarged using third-party non-duplicate regular 
            /// expressions, or a word list.
            /// </summary>
            SplitByBarcode,
            /// <summary>
            /// Converts any document and image format supported by GdPicture to 
            /// Microsoft Office (.docx, .xlsx, .pptx). Word documents (doc, docx, odt, 
            /// rtf) are converted into .docx, all spreadsheet formats (xls, xlsx, csv, 
            /// ods, tsv etc.) are converted into .xslx, and everything else 
            /// (presentations and images) are converted into .pptx. 
            /// </summary>
            ConvertToOffice,
            /// <summary>
            /// Converts any document and image format supported by GdPicture to 
            /// Microsoft Office (.docx, .xlsx, .pptx), even email (pst, mby, msg, eml) 
            /// and zip files.Word documents(doc, docx, odt, rtf) are converted into 
            /// .docx, all spreadsheet formats(xls, xlsx, csv, ods, tsv etc.) are 
            /// converted into .xslx, and everything else(presentations and images) are 
            /// converted into.pptx.
            /// </summary>
            ConvertAnyToOffice,
            /// <summary>
            /// Zips Folder(s) down to file(RECUR option has depth limit)
            /// </summary>
            ZipFolders
        }
    }
}
