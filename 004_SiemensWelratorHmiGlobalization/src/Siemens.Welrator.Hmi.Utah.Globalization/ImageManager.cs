namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The manager of the project's images: gives the business objects of the image and internal image
    /// core objects, creates images (in the images folder, HmiImageFolderData, or beside the other images)
    /// and copies them.
    /// </summary>
    [UtahManager]
    [UtahLocal]
    public class ImageManager : HmiObjectManager
    {
        /// <summary>The core type of the folder that holds the images.</summary>
        public const string FolderDataTypeName = "Siemens.Welrator.Hmi.Utah.Globalization.HmiImageFolderData";

        public ImageManager()
            : base(typeof(HmiImage))
        {
        }

        public override bool IsResponsibleFor(ICoreObject coreObject)
        {
            // Internal image data belongs to this manager too, so CreateBusinessLogic also
            // receives those core objects and builds an HmiInternalImage for them.
            return base.IsResponsibleFor(coreObject) || coreObject.TypeName == HmiImage.InternalImageDataTypeName;
        }

        /// <summary>Gives each image of the project the hash of its default image's content (images are found by it).</summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            foreach (HmiImage image in Images)
            {
                // Only images without an identifier get one. An image whose default internal image
                // or its genuine content is null stays without one.
                if (image.CoreObject.GetAttributeValue("Identifier") == null && image.DefaultInternalImage != null && image.DefaultInternalImage.GenuineContent != null)
                {
                    image.CoreObject.SetAttributeValue("Identifier", ImageUtils.ComputeHashForImage(image.DefaultInternalImage.GenuineContent));
                }
            }
        }

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            // The cast gives both branches of the conditional one type.
            return data.TypeName == HmiImage.InternalImageDataTypeName ? (HmiObject)new HmiInternalImage() : new HmiImage();
        }

        /// <summary>The images of the project.</summary>
        public IList<HmiImage> Images
        {
            get
            {
                List<HmiImage> images = new List<HmiImage>();
                // The collection can also hold internal images, and only HmiImage entries are
                // kept. Each read builds a new list and scans the whole collection.
                foreach (IHmiObject image in GetHmiObjectCollection((IHmiObjectMemberSelector)null))
                {
                    if (image is HmiImage)
                    {
                        images.Add((HmiImage)image);
                    }
                }
                return images;
            }
        }

        /// <summary>Creates a new, empty image with a new name.</summary>
        public IHmiImage CreateHmiImage()
        {
            return CreateHmiImage(NewName("Image_"));
        }

        /// <summary>The image of that name (null when there is none).</summary>
        public IHmiObject GetHmiObject(string name)
        {
            foreach (HmiImage image in Images)
            {
                if (image.Name == name)
                {
                    return image;
                }
            }
            return null;
        }

        /// <summary>Copies an image with its internal images under a new name.</summary>
        public IHmiObject CopyHmiObject(IHmiObject source, HmiObjectHandle parent, CopyHmiObjectParameterObject parameters)
        {
            HmiImage sourceImage = source as HmiImage;
            if (sourceImage == null)
            {
                return null;
            }
            // Naming example: a parameter name "Logo" gives "Logo_1", or "Logo_2" when "Logo_1" is
            // taken. Without a parameter name the result is "Image_1", "Image_2" and so on.
            HmiImage copy = (HmiImage)CreateHmiImage(NewName(parameters != null && !string.IsNullOrEmpty(parameters.Name) ? parameters.Name + "_" : "Image_"));
            foreach (IHmiObject child in sourceImage.GetChildCollection(null, typeof(HmiInternalImage)))
            {
                HmiInternalImage internalImage = (HmiInternalImage)child;
                // The default internal image is assigned directly. Every other internal image is
                // first created under its own name and then filled from the source.
                if (internalImage.CoreObject.Name == HmiImage.DefaultImageName)
                {
                    copy.DefaultInternalImage = internalImage;
                }
                else
                {
                    copy.AssignDefaultImage(internalImage.CoreObject.Name);
                    copy.GetInternalImage(internalImage.CoreObject.Name).LoadFrom(internalImage);
                }
            }
            return copy;
        }

        private IHmiImage CreateHmiImage(string name)
        {
            // Context must be an HmiContext; the cast throws otherwise.
            HmiContext context = (HmiContext)Context;
            ICoreObject parent = null;
            // The first folder of the folder type wins. If there is none, the new image goes
            // beside the first existing image. If there are no images either, the parent stays
            // null.
            foreach (ICoreObject folder in context.Store.OfType(FolderDataTypeName))
            {
                parent = folder;
                break;
            }
            if (parent == null && Images.Count > 0)
            {
                parent = Images[0].CoreObject.Parent;
            }
            ICoreObject core = context.Store.Create(DataTypeName, name, parent);
            return (IHmiImage)GetHmiObject(core);
        }

        private string NewName(string prefix)
        {
            // Counts up from 1 and returns the first free name. Every step scans all images, so
            // the search grows with the number of images taken.
            for (int i = 1; ; i++)
            {
                string name = prefix + i.ToString(CultureInfo.InvariantCulture);
                if (GetHmiObject(name) == null)
                {
                    return name;
                }
            }
        }
    }
}
