namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using System.Windows.Forms.Design;

  /// <summary>
  /// Interface for the ui of normalization dll. The UI shows the corrected internal tag name.
  /// </summary>
  public interface INormalizationDllUI
  {
    /// <summary>
    /// Gets the actual value for the tag name.
    /// </summary>
    string ActualValueForName { get; }

    /// <summary>
    /// Initializes the normalization control.
    /// </summary>
    /// <param name="valueOfProperty">The value of property.</param>
    /// <param name="nameOfTag">The name of tag.</param>
    /// <param name="editorService">IWindowsFormsEditorService.</param>
    void InitializeNormalizationControl(object valueOfProperty, string nameOfTag, IWindowsFormsEditorService editorService);
  }
}
