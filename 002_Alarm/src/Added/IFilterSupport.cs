namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A configuration that filters alarms by a filter string.</summary>
    public interface IFilterSupport
    {
    }
}
