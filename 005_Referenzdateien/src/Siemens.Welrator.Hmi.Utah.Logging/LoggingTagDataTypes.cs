namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The type of the stored process tag.
  /// </summary>
  public enum LoggingTagDataTypes
  {
  }
}
