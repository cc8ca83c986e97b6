/*
 * Declares a cache that stores and returns HMI controller alarms keyed by device and controller
 * alarm core object, and one controller alarm prototype per device.
 */
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    internal interface IHmiControllerAlarmCache
    {
        IHmiObject GetHmiControllerAlarm(IHmiObject device, ICoreObject peControllerAlarm);

        void AddHmiControllerAlarm(IHmiObject device, ICoreObject peControllerAlarm, IHmiObject hmiControllerAlarm);

        IHmiObject GetHmiControllerAlarmPrototype(IHmiObject device);

        void AddHmiControllerAlarmPrototype(IHmiObject device, IHmiObject hmiControllerAlarmPrototype);
    }
}
