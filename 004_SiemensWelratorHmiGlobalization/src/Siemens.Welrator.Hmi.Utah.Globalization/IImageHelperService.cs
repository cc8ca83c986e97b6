namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Creates and edits the project's images (a service of the Utah context).</summary>
    public interface IImageHelperService
    {
        /// <summary>Creates an image from a file (or gives the image of the same content).</summary>
        IHmiImage CreateHmiImage(string file);

        /// <summary>Creates an image from a picture (or gives the image of the same content).</summary>
        IHmiImage CreateHmiImage(Image image);

        /// <summary>Creates an image from a file the user chooses.</summary>
        IHmiImage CreateHmiImage();

        /// <summary>Edits an image (or a copy of it) in its editor; returns the edited image.</summary>
        IHmiImage EditHmiImage(IHmiImage hmiImage);

        /// <summary>
        /// Tells whether the data object holds an image; GetImageFromClipboard takes the image from
        /// such an object.
        /// </summary>
        bool IsImageOnClipboard(IDataObject dataObject);

        Image GetImageFromClipboard(IDataObject dataObject);

        /// <summary>
        /// Tells whether the data object holds file links; GetFileLinkFromClipboard gives them as a
        /// list.
        /// </summary>
        bool IsFileLinkOnClipboard(IDataObject dataObject);

        IList<string> GetFileLinkFromClipboard(IDataObject dataObject);
    }
}
