/*
 * Plain option bag for compressing a PDF, whose property initializers set the defaults: every
 * removal step starts off, font and document packing start on, and images are downscaled to 200.
 */
using GdPicture14;

namespace Welsavex.GdPicture
{
  public class CompressPdfSettings
  {
    public bool RemoveAnnotations { get; set; } = false;

    public bool RemoveBlankPages { get; set; } = false;

    public bool RemoveBookmarks { get; set; } = false;

    public bool RemoveEmbeddedFiles { get; set; } = false;

    public bool RemoveFormFields { get; set; } = false;

    public bool RemoveHyperlinks { get; set; } = false;

    public bool RemoveJavaScript { get; set; } = false;

    public bool RemoveMetadata { get; set; } = false;

    public bool RemovePageThumbnails { get; set; } = false;

    public bool PackFonts { get; set; } = true;

    public bool PackDocument { get; set; } = true;

    public bool RecompressImages { get; set; } = false;

    public bool EnableMRC { get; set; } = false;

    /// <summary>
    /// Kept apart from DownscaleResolution, so MRC uses its own value, which defaults to 100 rather
    /// than 200.
    /// </summary>
    public int DownscaleResolutionMRC { get; set; } = 100;

    public bool PreserveSmoothing { get; set; } = true;

    /// <summary>
    /// The enum type comes from the GdPicture14 namespace imported above, and the value starts at
    /// medium.
    /// </summary>
    public PDFReducerImageQuality ImageQuality { get; set; } = PDFReducerImageQuality.ImageQualityMedium;

    public bool DownscaleImages { get; set; } = true;

    public int DownscaleResolution { get; set; } = 200;

    public bool EnableColorDetection { get; set; } = true;

    public bool EnableCharRepair { get; set; } = false;

    public bool EnableJPEG2000 { get; set; } = true;

    public bool EnableJBIG2 { get; set; } = true;

    /// <summary>
    /// The setter stores any float without checking it, and the default is 0.85f.
    /// </summary>
    public float JBIG2PMSThreshold { get; set; } = 0.85f;
  }
}
