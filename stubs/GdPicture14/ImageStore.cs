// Part of the stand-in for the GdPicture.NET 14 SDK: the table of images that image ids index.
using System.Collections.Generic;
using ImageMagick;

namespace GdPicture14
{
    internal sealed class StoredImage
    {
        public StoredImage(MagickImageCollection frames)
        {
            Frames = frames;
        }

        public MagickImageCollection Frames { get; }
        public int Selected { get; set; }
        public IMagickImage<byte> Current => Frames[Selected];
    }

    internal static class ImageStore
    {
        private static readonly Dictionary<int, StoredImage> images = new Dictionary<int, StoredImage>();
        private static int nextId = 1;

        public static int Add(MagickImageCollection frames)
        {
            lock (images)
            {
                int id = nextId++;
                images[id] = new StoredImage(frames);
                return id;
            }
        }

        public static int Add(IMagickImage<byte> image)
        {
            MagickImageCollection frames = new MagickImageCollection();
            frames.Add(image);
            return Add(frames);
        }

        public static StoredImage Get(int id)
        {
            lock (images)
            {
                return images.TryGetValue(id, out StoredImage image) ? image : null;
            }
        }

        public static bool Release(int id)
        {
            lock (images)
            {
                if (!images.TryGetValue(id, out StoredImage image))
                {
                    return false;
                }
                image.Frames.Dispose();
                return images.Remove(id);
            }
        }
    }
}
