namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The restart options of a log.
  /// </summary>
  public enum LogHandling
  {
  }
}
