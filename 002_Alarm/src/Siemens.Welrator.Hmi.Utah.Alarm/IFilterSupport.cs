namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig;

    /// <summary>A configuration that filters alarms by a filter string.</summary>
    public interface IFilterSupport
    {
        /// <summary>The whole filter (SQL), sliced into its columns when set.</summary>
        string FilterSqlString { get; set; }

        /// <summary>Raised when the filter changes.</summary>
        event FilterStringChangedEventHandler FilterStringChanged;
    }
}
