namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>Reports a change of an element of an XML configuration: what changed (a tag) and the id it concerns.</summary>
    public delegate void StateChangedEventHandler(string invokerTag, int invokerID);
}
