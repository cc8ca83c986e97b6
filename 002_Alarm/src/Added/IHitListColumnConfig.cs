namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>The column configuration of a hit list.</summary>
    public interface IHitListColumnConfig
    {
    }
}
