namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The device proxy of an object that keeps its properties in a property table (screens and screen items).</summary>
    public abstract class DeviceProxyIPropertyTable : DeviceProxy
    {
        /// <summary>
        /// The table doubles as the base object. A table that is not an IHmiObject leaves that
        /// object null.
        /// </summary>
        protected DeviceProxyIPropertyTable(IPropertyTable propertyTable)
            : base(propertyTable as IHmiObject)
        {
            PropertyTable = propertyTable;
        }

        /// <summary>The property table of the object.</summary>
        protected IPropertyTable PropertyTable { get; private set; }
    }
}
