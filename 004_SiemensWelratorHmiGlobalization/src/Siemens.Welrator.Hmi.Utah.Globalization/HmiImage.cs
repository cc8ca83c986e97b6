namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// An image of the project: its default image and an image per project language, each the content of a
    /// child object (HmiInternalImage) named after its language ("DefaultInternalImageHandle" for the default,
    /// which the relation "DefaultInternalImage" names). The attribute "Identifier" is the default content's hash.
    /// </summary>
    public class HmiImage : HmiObject, IHmiImage
    {
        /// <summary>The name that stands for the default image instead of a language.</summary>
        public const string DefaultImageName = "DefaultInternalImageHandle";

        /// <summary>The core type of the images' content objects.</summary>
        public const string InternalImageDataTypeName = "Siemens.Welrator.Hmi.Utah.Globalization.HmiInternalImageData";

        /// <summary>The default image (null when the image has none yet).</summary>
        public HmiInternalImage DefaultInternalImage
        {
            get
            {
                // The link is read first; a live content child named DefaultImageName serves when
                // the link is not set.
                ICoreObject core = CoreObject.GetLinkedObject("DefaultInternalImage") ?? FindChild(DefaultImageName);
                return core == null ? null : Manager.GetHmiObject(core) as HmiInternalImage;
            }
            set
            {
                // A missing default child is created even when value is null. Content is copied
                // only from another image, and only then is the identifier recomputed; assigning
                // null or the default image itself leaves the content as it is.
                HmiInternalImage target = DefaultInternalImage ?? CreateInternalImage(DefaultImageName);
                if (value != null && !ReferenceEquals(value, target))
                {
                    target.LoadFrom(value);
                    UpdateIdentifier();
                }
            }
        }

        /// <summary>The handle of the default image (the graphics editor's default image column shows it).</summary>
        public HmiObjectHandle DefaultInternalImageHandle
        {
            get { return DefaultInternalImage != null ? DefaultInternalImage.Handle : HmiObjectHandle.Empty; }
        }

        /// <summary>The default image's picture.</summary>
        public Image Image
        {
            get { return DefaultInternalImage != null ? DefaultInternalImage.Image : null; }
        }

        /// <summary>The image of a language (or of the default for DefaultImageName); null when the language has none.</summary>
        public HmiInternalImage GetInternalImage(string languageName)
        {
            // Checked before the child search so the default is found through its link, as in
            // DefaultInternalImage.
            if (languageName == DefaultImageName)
            {
                return DefaultInternalImage;
            }
            ICoreObject core = FindChild(languageName);
            return core == null ? null : Manager.GetHmiObject(core) as HmiInternalImage;
        }

        /// <summary>Gives the language its own image, a copy of the default image.</summary>
        public HmiInternalImage AssignDefaultImage(string languageName)
        {
            // The language's own image is reused when it has one. For DefaultImageName this is the
            // default itself, and the reference check keeps it from copying onto itself. Without a
            // default image, the new language image stays empty.
            HmiInternalImage internalImage = GetInternalImage(languageName) ?? CreateInternalImage(languageName);
            if (DefaultInternalImage != null && !ReferenceEquals(internalImage, DefaultInternalImage))
            {
                internalImage.LoadFrom(DefaultInternalImage);
            }
            return internalImage;
        }

        /// <summary>Loads the image of a language (or the default) from a file.</summary>
        public bool LoadImageFromFile(string languageName, string file)
        {
            return LoadImageFromFile(languageName, file, null);
        }

        /// <summary>Loads the image of a language (or the default) from a file; for an OLE object, from its picture file.</summary>
        public bool LoadImageFromFile(string languageName, string file, string oleImageFile)
        {
            // If ReadAllBytes throws, the exception passes to the caller. In that case the child
            // has already been created but stays without content.
            HmiInternalImage internalImage = GetInternalImage(languageName) ?? CreateInternalImage(languageName);
            internalImage.LoadFromFile(file, oleImageFile);
            // The identifier follows only the default content. It is recomputed after every load
            // because languageName may be DefaultImageName.
            UpdateIdentifier();
            return true;
        }

        /// <summary>Loads the default image from a picture.</summary>
        public void LoadImageFromImage(Image image)
        {
            LoadImageFromImage(DefaultImageName, image);
        }

        /// <summary>Loads the image of a language (or the default) from a picture.</summary>
        public void LoadImageFromImage(string languageName, Image image)
        {
            HmiInternalImage internalImage = GetInternalImage(languageName) ?? CreateInternalImage(languageName);
            internalImage.LoadFromImage(image);
            UpdateIdentifier();
        }

        /// <summary>Removes the own image of a language (the language shows the default again).</summary>
        public void RemoveInternalImage(string languageName)
        {
            ICoreObject core = FindChild(languageName);
            // The default image is never deleted here, only a language's own child.
            if (core != null && languageName != DefaultImageName)
            {
                core.Delete();
            }
        }

        /// <summary>The child objects of the given business type (the internal images).</summary>
        public IHmiObjectCollection GetChildCollection(IHmiObjectMemberSelector memberSelector, Type type)
        {
            List<ICoreObject> children = new List<ICoreObject>();
            foreach (ICoreObject child in CoreObject.Children)
            {
                // A business type maps to its core type by appending "Data". For example,
                // HmiInternalImage matches InternalImageDataTypeName. A null type or selector does
                // not filter, and deleted children are always skipped.
                if (!child.IsDeleted && (type == null || child.TypeName == type.FullName + "Data") && (memberSelector == null || memberSelector.IsMember(child)))
                {
                    children.Add(child);
                }
            }
            return new HmiObjectCollection(children, Manager);
        }

        /// <summary>
        /// Returns the first live content child whose name equals name exactly (ordinal
        /// comparison), or null.
        /// </summary>
        private ICoreObject FindChild(string name)
        {
            foreach (ICoreObject child in CoreObject.Children)
            {
                if (!child.IsDeleted && child.TypeName == InternalImageDataTypeName && child.Name == name)
                {
                    return child;
                }
            }
            return null;
        }

        private HmiInternalImage CreateInternalImage(string languageName)
        {
            // The child is named after the language, and FindChild looks it up by that name.
            ICoreObject core = CoreObject.Context.Store.Create(InternalImageDataTypeName, languageName, CoreObject);
            if (languageName == DefaultImageName)
            {
                // Only the default child gets the link that DefaultInternalImage reads first.
                CoreObject.AddLink("DefaultInternalImage", core);
            }
            return (HmiInternalImage)Manager.GetHmiObject(core);
        }

        private void UpdateIdentifier()
        {
            HmiInternalImage defaultImage = DefaultInternalImage;
            byte[] content = defaultImage != null ? defaultImage.GenuineContent : null;
            // With no default image, or no default content, the identifier is set to null.
            CoreObject.SetAttributeValue("Identifier", content != null ? ImageUtils.ComputeHashForImage(content) : null);
        }
    }
}
