namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The storage medium of a log.
  /// </summary>
  public enum StorageMedia
  {
  }
}
