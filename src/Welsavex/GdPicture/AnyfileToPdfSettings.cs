/*
 * Holds two email-attachment flags on top of the inherited ConversionSettings.
 */
namespace Welsavex.GdPicture
{
	public class AnyfileToPdfSettings : ConversionSettings
	{
		public bool ConvertEmailAttachments { get; set; }

		public bool AttachEmailAttachmentsToPdf { get; set; }
	}
}
