namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>Handles a change of the fonts available for a language.</summary>
    public delegate void FontSettingsChangedEventHandler(object sender, FontSettingsChangedEventArgs args);
}
