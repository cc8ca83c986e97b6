namespace Siemens.Welrator.Hmi.Utah.Logging
{
  /// <summary>
  /// Interface for the logic of normalization dll. The logic checks if the internal tag name is valid or not.
  /// </summary>
  public interface INormalizationDllLogic
  {
    /// <summary>
    /// Checks if the internal name is valid, because it has an internal seperator.
    /// if the correction fails so the out parameter invalidReason is filled with the value "InternalSeperatorMissing".
    /// </summary>
    /// <param name="internalName">Internal name.</param>
    /// <param name="tagName">Logging tag name.</param>
    /// <param name="invalidReason">The invalid reason.</param>
    /// <returns>True if name will be corrected, else false.</returns>
    bool ValidateInternalName(string internalName, string tagName, out string invalidReason);
  }
}
