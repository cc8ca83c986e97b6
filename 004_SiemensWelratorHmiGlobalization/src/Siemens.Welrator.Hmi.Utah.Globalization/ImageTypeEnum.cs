namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>How the content of an image (of one language) was made.</summary>
    public enum ImageTypeEnum
    {
        /// <summary>No valid content.</summary>
        Invalid = 0,

        /// <summary>Loaded from an image file.</summary>
        File = 1,

        /// <summary>An OLE object (made with the OLE editor).</summary>
        Ole = 2,

        /// <summary>The same as Ole (the spelling of the image editor).</summary>
        OLE = Ole,

        /// <summary>The same as Ole (the spelling of the image browser).</summary>
        OleObject = Ole,

        /// <summary>Made from an image (clipboard, drag and drop).</summary>
        Internal = 3,
    }
}
