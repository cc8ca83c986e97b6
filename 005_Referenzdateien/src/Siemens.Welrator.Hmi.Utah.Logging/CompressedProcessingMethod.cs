namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The compression method of a compressed data log.
  /// </summary>
  public enum CompressedProcessingMethod
  {
  }
}
