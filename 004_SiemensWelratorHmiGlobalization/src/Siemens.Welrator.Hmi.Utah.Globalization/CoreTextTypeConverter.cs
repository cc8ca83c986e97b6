namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// The text converter as the device proxies name it for text properties: shows the text of the handle like
    /// <see cref="HmiTextTypeConverter"/>.
    /// </summary>
    public class CoreTextTypeConverter : HmiTextTypeConverter
    {
    }
}
