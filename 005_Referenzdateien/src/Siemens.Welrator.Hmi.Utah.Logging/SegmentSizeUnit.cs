namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// The unit of a segment's maximum size.
  /// </summary>
  public enum SegmentSizeUnit
  {
  }
}
