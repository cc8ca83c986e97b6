namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Drawing;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An image of the project: a default image and an image per project language.</summary>
    public interface IHmiImage : IHmiObject
    {
        /// <summary>The default image's picture (null when it has none).</summary>
        Image Image { get; }
    }
}
