using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Drawing;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Implements the cell paint and onpaint methods. Draws the image.
    /// </summary>
    public class ImageCellPainter : CellPainter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ImageCellPainter()
            : base()
        {
        }

        /// <summary>
        /// The image is painted on the cell, that is provided by the grid.
        /// </summary>
        /// <param name="sender">The button cell is the sender.</param>
        /// <param name="e">OnPaint event arguments.</param>
        /// <returns>Returns a graphics instance with the paint operation executed on the image preview.</returns>
        public override Graphics OnPaint(object sender, CellPaintEventArgs e)
        {
            // Base painting runs first, so the image lands on top of whatever background the base
            // painter has drawn. The same Graphics is returned to the grid.
            Graphics graphics = base.OnPaint(sender, e);

            if (AssociatedCell != null && AssociatedCell.CellData != null && AssociatedCell.CellData.Content != null)
            {
                // The as-cast gives null for any content that is not an HmiObjectHandle, so other
                // content leaves the cell without an image.
                HmiObjectHandle imageHandle = AssociatedCell.CellData.Content.ReadAttribute() as HmiObjectHandle;
                if (!HmiObjectHandle.IsNullOrEmpty(imageHandle))
                {
                    PaintImage(graphics, imageHandle.GetHmiObject() as HmiInternalImage);
                }
            }
            return graphics;
        }

        /// <summary>
        /// Paints the image.
        /// </summary>
        private void PaintImage(Graphics g, HmiInternalImage internalImage)
        {
            // An invalid image type or a missing thumbnail draws nothing, and the cell keeps only
            // the base painting.
            if (internalImage != null && internalImage.Thumbnail != null && internalImage.ImageType != ImageTypeEnum.Invalid)
            {
                // Cells 25 pixels wide or narrower get no image at all.
                if (UsableRectangle.Width > 25) //column width is previously determined
                {
                    // Allow banded images
                    Image img = internalImage.Thumbnail;
                    Size imgSizeAllowed = ImageUtils.GetThumbnailSize(img.Size, UsableRectangle.Size);

                    RectangleF srcRect = RectangleF.Empty;
                    RectangleF destRect = RectangleF.Empty;

                    // The whole thumbnail is always the source, and only the target is sized.
                    // Example: usable width 160 and allowed width 100 give destRect.X = (160 -
                    // 100) / 2 = 30. Integer division drops an odd pixel.
                    if (imgSizeAllowed.Width < UsableRectangle.Width)
                    {
                        srcRect.X = 0.0f;
                        srcRect.Width = img.Width;

                        destRect.X = (UsableRectangle.Width - imgSizeAllowed.Width) / 2;
                        destRect.Width = imgSizeAllowed.Width;
                    }
                    else
                    {
                        srcRect.X = 0.0f;
                        srcRect.Width = img.Width;

                        destRect.X = 0.0f;
                        destRect.Width = UsableRectangle.Width;
                    }

                    // Vertical counterpart of the centering above. Example: height 40 and allowed
                    // height 30 give destRect.Y = 5.
                    if (imgSizeAllowed.Height < UsableRectangle.Height)
                    {
                        srcRect.Y = 0.0f;
                        srcRect.Height = img.Height;

                        destRect.Y = (UsableRectangle.Height - imgSizeAllowed.Height) / 2;
                        destRect.Height = imgSizeAllowed.Height;
                    }
                    else
                    {
                        srcRect.Y = 0.0f;
                        srcRect.Height = img.Height;

                        destRect.Y = 0.0f;
                        destRect.Height = UsableRectangle.Height;
                    }

                    // GraphicsUnit.Pixel makes srcRect count in image pixels, so the full
                    // thumbnail is scaled into destRect.
                    g.DrawImage(img, destRect, srcRect, GraphicsUnit.Pixel);
                }
            }
        }
    }
}
