/*
 * Holds option values for three PDF jobs as plain mutable objects, with one private field behind
 * each public property. The job settings cover image output, a conformance choice, and text output
 * with separators and OCR flags. Nothing here reads or acts on the values. Each setter stores its
 * argument unchanged, with no range check, clamping or null check, so the code that consumes an
 * instance must do any validation. Defaults come only from field initializers, the three classes
 * share no state, and properties may be set in any order.
 */
using Welsavex.GdPictureWrapper.Utilities.Enums;
using GdPicture14;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welsavex.GdPicture
{
    /// <summary>
    /// Image output options: resolution, tone adjustments, crop, cleanup, resize, rotation, page
    /// selection and a threshold. A new instance has DPI 200. The four crop values, both resize
    /// sizes and Threshold1Bpp are -1. Brightness, Contrast, Saturation, Gamma and RemoveLines are
    /// 0. Every flag is false, PageRange is empty, interpolation is Default and rotation is
    /// RotateNoneFlipNone.
    /// </summary>
    public class PdfToImageSettings
    {
        /// <summary>
        /// Every backing field carries this attribute, which hides it from debugger variable
        /// windows so each value shows once, through its public property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int brightness;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int contrast;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int saturation;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int gamma;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool autoDeskew;

        /// <summary>
        /// The body does nothing, because the language runs all field initializers before it,
        /// including those declared further down such as dpi. A new instance therefore already
        /// holds every default listed on the class.
        /// </summary>
        public PdfToImageSettings()
        {
        }

        /// <summary>
        /// DPI is the only numeric option with a positive default; zero or a negative number passed
        /// to the setter is stored exactly as given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int dpi = 200;

        public int DPI
        {
            get
            {
                return dpi;
            }
            set
            {
                dpi = value;
            }
        }
        /// <summary>
        /// The four tone values start at 0 and accept any int, so their valid range, and whether 0
        /// means unchanged, is left to the consumer.
        /// </summary>
        public int Brightness
        {
            get
            {
                return brightness;
            }
            set
            {
                brightness = value;
            }
        }
        public int Contrast
        {
            get
            {
                return contrast;
            }
            set
            {
                contrast = value;
            }
        }
        public int Saturation
        {
            get
            {
                return saturation;
            }
            set
            {
                saturation = value;
            }
        }
        public int Gamma
        {
            get
            {
                return gamma;
            }
            set
            {
                gamma = value;
            }
        }
        /// <summary>
        /// AutoDeskew is independent of the rotation options below; setting it alongside them
        /// stores both.
        /// </summary>
        public bool AutoDeskew
        {
            get
            {
                return autoDeskew;
            }
            set
            {
                autoDeskew = value;
            }
        }
        /// <summary>
        /// The crop rectangle is four separate fields, each starting at -1 rather than 0. Nothing
        /// ties them together, so setting CropLeft to 10 alone gives 10, -1, -1, -1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cropLeft = -1;

        public int CropLeft
        {
            get
            {
                return cropLeft;
            }
            set
            {
                cropLeft = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cropTop = -1;

        public int CropTop
        {
            get
            {
                return cropTop;
            }
            set
            {
                cropTop = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cropWidth = -1;

        public int CropWidth
        {
            get
            {
                return cropWidth;
            }
            set
            {
                cropWidth = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cropHeight = -1;

        public int CropHeight
        {
            get
            {
                return cropHeight;
            }
            set
            {
                cropHeight = value;
            }
        }
        /// <summary>
        /// CropBlackBorders and CropBlackBordersEx are stored separately and can both be true at
        /// once; the same holds for Despeckle and DespeckleMore below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cropBlackBorders;

        public bool CropBlackBorders
        {
            get
            {
                return cropBlackBorders;
            }
            set
            {
                cropBlackBorders = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cropBlackBordersEx;

        public bool CropBlackBordersEx
        {
            get
            {
                return cropBlackBordersEx;
            }
            set
            {
                cropBlackBordersEx = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool despeckle;

        public bool Despeckle
        {
            get
            {
                return despeckle;
            }
            set
            {
                despeckle = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool despeckleMore;

        public bool DespeckleMore
        {
            get
            {
                return despeckleMore;
            }
            set
            {
                despeckleMore = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enableICM;

        public bool EnableICM
        {
            get
            {
                return enableICM;
            }
            set
            {
                enableICM = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool removeHolePunch;

        public bool RemoveHolePunch
        {
            get
            {
                return removeHolePunch;
            }
            set
            {
                removeHolePunch = value;
            }
        }
        /// <summary>
        /// RemoveLines is an int rather than a flag and starts at 0, like the tone values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int removeLines;

        public int RemoveLines
        {
            get
            {
                return removeLines;
            }
            set
            {
                removeLines = value;
            }
        }
        /// <summary>
        /// Width and height are kept apart, both starting at -1, so a caller may set only one;
        /// setting ResizeNewWidth to 800 on a new instance yields width 800 and height -1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int resizeNewHeight = -1;

        public int ResizeNewHeight
        {
            get
            {
                return resizeNewHeight;
            }
            set
            {
                resizeNewHeight = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int resizeNewWidth = -1;

        public int ResizeNewWidth
        {
            get
            {
                return resizeNewWidth;
            }
            set
            {
                resizeNewWidth = value;
            }
        }
        /// <summary>
        /// InterpolationMode and RotateFlipType come from System.Drawing.Drawing2D and
        /// System.Drawing, imported at the top, and start at Default and RotateNoneFlipNone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InterpolationMode resizeInterpolationMode = InterpolationMode.Default;

        public InterpolationMode ResizeInterpolationMode
        {
            get
            {
                return resizeInterpolationMode;
            }
            set
            {
                resizeInterpolationMode = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RotateFlipType rotationType = RotateFlipType.RotateNoneFlipNone;

        public RotateFlipType RotationType
        {
            get
            {
                return rotationType;
            }
            set
            {
                rotationType = value;
            }
        }
        /// <summary>
        /// RotateByAngle and RotationAngle sit beside RotationType with no link. Setting
        /// RotationAngle to 90 leaves RotateByAngle false unless it is set too, and RotationType
        /// keeps its own value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool rotateByAngle;

        public bool RotateByAngle
        {
            get
            {
                return rotateByAngle;
            }
            set
            {
                rotateByAngle = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float rotationAngle;

        public float RotationAngle
        {
            get
            {
                return rotationAngle;
            }
            set
            {
                rotationAngle = value;
            }
        }
        /// <summary>
        /// Starts as an empty string, not null, so PageRange on a new instance never reads null;
        /// its text is not parsed or checked when set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pageRange = "";

        public string PageRange
        {
            get
            {
                return pageRange;
            }
            set
            {
                pageRange = value;
            }
        }
        /// <summary>
        /// Threshold1Bpp starts at -1, matching the crop and resize defaults rather than the 0 of
        /// the tone values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int threshold1Bpp = -1;
        public int Threshold1Bpp
        {
            get
            {
                return threshold1Bpp;
            }
            set
            {
                threshold1Bpp = value;
            }
        }
    }
    /// <summary>
    /// Three options with no initializers. Both flags start false, and Version starts at
    /// default(PdfConversionConformance), the enum member with underlying value zero. Nothing stops
    /// AllowRasterization and AllowVectorization from both being true.
    /// </summary>
    public class PdfToPdfaSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool allowRasterization;

        public bool AllowRasterization
        {
            get
            {
                return allowRasterization;
            }
            set
            {
                allowRasterization = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool allowVectorization;

        public bool AllowVectorization
        {
            get
            {
                return allowVectorization;
            }
            set
            {
                allowVectorization = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PdfConversionConformance version;

        public PdfConversionConformance Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }
    }
    /// <summary>
    /// Text output options. Unlike PdfToImageSettings, PageRange here has no initializer and starts
    /// null, as do PageSeparator and ParagraphSeparator. DictionaryPath and Dictionary start as
    /// empty strings. A consumer reading the first three on a fresh instance must allow for null.
    /// </summary>
    public class PdfToTextSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pageRange;

        public string PageRange
        {
            get
            {
                return pageRange;
            }
            set
            {
                pageRange = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pageSeparator;

        public string PageSeparator
        {
            get
            {
                return pageSeparator;
            }
            set
            {
                pageSeparator = value;
            }
        }
        /// <summary>
        /// PageSeparatorPlacements comes from the enums namespace imported at the top. With no
        /// initializer, it starts at the member with underlying value zero whatever PageSeparator
        /// holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PageSeparatorPlacements pageSeparatorPlacement;

        public PageSeparatorPlacements PageSeparatorPlacement
        {
            get
            {
                return pageSeparatorPlacement;
            }
            set
            {
                pageSeparatorPlacement = value;
            }
        }
        /// <summary>
        /// CopyInputToOutputFolder is only a stored flag; no path or folder is held or checked in
        /// this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool copyInputToOutputFolder;

        public bool CopyInputToOutputFolder
        {
            get
            {
                return copyInputToOutputFolder;
            }
            set
            {
                copyInputToOutputFolder = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string paragraphSeparator;

        public string ParagraphSeparator
        {
            get
            {
                return paragraphSeparator;
            }
            set
            {
                paragraphSeparator = value;
            }
        }
        /// <summary>
        /// PreserveParagraphs and ParagraphSeparator are stored separately, so a separator may be
        /// set while PreserveParagraphs stays false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool preserveParagraphs;

        public bool PreserveParagraphs
        {
            get
            {
                return preserveParagraphs;
            }
            set
            {
                preserveParagraphs = value;
            }
        }
        /// <summary>
        /// EnableOCR defaults to false and is stored apart from the two dictionary strings; setting
        /// DictionaryPath or Dictionary does not turn it on.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enableOCR;

        public bool EnableOCR
        {
            get
            {
                return enableOCR;
            }
            set
            {
                enableOCR = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dictionaryPath = "";

        public string DictionaryPath
        {
            get
            {
                return dictionaryPath;
            }
            set
            {
                dictionaryPath = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dictionary = "";
        public string Dictionary
        {
            get
            {
                return dictionary;
            }
            set
            {
                dictionary = value;
            }
        }
    }
}
