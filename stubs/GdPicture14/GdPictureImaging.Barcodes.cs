// Part of the stand-in for the GdPicture.NET 14 SDK: GdPictureImaging's barcode readers, with
// ZXing.Net. Each reader reads its own symbologies inside the region of interest and keeps its
// values in reading order (top to bottom, then left to right).
using System;
using System.Collections.Generic;
using System.Linq;
using ImageMagick;
using ZXing;
using ZXing.Common;

namespace GdPicture14
{
    public partial class GdPictureImaging
    {
        private readonly Dictionary<string, List<Result>> readers = new Dictionary<string, List<Result>>();

        private static readonly (Barcode1DReaderType Type, BarcodeFormat Format)[] OneDFormats =
        {
            (Barcode1DReaderType.Barcode1DReaderCode39, BarcodeFormat.CODE_39),
            (Barcode1DReaderType.Barcode1DReaderCodabar, BarcodeFormat.CODABAR),
            (Barcode1DReaderType.Barcode1DReaderCode128, BarcodeFormat.CODE_128),
            (Barcode1DReaderType.Barcode1DReaderCode93, BarcodeFormat.CODE_93),
            (Barcode1DReaderType.Barcode1DReaderEAN13, BarcodeFormat.EAN_13),
            (Barcode1DReaderType.Barcode1DReaderUPCA, BarcodeFormat.UPC_A),
            (Barcode1DReaderType.Barcode1DReaderEAN8, BarcodeFormat.EAN_8),
            (Barcode1DReaderType.Barcode1DReaderUPCE, BarcodeFormat.UPC_E),
            (Barcode1DReaderType.Barcode1DReaderInterleaved2of5, BarcodeFormat.ITF),
            (Barcode1DReaderType.Barcode1DReaderADD5, BarcodeFormat.UPC_EAN_EXTENSION),
            (Barcode1DReaderType.Barcode1DReaderADD2, BarcodeFormat.UPC_EAN_EXTENSION),
        };

