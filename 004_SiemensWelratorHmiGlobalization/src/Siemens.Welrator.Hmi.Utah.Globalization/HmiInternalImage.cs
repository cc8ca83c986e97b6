namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The content of an image in one language (or the default): its bytes, how they were made and their file
    /// extension. The project file gives the content as the attribute "File" (a path beside the project file)
    /// or "GenuineContent" (base64).
    /// </summary>
    public class HmiInternalImage : HmiObject
    {
        /// <summary>
        /// Cache of the decoded picture. It is cleared whenever GenuineContent is set.
        /// </summary>
        private Image m_Image;

        /// <summary>How the content was made.</summary>
        public ImageTypeEnum ImageType
        {
            // A missing attribute reads as Invalid. A stored name that is not a member of
            // ImageTypeEnum makes Enum.Parse throw.
            get { return CoreObject.GetAttributeValue("ImageType") == null ? ImageTypeEnum.Invalid : (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), Convert.ToString(CoreObject.GetAttributeValue("ImageType"), CultureInfo.InvariantCulture)); }
            set { CoreObject.SetAttributeValue("ImageType", value.ToString()); }
        }

        /// <summary>The extension of the content's file (".png").</summary>
        public string FileExtension
        {
            get { return Convert.ToString(CoreObject.GetAttributeValue("FileExtension"), CultureInfo.InvariantCulture); }
            set { CoreObject.SetAttributeValue("FileExtension", value); }
        }

        /// <summary>The bytes of the content as they were loaded.</summary>
        public byte[] GenuineContent
        {
            get
            {
                // Precedence: bytes in memory first, then base64 text, then the File attribute.
                object content = CoreObject.GetAttributeValue("GenuineContent");
                if (content is byte[])
                {
                    return (byte[])content;
                }
                if (content is string)
                {
                    // Text that is not valid base64 throws a FormatException.
                    return Convert.FromBase64String((string)content);
                }
                string file = CoreObject.GetAttributeValue("File") as string;
                if (!string.IsNullOrEmpty(file))
                {
                    string projectFile = CoreObject.Context.Store.FileName;
                    // A relative File is resolved against the project file's folder. For example,
                    // "img\a.png" with the project at "C:\P\p.ap" gives "C:\P\img\a.png". A rooted
                    // path, or a store without a file name, uses File as it is.
                    string path = projectFile == null || Path.IsPathRooted(file) ? file : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(projectFile)), file);
                    // A file that does not exist yields null instead of an exception.
                    return File.Exists(path) ? File.ReadAllBytes(path) : null;
                }
                return null;
            }
            set
            {
                CoreObject.SetAttributeValue("GenuineContent", value);
                // Dropping the cache makes Image decode the new content on its next read.
                m_Image = null;
            }
        }

        /// <summary>The picture of the content (null when there is none or it is no image).</summary>
        public Image Image
        {
            get
            {
                if (m_Image == null)
                {
                    byte[] content = GenuineContent;
                    // Empty or missing content leaves the cache null, so the next read tries
                    // again.
                    if (content != null && content.Length > 0)
                    {
                        try
                        {
                            // The stream is not disposed because the picture reads from it for as
                            // long as the picture lives.
                            m_Image = Image.FromStream(new MemoryStream(content));
                        }
                        catch (ArgumentException)
                        {
                            // Content that cannot be decoded as an image gives null, and the
                            // decode is tried again on every read.
                            m_Image = null;
                        }
                    }
                }
                return m_Image;
            }
        }

        /// <summary>The picture made small for a grid cell.</summary>
        public Image Thumbnail
        {
            // A new bitmap is made on each read, fitted to 32×32.
            get { return Image == null ? null : ImageUtils.GetThumbnailBitmap(Image, new Size(32, 32)); }
        }

        /// <summary>Takes the content of a file (for an OLE object, its picture file).</summary>
        internal void LoadFromFile(string file, string oleImageFile)
        {
            bool isOle = !string.IsNullOrEmpty(oleImageFile);
            // An OLE picture file takes precedence over file. The extension comes from the file
            // actually read, lower-cased; for example ".PNG" becomes ".png".
            string contentFile = isOle ? oleImageFile : file;
            // Read first so that a failing read leaves extension and type unchanged.
            GenuineContent = File.ReadAllBytes(contentFile);
            FileExtension = Path.GetExtension(contentFile).ToLowerInvariant();
            ImageType = isOle ? ImageTypeEnum.Ole : ImageTypeEnum.File;
        }

        /// <summary>Takes a picture (stored as PNG).</summary>
        internal void LoadFromImage(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                GenuineContent = stream.ToArray();
            }
            FileExtension = ".png";
            ImageType = ImageTypeEnum.Internal;
        }

        /// <summary>Takes the content of another internal image.</summary>
        internal void LoadFrom(HmiInternalImage source)
        {
            // All three attributes are taken together so that the type and extension match the
            // content.
            GenuineContent = source.GenuineContent;
            FileExtension = source.FileExtension;
            ImageType = source.ImageType;
        }
    }
}
