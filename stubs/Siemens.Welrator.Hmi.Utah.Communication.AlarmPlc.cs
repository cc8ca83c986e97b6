// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Communication): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Communication
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Framework;

    /// <summary>A connection of the HMI device to a PLC: the kinds of alarms its driver supports.</summary>
    public partial class HmiConnection : IHmiConnection
    {
        public PlcAlarmTypes SupportedAlarmType { get { return (PlcAlarmTypes)CoreTypes.Convert(CoreObject.GetAttributeValue("SupportedAlarmType"), typeof(PlcAlarmTypes)); } }
    }

    /// <summary>The communication part's manager: the business object of each connection of a device.</summary>
    [UtahManager]
    public partial class HmiConnectionManager : HmiObjectManager, IConnectionManager
    {
        public HmiConnectionManager()
            : base(typeof(HmiConnection))
        {
        }

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            return new HmiConnection();
        }

        /// <summary>The connection of the device whose partner is the PLC or an object below it.</summary>
        public HmiObjectHandle FindMatchingConnection(HmiObjectHandle device, ICoreObject partner)
        {
            foreach (IHmiObject connection in GetHmiObjectCollection(new MemberSelector(new TargetFilter(device.CoreObject), null)))
            {
                ICoreObject connectionPartner = ((IHmiConnection)connection).Partner;
                for (ICoreObject obj = partner; obj != null && connectionPartner != null; obj = obj.Parent)
                {
                    if (ReferenceEquals(obj, connectionPartner))
                    {
                        return connection.Handle;
                    }
                }
            }
            return null;
        }
    }
}
