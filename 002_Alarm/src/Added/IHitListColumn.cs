namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A column of a hit list's column configuration.</summary>
    public interface IHitListColumn
    {
    }
}
