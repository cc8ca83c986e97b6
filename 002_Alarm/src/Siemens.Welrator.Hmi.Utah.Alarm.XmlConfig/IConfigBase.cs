namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System.Collections.Generic;
    using System.Xml;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An XML configuration: a list of elements that is read from and written to an XML document.</summary>
    public interface IConfigBase<T> : IList<T>
    {
        /// <summary>The configuration as XML.</summary>
        XmlDocument Config { get; set; }

        /// <summary>Reads the configuration from an XML string.</summary>
        void SetXmlString(string XMLString);

        /// <summary>Fills the configuration with the default elements of the device.</summary>
        void LoadInitState(IHmiObject device);
    }
}
