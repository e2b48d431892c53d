// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureImaging, image processing with
// Magick.NET and barcode reading with ZXing.Net, on the images of the shared image table.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ImageMagick;
using ImageMagick.Drawing;
using ZXing;
using ZXing.Common;

namespace GdPicture14
{
    public partial class GdPictureImaging : IDisposable
    {
        private GdPictureStatus stat = GdPictureStatus.OK;
        private int roiLeft, roiTop, roiWidth, roiHeight;
        private bool icm;

        public GdPictureStatus GetStat()
        {
            return stat;
        }

        public void Dispose()
        {
        }

        private GdPictureStatus Status(GdPictureStatus status)
        {
            stat = status;
            return status;
        }

        /// <summary>Runs an operation on the selected frame of an image.</summary>
        private GdPictureStatus OnImage(int imageId, Action<IMagickImage<byte>> action)
        {
            StoredImage image = ImageStore.Get(imageId);
            if (image == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            try
            {
                action(image.Current);
                return Status(GdPictureStatus.OK);
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
        }

        public int CreateGdPictureImageFromFile(string filePath)
        {
            try
            {
                int id = ImageStore.Add(new MagickImageCollection(filePath));
                Status(GdPictureStatus.OK);
                return id;
            }
            catch (Exception)
            {
                Status(System.IO.File.Exists(filePath) ? GdPictureStatus.UnableToDetectDocumentType : GdPictureStatus.FileNotFound);
                return 0;
            }
        }

        public int GetPageCount(int imageId)
        {
            StoredImage image = ImageStore.Get(imageId);
            Status(image == null ? GdPictureStatus.InvalidParameter : GdPictureStatus.OK);
            return image?.Frames.Count ?? 0;
        }

        public GdPictureStatus SelectPage(int imageId, int page)
        {
            StoredImage image = ImageStore.Get(imageId);
            if (image == null || page < 1 || page > image.Frames.Count)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            image.Selected = page - 1;
            return Status(GdPictureStatus.OK);
        }

        public GdPictureStatus ReleaseGdPictureImage(int imageId)
        {
            return Status(ImageStore.Release(imageId) ? GdPictureStatus.OK : GdPictureStatus.InvalidParameter);
        }

        public GdPictureStatus SaveAsJPEG(int imageId, string filePath)
        {
            return OnImage(imageId, image => image.Write(filePath, MagickFormat.Jpeg));
        }

        public GdPictureStatus SaveAsPNG(int imageId, string filePath)
        {
            return OnImage(imageId, image => image.Write(filePath, MagickFormat.Png));
        }

        public int TiffCreateMultiPageFromGdPictureImage(int imageId)
        {
            StoredImage image = ImageStore.Get(imageId);
            if (image == null)
            {
                Status(GdPictureStatus.InvalidParameter);
                return 0;
            }
            Status(GdPictureStatus.OK);
            return ImageStore.Add(image.Current.Clone());
        }

        public GdPictureStatus TiffAppendPageFromGdPictureImage(int multipageImageId, int imageId, bool unknownFlag)
        {
            StoredImage multipage = ImageStore.Get(multipageImageId);
            StoredImage image = ImageStore.Get(imageId);
            if (multipage == null || image == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            multipage.Frames.Add(image.Current.Clone());
            return Status(GdPictureStatus.OK);
        }

        public GdPictureStatus TiffSaveMultiPageToFile(int multipageImageId, string filePath, TiffCompression compression)
        {
            StoredImage multipage = ImageStore.Get(multipageImageId);
            if (multipage == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            try
            {
                foreach (IMagickImage<byte> frame in multipage.Frames)
                {
                    bool bilevel = frame.DetermineBitDepth() == 1;
                    frame.Settings.Compression = compression switch
                    {
                        TiffCompression.TiffCompressionNONE => CompressionMethod.NoCompression,
                        TiffCompression.TiffCompressionRLE => CompressionMethod.RLE,
                        TiffCompression.TiffCompressionCCITT3 => CompressionMethod.Fax,
                        TiffCompression.TiffCompressionCCITT4 => CompressionMethod.Group4,
                        TiffCompression.TiffCompressionLZW => CompressionMethod.LZW,
                        TiffCompression.TiffCompressionJPEG => CompressionMethod.JPEG,
                        TiffCompression.TiffCompressionZIP => CompressionMethod.Zip,
                        _ => bilevel ? CompressionMethod.Group4 : CompressionMethod.LZW
                    };
                    if (frame.Settings.Compression == CompressionMethod.Fax || frame.Settings.Compression == CompressionMethod.Group4)
                    {
                        frame.Threshold(new Percentage(50));
                        frame.Depth = 1;
                    }
                }
                multipage.Frames.Write(filePath, MagickFormat.Tiff);
                return Status(GdPictureStatus.OK);
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
        }

        /// <summary>Brightness, contrast, saturation and gamma, each from -100 to 100, 0 leaving it unchanged.</summary>
        public GdPictureStatus SetBCSG(int imageId, int brightness, int contrast, int saturation, int gamma)
        {
            return OnImage(imageId, image =>
            {
                image.BrightnessContrast(new Percentage(brightness), new Percentage(contrast), Channels.RGB);
                if (saturation != 0)
                {
                    image.Modulate(new Percentage(100), new Percentage(100 + saturation));
                }
                if (gamma != 0)
                {
                    image.GammaCorrect(Math.Max(0.01, 1 + gamma / 100.0));
                }
            });
        }

        public GdPictureStatus AutoDeskew(int imageId)
        {
            return OnImage(imageId, image =>
            {
                image.BackgroundColor = MagickColors.White;
                image.Deskew(new Percentage(40));
                image.ResetPage();
            });
        }

        /// <summary>Colour management: the flag is kept; images are handled in their embedded colour space.</summary>
        public void EnableICM(bool enable)
        {
            icm = enable;
            Status(GdPictureStatus.OK);
        }

        /// <summary>Whitens every row (horizontal) or column (vertical) that is mostly dark, as ruled lines are.</summary>
        public GdPictureStatus RemoveLines(int imageId, LineRemoveOrientation orientation)
        {
            return OnImage(imageId, image =>
            {
                bool horizontal = orientation == LineRemoveOrientation.Horizontal;
                int width = (int)image.Width, height = (int)image.Height;
                int channels = (int)image.ChannelCount;
                using (IPixelCollection<byte> pixels = image.GetPixels())
                {
                    byte[] values = pixels.ToByteArray(PixelMapping.RGB);
                    Func<int, int, bool> dark = (x, y) => { int i = (y * width + x) * 3; return values[i] + values[i + 1] + values[i + 2] < 3 * 128; };
                    int outer = horizontal ? height : width, inner = horizontal ? width : height;
                    for (int line = 0; line < outer; line++)
                    {
                        int count = 0;
                        for (int k = 0; k < inner; k++)
                        {
                            if (horizontal ? dark(k, line) : dark(line, k)) count++;
                        }
                        if (count > inner * 0.6)
                        {
                            for (int k = 0; k < inner; k++)
                            {
                                int x = horizontal ? k : line, y = horizontal ? line : k;
                                pixels.SetPixel(x, y, Enumerable.Repeat((byte)255, channels).ToArray());
                            }
                        }
                    }
                }
            });
        }

        /// <summary>Whitens round dark marks in the outer margins, where punched holes show.</summary>
        public GdPictureStatus RemoveHolePunch(int imageId)
        {
            return OnImage(imageId, image =>
            {
                int width = (int)image.Width, height = (int)image.Height;
                int margin = Math.Max(1, (int)(Math.Min(width, height) * 0.12));
                using (IMagickImage<byte> mask = image.Clone())
                {
                    mask.Grayscale();
                    mask.Threshold(new Percentage(50));
                    mask.Negate();
                    ConnectedComponentsSettings settings = new ConnectedComponentsSettings { Connectivity = 8 };
                    Drawables drawables = new Drawables();
                    drawables.FillColor(MagickColors.White).StrokeColor(MagickColors.White);
                    bool found = false;
                    foreach (IConnectedComponent<byte> component in mask.ConnectedComponents(settings))
                    {
                        int w = (int)component.Width, h = (int)component.Height;
                        bool round = w > 4 && h > 4 && Math.Abs(w - h) <= Math.Max(w, h) * 0.25 && w < margin;
                        bool inMargin = component.X + w <= margin || component.X >= width - margin || component.Y + h <= margin || component.Y >= height - margin;
                        bool isDark = mask.GetPixels().GetPixel(component.Centroid.X > 0 ? (int)component.Centroid.X : component.X, (int)component.Centroid.Y).GetChannel(0) > 128;
                        if (round && inMargin && isDark && w < width / 2)
                        {
                            drawables.Ellipse(component.X + w / 2.0, component.Y + h / 2.0, w / 2.0 + 1, h / 2.0 + 1, 0, 360);
                            found = true;
                        }
                    }
                    if (found)
                    {
                        drawables.Draw(image);
                    }
                }
            });
        }

        public GdPictureStatus RotateAngle(int imageId, float angle)
        {
            return OnImage(imageId, image =>
            {
                image.BackgroundColor = MagickColors.White;
                image.Rotate(angle);
                image.ResetPage();
            });
        }

        public GdPictureStatus Rotate(int imageId, RotateFlipType rotation)
        {
            return OnImage(imageId, image =>
            {
                int value = (int)rotation;
                int quarterTurns = value % 4;
                if (quarterTurns != 0)
                {
                    image.Rotate(90 * quarterTurns);
                }
                if (value >= 4)
                {
                    image.Flop();
                }
            });
        }

        public GdPictureStatus Resize(int imageId, int newWidth, int newHeight, InterpolationMode interpolation)
        {
            return OnImage(imageId, image =>
            {
                image.FilterType = interpolation switch
                {
                    InterpolationMode.NearestNeighbor => FilterType.Point,
                    InterpolationMode.Bilinear or InterpolationMode.HighQualityBilinear => FilterType.Triangle,
                    InterpolationMode.Bicubic or InterpolationMode.HighQualityBicubic => FilterType.Catrom,
                    _ => FilterType.Lanczos
                };
                image.Resize(new MagickGeometry((uint)newWidth, (uint)newHeight) { IgnoreAspectRatio = true });
            });
        }

        public GdPictureStatus FxDespeckle(int imageId)
        {
            return OnImage(imageId, image => image.Despeckle());
        }

        public GdPictureStatus FxDespeckleMore(int imageId)
        {
            return OnImage(imageId, image =>
            {
                image.Despeckle();
                image.Despeckle();
                image.Despeckle();
            });
        }

        public GdPictureStatus Crop(int imageId, int left, int top, int width, int height)
        {
            return OnImage(imageId, image =>
            {
                image.Crop(new MagickGeometry(left, top, (uint)width, (uint)height));
                image.ResetPage();
            });
        }

        public GdPictureStatus CropBlackBorders(int imageId)
        {
            return OnImage(imageId, image => TrimBlack(image, 20));
        }

        public GdPictureStatus CropBlackBordersEx(int imageId)
        {
            return OnImage(imageId, image => TrimBlack(image, 40));
        }

        private static void TrimBlack(IMagickImage<byte> image, int fuzz)
        {
            image.BorderColor = MagickColors.Black;
            image.Border(1);
            image.ColorFuzz = new Percentage(fuzz);
            image.Trim();
            image.ResetPage();
        }

        public GdPictureStatus ConvertTo1Bpp(int imageId, byte threshold)
        {
            return OnImage(imageId, image =>
            {
                image.Grayscale();
                image.Threshold(new Percentage(threshold * 100.0 / 255));
                image.Depth = 1;
            });
        }

        /// <summary>The region the next barcode scans look in; a zero width or height means the whole image.</summary>
        public void SetROI(int left, int top, int width, int height)
        {
            roiLeft = left;
            roiTop = top;
            roiWidth = width;
            roiHeight = height;
            Status(GdPictureStatus.OK);
        }

        /// <summary>Barcode scans look in the whole image again.</summary>
        public void ResetROI()
        {
            SetROI(0, 0, 0, 0);
        }
    }
}
