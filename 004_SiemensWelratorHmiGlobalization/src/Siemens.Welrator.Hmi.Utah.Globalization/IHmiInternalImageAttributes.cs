namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>The attributes of the core object of an image's content (of one language).</summary>
    public interface IHmiInternalImageAttributes
    {
        /// <summary>How the content was made.</summary>
        ImageTypeEnum ImageType { get; set; }

        /// <summary>The extension of the content's file (".png").</summary>
        string FileExtension { get; set; }
    }
}
