namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using System;

  /// <summary>
  /// Attribute class for a normalization dll
  /// </summary>                
  [AttributeUsage(AttributeTargets.Class)]
  public class NormalizationDllAttribute : Attribute
  {
    /// <summary>
    /// Initializes a new instance of a NormalizationDllAttribute object.
    /// </summary>
    public NormalizationDllAttribute()
    {
    }
  }
}
