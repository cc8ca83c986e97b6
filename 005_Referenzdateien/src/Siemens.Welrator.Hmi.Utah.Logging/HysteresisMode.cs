namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The hysteresis mode of a logging tag.
  /// </summary>
  public enum HysteresisMode
  {
  }
}
