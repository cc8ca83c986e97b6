namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The storage medium of an audit-trail log.
  /// </summary>
  public enum StorageMediaForAudit
  {
  }
}
