namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The type of the analog processing of a logging tag.
  /// </summary>
  public enum AnalogProcessingMethod
  {
  }
}
