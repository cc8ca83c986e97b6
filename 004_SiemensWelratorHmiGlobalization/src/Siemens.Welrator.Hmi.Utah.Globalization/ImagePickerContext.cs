namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Collections.Generic;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.FrameApplication.ObjectPicker;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Global.Image.Vectorgraphic;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// What the image picker offers: the project's images (of the image manager) that the image filter takes
    /// (any image format, OLE objects too), in the order of their names.
    /// </summary>
    public class ImagePickerContext : IObjectPickerContext
    {
        private readonly IContext m_Context;

        public ImagePickerContext(IContext context)
        {
            m_Context = context;
        }

        /// <summary>The folder new images go to.</summary>
        public IBrowsable DefaultParent { get; set; }

        public IList<IBrowsable> GetBrowsables()
        {
            List<IBrowsable> images = new List<IBrowsable>();
            // Without an image manager the picker offers an empty list.
            ImageManager manager = m_Context.ManagerHost[TypeResolver.Image] as ImageManager;
            if (manager == null)
            {
                return images;
            }
            // Every format plus OLE objects are allowed, so the filter does no extension check.
            // Culture images can still reject an image.
            IBrowsingFilter filter = new ImagePickerFilter(true, ImageFormatEnum.Bitmap | ImageFormatEnum.Gif | ImageFormatEnum.Icon | ImageFormatEnum.Jpg | ImageFormatEnum.Png | ImageFormatEnum.Metafiles, m_Context);
            foreach (HmiImage image in manager.Images)
            {
                IBrowsable browsable = image.CoreObject as IBrowsable;
                if (browsable != null && filter.MatchesFilter(browsable))
                {
                    images.Add(browsable);
                }
            }
            // An ordinal comparison is case-sensitive and independent of culture: "B" sorts before
            // "a".
            images.Sort(delegate(IBrowsable a, IBrowsable b) { return string.CompareOrdinal(((ICoreObject)a).Name, ((ICoreObject)b).Name); });
            return images;
        }
    }
}
