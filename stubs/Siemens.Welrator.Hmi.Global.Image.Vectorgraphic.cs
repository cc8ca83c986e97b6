// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Global.Image.Vectorgraphic): not part of this product.
namespace Siemens.Welrator.Hmi.Global.Image.Vectorgraphic
{
    using System;

    /// <summary>The image formats a property takes.</summary>
    [Flags]
    public enum ImageFormatEnum
    {
        None = 0,
        Bitmap = 1,
        Gif = 2,
        Icon = 4,
        Jpg = 8,
        Png = 16,
        Metafiles = 32,
    }
}
