namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>The image helper service as this part's editors use it (its internal methods).</summary>
    internal interface IImageHelperServiceInternal
    {
    }
}
