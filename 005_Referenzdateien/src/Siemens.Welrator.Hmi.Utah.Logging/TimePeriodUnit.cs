namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The unit of a segment's time period.
  /// </summary>
  public enum TimePeriodUnit
  {
  }
}
