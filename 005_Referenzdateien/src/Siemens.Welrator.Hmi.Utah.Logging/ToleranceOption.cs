namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The tolerance option of a logging tag.
  /// </summary>
  public enum ToleranceOption
  {
  }
}
