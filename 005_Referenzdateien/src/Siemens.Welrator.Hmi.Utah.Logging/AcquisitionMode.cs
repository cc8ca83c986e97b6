namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The acquisition mode of a logging tag.
  /// </summary>
  public enum AcquisitionMode
  {
  }
}
