namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>An alarm of the controller (PLC) as the HMI device shows it.</summary>
    public interface IHmiControllerAlarm
    {
    }
}
