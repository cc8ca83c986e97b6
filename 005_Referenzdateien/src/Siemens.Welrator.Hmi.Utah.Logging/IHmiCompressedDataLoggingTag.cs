namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using Siemens.Welrator.Hmi.Utah.Common.Base;

  /// <summary>
  /// Interface for HmiCompressedDataLoggingTag objects.
  /// </summary>
  public interface IHmiCompressedDataLoggingTag : IHmiObject, ICachedObject
  {
    /// <summary>
    /// Gets or sets the logging tag which is compressed.
    /// </summary>
    HmiObjectHandle LoggingTag { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether measured value changes are locked.
    /// </summary>
    bool Locked { get; set; }

    /// <summary>
    /// Gets or sets the compression method.
    /// </summary>
    CompressedTagProcessingMethod CompressedTagProcessingMethod { get; set; }

    /// <summary>
    /// Gets  the name of the source tag.
    /// </summary>
    /// <value>The name of the source tag.</value>
    string NameOfSourceTag { get; }
  }
}
