namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Security.Cryptography;

    /// <summary>Helpers for the images: content hashes, file checks and thumbnails.</summary>
    public static class ImageUtils
    {
        /// <summary>The extensions of the image files that can be loaded.</summary>
        private static readonly string[] s_ValidExtensions = new string[] { ".bmp", ".dib", ".gif", ".ico", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".emf", ".wmf" };

        /// <summary>The type that stands for "no type".</summary>
        public static readonly Type EmptyType = typeof(void);

        /// <summary>The hash of a content (hex text).</summary>
        public static string ComputeHashForImage(byte[] content)
        {
            // Null content hashes like an empty array. The result is 64 uppercase hex characters,
            // because the 32 hash bytes are printed without the dashes.
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(content ?? new byte[0])).Replace("-", string.Empty);
            }
        }

        /// <summary>The hash of a picture (of its PNG content).</summary>
        public static string ComputeHashForImage(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The hash is taken of the PNG encoding, so it does not depend on the format the
                // picture came from.
                image.Save(stream, ImageFormat.Png);
                return ComputeHashForImage(stream.ToArray());
            }
        }

        public static byte[] ImageFileToByteArray(string file)
        {
            return File.ReadAllBytes(file);
        }

        public static bool FileHasValidExtension(string file)
        {
            // The check ignores case; a file without an extension gives an empty text and is
            // rejected.
            return Array.IndexOf(s_ValidExtensions, (Path.GetExtension(file) ?? string.Empty).ToLowerInvariant()) >= 0;
        }

        public static bool FilesHaveValidExtension(IList<string> files)
        {
            foreach (string file in files)
            {
                if (!FileHasValidExtension(file))
                {
                    return false;
                }
            }
            // An empty list gives false.
            return files.Count > 0;
        }

        /// <summary>The size of a picture fitted into the given size, its proportions kept.</summary>
        public static Size GetThumbnailSize(Size imageSize, Size maximum)
        {
            if (imageSize.Width <= 0 || imageSize.Height <= 0)
            {
                return Size.Empty;
            }
            // The scale is capped at 1, so small pictures are never enlarged. For example, 400x200
            // into 100x100 gives the scale 0.25 and the size 100x50.
            double scale = Math.Min(1.0, Math.Min((double)maximum.Width / imageSize.Width, (double)maximum.Height / imageSize.Height));
            // Truncation can give 0 for a thin picture, so each side is at least 1: 1000x2 into
            // 100x100 gives 100x1.
            return new Size(Math.Max(1, (int)(imageSize.Width * scale)), Math.Max(1, (int)(imageSize.Height * scale)));
        }

        /// <summary>The picture fitted into the given size.</summary>
        public static Bitmap GetThumbnailBitmap(Image image, Size maximum)
        {
            Size size = GetThumbnailSize(image.Size, maximum);
            // GetThumbnailSize gives Size.Empty for a picture with no area, and a bitmap needs a
            // positive size.
            Bitmap thumbnail = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics graphics = Graphics.FromImage(thumbnail))
            {
                graphics.DrawImage(image, new Rectangle(Point.Empty, thumbnail.Size));
            }
            return thumbnail;
        }

        public static void DrawImage(Graphics graphics, Image image, RectangleF target, RectangleF source)
        {
            graphics.DrawImage(image, target, source, GraphicsUnit.Pixel);
        }

        /// <summary>A bitmap from a device-independent bitmap (a BMP file without its file header).</summary>
        public static Bitmap CreateBitmapFromDib(Stream dib)
        {
            if (dib == null)
            {
                return null;
            }
            byte[] info = new byte[dib.Length];
            dib.Read(info, 0, info.Length);
            // The header size is at offset 0 of the info header and the bit count at offset 14.
            int headerSize = BitConverter.ToInt32(info, 0);
            int bitCount = BitConverter.ToInt16(info, 14);
            // 8 bits or fewer have a palette of 2^bitCount entries of 4 bytes each (8 bits: 1024
            // bytes); more bits have none.
            int colors = bitCount <= 8 ? (1 << bitCount) * 4 : 0;
            using (MemoryStream bmp = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(bmp);
                writer.Write((byte)'B');
                writer.Write((byte)'M');
                // The file size is the 14 bytes of the file header plus the DIB.
                writer.Write(14 + info.Length);
                writer.Write(0);
                // The pixel data starts after the file header, the info header and the palette,
                // for example 14 + 40 + 1024 = 1078.
                writer.Write(14 + headerSize + colors);
                writer.Write(info);
                bmp.Position = 0;
                // The copy lets the stream be disposed at the end of the using block, since a
                // bitmap built on a stream needs that stream to stay open.
                return new Bitmap(new Bitmap(bmp));
            }
        }

        /// <summary>The memory state of the process.</summary>
        public static class MemoryUtils
        {
            /// <summary>True when too little memory is left to load another picture (less than 16 MB can be had); false where the runtime cannot tell (Mono).</summary>
            public static bool MemoryTooLow
            {
                get
                {
                    try
                    {
                        // Asks whether 16 MB can be had; the fail point is released at once.
                        using (new System.Runtime.MemoryFailPoint(16))
                        {
                            return false;
                        }
                    }
                    catch (InsufficientMemoryException)
                    {
                        return true;
                    }
                    catch (NotImplementedException)
                    {
                        return false;
                    }
                }
            }
        }
    }
}
