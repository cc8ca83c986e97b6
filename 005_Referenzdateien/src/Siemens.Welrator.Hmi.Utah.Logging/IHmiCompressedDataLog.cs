namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using Siemens.Welrator.Hmi.Utah.Common.Base;

  /// <summary>
  /// Interface for HmiCompressedDataLog objects.
  /// </summary>
  public interface IHmiCompressedDataLog : IHmiObject, ICachedObject
  {
    /// <summary>
    /// Gets or sets a value indicating whether measured value changes are locked.
    /// </summary>
    bool Locked { get; set; }

    /// <summary>
    /// Gets or sets the limit till the next measured value is computed (Lock time).
    /// </summary>
    HmiObjectHandle CompressionTimePeriod { get; set; }

    /// <summary>
    /// Gets or sets the compression method.
    /// </summary>
    CompressedProcessingMethod CompressedProcessingMethod { get; set; }
  }
}
