// Part of the stand-in for the GdPicture.NET 14 SDK: the colour type of GdPicture14.Imaging.
namespace GdPicture14.Imaging
{
    public struct GdPictureColor
    {
        public GdPictureColor(byte a, byte r, byte g, byte b)
        {
            A = a; R = r; G = g; B = b;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static GdPictureColor Transparent => new GdPictureColor(0, 255, 255, 255);
        public static GdPictureColor Black => new GdPictureColor(255, 0, 0, 0);
        public static GdPictureColor Red => new GdPictureColor(255, 255, 0, 0);
        public static GdPictureColor White => new GdPictureColor(255, 255, 255, 255);
        public static GdPictureColor Yellow => new GdPictureColor(255, 255, 255, 0);
        public static GdPictureColor Navy => new GdPictureColor(255, 0, 0, 128);
        public static GdPictureColor Gray => new GdPictureColor(255, 128, 128, 128);
        public static GdPictureColor Olive => new GdPictureColor(255, 128, 128, 0);
        public static GdPictureColor Silver => new GdPictureColor(255, 192, 192, 192);
        public static GdPictureColor Teal => new GdPictureColor(255, 0, 128, 128);
        public static GdPictureColor Lime => new GdPictureColor(255, 0, 255, 0);
        public static GdPictureColor Aqua => new GdPictureColor(255, 0, 255, 255);
        public static GdPictureColor Blue => new GdPictureColor(255, 0, 0, 255);
        public static GdPictureColor Fuchsia => new GdPictureColor(255, 255, 0, 255);
        public static GdPictureColor Green => new GdPictureColor(255, 0, 128, 0);
        public static GdPictureColor Maroon => new GdPictureColor(255, 128, 0, 0);
        public static GdPictureColor Purple => new GdPictureColor(255, 128, 0, 128);
    }
}
