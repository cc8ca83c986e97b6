namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The type of the binary processing of a logging tag.
  /// </summary>
  public enum BinaryProcessingMethod
  {
  }
}
