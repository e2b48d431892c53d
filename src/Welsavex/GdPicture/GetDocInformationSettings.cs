/*
 * Holds two document-information options, defaulting to pass-through on and "text" output.
 */
namespace Welsavex.GdPicture
{
    public class GetDocInformationSettings
    {
        public bool PassThrough { get; set; } = true;
        public string OutputFormat { get; set; } = "text";
    }
}
