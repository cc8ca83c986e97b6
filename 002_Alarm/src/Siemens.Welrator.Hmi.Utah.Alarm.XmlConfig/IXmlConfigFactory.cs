namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>Creates the XML configurations of a screen item.</summary>
    public interface IXmlConfigFactory
    {
        /// <summary>The column of the given block, bound to the device's alarm text block of that block.</summary>
        IAlarmColumn CreateAlarmColumn(IAlarmColumnConfig parent, AlarmBlockID blockId);

        /// <summary>The block configuration of the screen item.</summary>
        IMessageBlockConfig CreateMessageBlockConfig(IHmiObject device, IHmiObject parent);

        /// <summary>A column configuration over the given block configuration.</summary>
        IAlarmColumnConfig CreateAlarmColumnConfig(IHmiObject device, IMessageBlockConfig parent);

        /// <summary>A column configuration over the given block configuration.</summary>
        IAlarmColumnConfig CreateAlarmColumnConfig(IMessageBlockConfig parent);
    }
}
