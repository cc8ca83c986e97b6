namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The behavior of a log when it reaches its threshold.
  /// </summary>
  public enum ThresholdBehavior
  {
  }
}
