namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes that alarms of SCADA devices keep in addition.</summary>
    public interface IHmiScadaAlarmAttributes
    {
    }
}
