namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>Reports that the filter string of a column configuration changed.</summary>
    public delegate void FilterStringChangedEventHandler();
}
