namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    /// <summary>
    /// The image of one language (or the default image) of an image, as the property pages show it: the
    /// picture for the preview, its size and the display settings kept with it ("DitheringMode", "Smoothness").
    /// </summary>
    public class InternalImageWrapper
    {
        public InternalImageWrapper(HmiImage hmiImage, string language)
        {
            HmiImage = hmiImage;
            Language = language;
        }

        /// <summary>The image.</summary>
        [Browsable(false)]
        public HmiImage HmiImage { get; private set; }

        /// <summary>The language (or "DefaultInternalImageHandle" for the default image).</summary>
        [Browsable(false)]
        public string Language { get; private set; }

        /// <summary>The language's own image, else the default image (a language without its own image shows the default).</summary>
        [Browsable(false)]
        public HmiInternalImage InternalImage
        {
            // Null when the image has neither its own image for the language nor a default image.
            get { return HmiImage.GetInternalImage(Language) ?? HmiImage.DefaultInternalImage; }
        }

        /// <summary>The picture shown in the preview.</summary>
        public Image ImageForPreview
        {
            get { return InternalImage != null ? InternalImage.Image : null; }
        }

        /// <summary>The size of the picture in pixels.</summary>
        public Size ImageSize
        {
            get { return ImageForPreview != null ? ImageForPreview.Size : Size.Empty; }
        }

        /// <summary>True when the picture is shown dithered (on devices with few colors).</summary>
        public bool DitheringMode
        {
            get { return GetFlag("DitheringMode"); }
            set { SetFlag("DitheringMode", value); }
        }

        /// <summary>True when the picture is shown smoothed when it is scaled.</summary>
        public bool Smoothness
        {
            get { return GetFlag("Smoothness"); }
            set { SetFlag("Smoothness", value); }
        }

        private bool GetFlag(string name)
        {
            HmiInternalImage internalImage = InternalImage;
            object value = internalImage != null ? internalImage.CoreObject.GetAttributeValue(name) : null;
            // A missing image or attribute reads as false. The value is converted with the
            // invariant culture, so the text "True" also counts as true.
            return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        private void SetFlag(string name, bool value)
        {
            // Unlike reading, this does not fall back to DefaultInternalImage. A language without
            // its own image gets the object written to from AssignDefaultImage(Language).
            HmiInternalImage internalImage = HmiImage.GetInternalImage(Language) ?? HmiImage.AssignDefaultImage(Language);
            internalImage.CoreObject.SetAttributeValue(name, value);
        }

        public override string ToString()
        {
            // For example "Logo (DefaultInternalImageHandle)" for the default image.
            return HmiImage.Name + " (" + Language + ")";
        }
    }
}
