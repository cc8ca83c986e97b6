namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A column that a filter string can name.</summary>
    public interface IFilterColumn
    {
    }
}
