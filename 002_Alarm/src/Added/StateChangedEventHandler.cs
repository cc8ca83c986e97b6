namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>Reports a change of an element of an XML configuration: what changed and its new value.</summary>
    public delegate void StateChangedEventHandler(string stateName, object newValue);
}