        private GdPictureStatus Scan(string reader, int imageId, IList<BarcodeFormat> formats)
        {
            readers[reader] = new List<Result>();
            StoredImage image = ImageStore.Get(imageId);
            if (image == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            if (formats.Count == 0)
            {
                return Status(GdPictureStatus.OK);
            }
            try
            {
                using (IMagickImage<byte> region = image.Current.Clone())
                {
                    if (roiWidth > 0 && roiHeight > 0)
                    {
                        region.Crop(new MagickGeometry(roiLeft, roiTop, (uint)roiWidth, (uint)roiHeight));
                        region.ResetPage();
                    }
                    region.Alpha(AlphaAction.Remove);
                    byte[] gray = region.GetPixels().ToByteArray(PixelMapping.RGB);
                    byte[] luminance = new byte[gray.Length / 3];
                    for (int i = 0; i < luminance.Length; i++)
                    {
                        luminance[i] = (byte)((gray[3 * i] * 299 + gray[3 * i + 1] * 587 + gray[3 * i + 2] * 114) / 1000);
                    }
                    LuminanceSource source = new RGBLuminanceSource(luminance, (int)region.Width, (int)region.Height, RGBLuminanceSource.BitmapFormat.Gray8);
                    BarcodeReaderGeneric barcodeReader = new BarcodeReaderGeneric
                    {
                        AutoRotate = true,
                        Options = new DecodingOptions { PossibleFormats = formats.Distinct().ToList(), TryHarder = true, PureBarcode = formats.Contains(BarcodeFormat.MAXICODE) }
                    };
                    Result[] results = barcodeReader.DecodeMultiple(source) ?? Array.Empty<Result>();
                    readers[reader] = results
                        .GroupBy(r => r.Text + "|" + r.BarcodeFormat)
                        .Select(g => g.First())
                        .OrderBy(r => Top(r))
                        .ThenBy(r => Left(r))
                        .ToList();
                }
                return Status(GdPictureStatus.OK);
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
        }

        private static float Top(Result result)
        {
            return result.ResultPoints == null || result.ResultPoints.Length == 0 ? 0 : result.ResultPoints.Min(p => p.Y);
        }

        private static float Left(Result result)
        {
            return result.ResultPoints == null || result.ResultPoints.Length == 0 ? 0 : result.ResultPoints.Min(p => p.X);
        }

        private GdPictureStatus Clear(string reader)
        {
            readers.Remove(reader);
            return Status(GdPictureStatus.OK);
        }

        private int Count(string reader)
        {
            Status(GdPictureStatus.OK);
            return readers.TryGetValue(reader, out List<Result> results) ? results.Count : 0;
        }

        private string Value(string reader, int barcodeNo)
        {
            if (!readers.TryGetValue(reader, out List<Result> results) || barcodeNo < 1 || barcodeNo > results.Count)
            {
                Status(GdPictureStatus.InvalidParameter);
                return string.Empty;
            }
            Status(GdPictureStatus.OK);
            return results[barcodeNo - 1].Text;
        }

        public GdPictureStatus Barcode1DReaderClear() { return Clear("1D"); }

        /// <summary>
        /// The scan mode is not read here, nor by the other readers' DoScan methods: every scan
        /// runs ZXing with TryHarder on. In GdPicture the mode chooses between a faster and a more
        /// thorough scan.
        /// </summary>
        public GdPictureStatus Barcode1DReaderDoScan(int imageId, Barcode1DReaderScanMode scanMode)
        {
            return Barcode1DReaderDoScan(imageId, scanMode, OneDFormats.Aggregate(Barcode1DReaderType.Barcode1DReaderNone, (all, f) => all | f.Type));
        }

        public GdPictureStatus Barcode1DReaderDoScan(int imageId, Barcode1DReaderScanMode scanMode, Barcode1DReaderType barcodeTypes)
        {
            return Scan("1D", imageId, OneDFormats.Where(f => (barcodeTypes & f.Type) != 0).Select(f => f.Format).ToList());
        }

        public GdPictureStatus Barcode1DReaderDoScan(int imageId, Barcode1DReaderScanMode scanMode, Barcode1DReaderType barcodeTypes, bool unknownBool1, int unknownInt, bool unknownBool2)
        {
            return Barcode1DReaderDoScan(imageId, scanMode, barcodeTypes);
        }

        public int Barcode1DReaderGetBarcodeCount() { return Count("1D"); }
        public string Barcode1DReaderGetBarcodeValue(int barcodeNo) { return Value("1D", barcodeNo); }

        public Barcode1DReaderType Barcode1DReaderGetBarcodeType(int barcodeNo)
        {
            if (!readers.TryGetValue("1D", out List<Result> results) || barcodeNo < 1 || barcodeNo > results.Count)
            {
                Status(GdPictureStatus.InvalidParameter);
                return Barcode1DReaderType.Barcode1DReaderNone;
            }
            Status(GdPictureStatus.OK);
            return OneDFormats.First(f => f.Format == results[barcodeNo - 1].BarcodeFormat).Type;
        }

        public GdPictureStatus BarcodeQRReaderClear() { return Clear("QR"); }
        public GdPictureStatus BarcodeQRReaderDoScan(int imageId, BarcodeQRReaderScanMode scanMode) { return Scan("QR", imageId, new[] { BarcodeFormat.QR_CODE }); }
        public int BarcodeQRReaderGetBarcodeCount() { return Count("QR"); }
        public string BarcodeQRReaderGetBarcodeValue(int barcodeNo) { return Value("QR", barcodeNo); }

        // ZXing.Net reads no Micro QR symbol, so this reader finds none.
        public GdPictureStatus BarcodeMicroQRReaderClear() { return Clear("MicroQR"); }
        public GdPictureStatus BarcodeMicroQRReaderDoScan(int imageId, BarcodeQRReaderScanMode scanMode) { return Scan("MicroQR", imageId, Array.Empty<BarcodeFormat>()); }
        public int BarcodeMicroQRReaderGetBarcodeCount() { return Count("MicroQR"); }
        public string BarcodeMicroQRReaderGetBarcodeValue(int barcodeNo) { return Value("MicroQR", barcodeNo); }

        public GdPictureStatus BarcodeDataMatrixReaderClear() { return Clear("DataMatrix"); }
        public GdPictureStatus BarcodeDataMatrixReaderDoScan(int imageId, BarcodeDataMatrixReaderScanMode scanMode) { return Scan("DataMatrix", imageId, new[] { BarcodeFormat.DATA_MATRIX }); }
        public int BarcodeDataMatrixReaderGetBarcodeCount() { return Count("DataMatrix"); }
        public string BarcodeDataMatrixReaderGetBarcodeValue(int barcodeNo) { return Value("DataMatrix", barcodeNo); }

        public GdPictureStatus BarcodeMaxiCodeReaderClear() { return Clear("MaxiCode"); }
        public GdPictureStatus BarcodeMaxiCodeReaderDoScan(int imageId, BarcodeMaxiCodeReaderScanMode scanMode) { return Scan("MaxiCode", imageId, new[] { BarcodeFormat.MAXICODE }); }
        public int BarcodeMaxiCodeReaderGetBarcodeCount() { return Count("MaxiCode"); }
        public string BarcodeMaxiCodeReaderGetBarcodeValue(int barcodeNo) { return Value("MaxiCode", barcodeNo); }

        public GdPictureStatus BarcodeAztecReaderClear() { return Clear("Aztec"); }
        public GdPictureStatus BarcodeAztecReaderDoScan(int imageId, BarcodeAztecReaderScanMode scanMode) { return Scan("Aztec", imageId, new[] { BarcodeFormat.AZTEC }); }
        public int BarcodeAztecReaderGetBarcodeCount() { return Count("Aztec"); }
        public string BarcodeAztecReaderGetBarcodeValue(int barcodeNo) { return Value("Aztec", barcodeNo); }

        public GdPictureStatus BarcodePDF417ReaderClear() { return Clear("PDF417"); }
        public GdPictureStatus BarcodePDF417ReaderDoScan(int imageId, BarcodePDF417ReaderScanMode scanMode) { return Scan("PDF417", imageId, new[] { BarcodeFormat.PDF_417 }); }
        public int BarcodePDF417ReaderGetBarcodeCount() { return Count("PDF417"); }
        public string BarcodePDF417ReaderGetBarcodeValue(int barcodeNo) { return Value("PDF417", barcodeNo); }
    }
}
