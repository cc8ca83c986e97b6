namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>A row of the font settings editor as its default-font editor sees it.</summary>
    public interface IFontSettingsRowData
    {
        /// <summary>Opens the font dialog for the row's language; returns the chosen font as text, or an empty text.</summary>
        string ShowFontDialog();
    }
}
