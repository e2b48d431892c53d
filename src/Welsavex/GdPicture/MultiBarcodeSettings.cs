/*
 * Barcode options defaulting to 300 DPI over "all" pages, keeping metadata, removing unused
 * resources, and replacing invalid characters with an underscore.
 */
namespace Welsavex.GdPicture
{
    public class MultiBarcodeSettings
    {
        public int DPI { get; set; } = 300;
        public string Range { get; set; } = "all";
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string BarcodeSearchSettingsJson { get; set; } = string.Empty;
        public bool RetainMetadata { get; set; } = true;
        public bool RemoveUnusedResources { get; set; } = true;
        public string ReplaceInvalidCharactersWith { get; set; } = "_";
    }
}
