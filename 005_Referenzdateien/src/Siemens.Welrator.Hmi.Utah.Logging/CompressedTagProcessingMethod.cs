namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The compression method of a compressed logging tag.
  /// </summary>
  public enum CompressedTagProcessingMethod
  {
  }
}
