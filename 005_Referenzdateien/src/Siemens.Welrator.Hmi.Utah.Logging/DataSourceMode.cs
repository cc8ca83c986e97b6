namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The mode of the data source of a log.
  /// </summary>
  public enum DataSourceMode
  {
  }
}
