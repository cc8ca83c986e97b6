namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The option for logging activation and deactivation.
  /// </summary>
  public enum LoggingSettingType
  {
  }
}
