/*
 * A browsing filter that accepts image objects only when their internal images meet the format and
 * OLE limits given at construction. The constructor turns the format flags into a list of allowed
 * file extensions, leaving it null when all six formats are allowed. It also reads the project's
 * cultures from the globalization service. MatchesFilter checks the default internal image and
 * then each culture's image the object has, and a single failing image rejects the whole object.
 * Clone and GetExpressionTree return null.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using System.Collections;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Global.Image.Vectorgraphic;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public class ImagePickerFilter : IBrowsingFilter
    {
        /// <summary>
        /// A new Guid per instance, so two filters with identical settings still have different
        /// ids.
        /// </summary>
        private readonly Guid filterId;

        private bool supportOleObject;
        /// <summary>
        /// Null means no extension restriction, and an empty list means no extension passes.
        /// </summary>
        private IList<string> supportedImageExtensions;
        /// <summary>
        /// Stays null when there is no globalization service, and then only the default image is
        /// checked.
        /// </summary>
        private IList<System.Globalization.CultureInfo> projectCultures;

        public ImagePickerFilter(bool supportOleObject, ImageFormatEnum supportedImageFormat, IContext context)
        {
            this.supportOleObject = supportOleObject;

            ImageFormatEnum allFormats = ImageFormatEnum.Bitmap | ImageFormatEnum.Gif | ImageFormatEnum.Icon | ImageFormatEnum.Jpg | ImageFormatEnum.Png | ImageFormatEnum.Metafiles;
            // The extension list is built only when at least one of the six formats is missing.
            // Bitmap|Png gives {".bmp", ".png"}. A value with none of the six flags gives an empty
            // list, which rejects every image that has internal image attributes.
            if (((supportedImageFormat) & (allFormats)) != allFormats)
            {
                supportedImageExtensions = new List<string>();

                if (((supportedImageFormat) & (ImageFormatEnum.Bitmap)) == ImageFormatEnum.Bitmap)
                {
                    supportedImageExtensions.Add(".bmp");
                }
                if (((supportedImageFormat) & (ImageFormatEnum.Gif)) == ImageFormatEnum.Gif)
                {
                    supportedImageExtensions.Add(".gif");
                }
                if (((supportedImageFormat) & (ImageFormatEnum.Icon)) == ImageFormatEnum.Icon)
                {
                    supportedImageExtensions.Add(".ico");
                }
                if (((supportedImageFormat) & (ImageFormatEnum.Jpg)) == ImageFormatEnum.Jpg)
                {
                    // Jpg allows both spellings of the extension.
                    supportedImageExtensions.Add(".jpg");
                    supportedImageExtensions.Add(".jpeg");
                }
                if (((supportedImageFormat) & (ImageFormatEnum.Png)) == ImageFormatEnum.Png)
                {
                    supportedImageExtensions.Add(".png");
                }
                if (((supportedImageFormat) & (ImageFormatEnum.Metafiles)) == ImageFormatEnum.Metafiles)
                {
                    supportedImageExtensions.Add(".wmf");
                    supportedImageExtensions.Add(".emf");
                }
            }

            IGlobalizationService globalizationService = ((IServiceProvider)context).GetService(typeof(IGlobalizationService)) as IGlobalizationService;
            if (globalizationService != null)
            {
                projectCultures = globalizationService.ProjectCultureInfos;
            }

            filterId = Guid.NewGuid();
        }

        #region IBrowsingFilter Members

        /// <summary>
        /// Returns null instead of a copy.
        /// </summary>
        IBrowsingFilter IBrowsingFilter.Clone()
        {
            return null;
        }

        Guid IBrowsingFilter.FilterId
        {
            get { return filterId; }
        }

        object IBrowsingFilter.GetExpressionTree(IExpressionTreeGenerator treeGenerator)
        {
            return null;
        }

        bool Siemens.Automation.Basics.Browsing.IBrowsingFilter.MatchesFilter(IBrowsable browsable)
        {
            // Objects that are not core objects or that lack image attributes are rejected.
            bool result = false;

            ICoreObject coreObject = browsable as ICoreObject;
            if (coreObject != null)
            {
                IHmiImageAttributes imageAttributes = coreObject.GetAttributeSet(typeof(IHmiImageAttributes)) as IHmiImageAttributes;
                if (imageAttributes != null)
                {
                    if (IsValidInternalImage(imageAttributes.DefaultInternalImage))
                    {
                        result = true;

                        ICoreMultiCultureObject core = coreObject as ICoreMultiCultureObject;
                        // Cultures for which the object has no image are skipped. The first
                        // culture whose image fails rejects the object and ends the loop.
                        if (core != null && projectCultures != null)
                        {
                            foreach (System.Globalization.CultureInfo ci in projectCultures)
                            {
                                ICoreObject ico = core[ci];
                                if (ico != null)
                                {
                                    if (IsValidInternalImage(core[ci]) == false)
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }   

            return result;
        }

        /// <summary>
        /// An object without internal image attributes counts as valid. Otherwise a non-File image
        /// type fails unless OLE objects are supported, and then the extension must be in the list
        /// if one exists. With OLE off and the list {".png"}, a File ".png" passes, a File ".bmp"
        /// fails, and a non-File image fails before its extension is checked.
        /// </summary>
        private bool IsValidInternalImage(ICoreObject coreInternalImage)
        {
            bool result = true;

            IHmiInternalImageAttributes internalImageAttributes = coreInternalImage.GetAttributeSet(typeof(IHmiInternalImageAttributes)) as IHmiInternalImageAttributes;
            if (internalImageAttributes != null)
            {
                if (supportOleObject == false)
                {
                    result = internalImageAttributes.ImageType == ImageTypeEnum.File;
                }

                if (result == true)
                {
                    if (supportedImageExtensions != null)
                    {
                        // List<string>.Contains compares with the default string equality, which
                        // is case-sensitive, so ".PNG" does not match ".png".
                        result = supportedImageExtensions.Contains(internalImageAttributes.FileExtension);
                    }
                }
            }

            return result;
        }

        #endregion
    }


}
