namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// enumeration for storage locations on CE devices
  /// </summary>
  public enum CeLocation
  {
    /// <summary>
    /// Card 1 drive
    /// </summary>
    Card1,
    /// <summary>
    /// Card 2 drive
    /// </summary>
    Card2,
    /// <summary>
    /// UNC access
    /// </summary>
    Unc
  }
}
