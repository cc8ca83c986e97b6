/*
 * Wraps a core enumerator so that each core object it yields is turned into a controller alarm
 * business logic object by the manager, in the context of the device. Depending on the base class
 * flags, the current item is that object's handle, the object itself, or its instance proxy.
 */
using System;
using System.Collections;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    internal class HmiControllerAlarmEnumerator<T> : CoreEnumeratorWrapper<T>
    {
        /// <summary>
        /// Must be a ControllerAlarmManager at run time, because GetCurrent casts it to that type
        /// to create objects.
        /// </summary>
        private IHmiObjects m_Manager;
        private IHmiDevice m_Device;

        /// <summary>
        /// Constructor for enumerating over all HmiControllerAlarms within the context of a device
        /// </summary>
        /// <param name="device">device containing all HmiControllerAlarms return the enumeration</param>
        internal HmiControllerAlarmEnumerator(IEnumerator coreEnumerator, Boolean returnHandles, IHmiObjects manager, IHmiDevice device)
            : base(coreEnumerator, returnHandles)
        {
            this.m_Manager = manager;
            this.m_Device = device;
        }

        /// <summary>
        /// Constructor for enumerating over all HmiControllerAlarms within the context of a device
        /// </summary>
        /// <param name="device">device containing all HmiControllerAlarms return the enumeration</param>
        internal HmiControllerAlarmEnumerator(IEnumerator coreEnumerator, Boolean returnHandles, Boolean returnBase, IHmiObjects manager, IHmiDevice device)
            : base(coreEnumerator, returnBase)
                
        {
            this.m_Manager = manager;
            this.m_Device = device;
        }

        protected override object GetCurrent()
        {
            // Reading the current item with no core enumerator attached throws instead of
            // returning null.
            if (null == this.CoreEnumerator)
            {
                throw new InvalidOperationException("No core enumerator attached.");
            }

            object current = null;
            ICoreObject coreObject = this.CoreEnumerator.Current as ICoreObject;

            // A current item that is null or not a core object yields null rather than an
            // exception.
            if (null != coreObject)
            {
                // ReturnHandles is checked first, so it wins when ReturnBase is also set.
                if (this.ReturnHandles)
                {
                    IHmiObject hmiObject = ((ControllerAlarmManager)this.m_Manager).CreateBusinessLogicObject(coreObject, this.Device) as IHmiObject;
                    // The created object must implement ICachedObject, or this cast throws.
                    current = ((ICachedObject)hmiObject).Handle;
                }
                else if (this.ReturnBase)
                {
                    current = ((ControllerAlarmManager)this.m_Manager).CreateBusinessLogicObject(coreObject, (IHmiObject)this.m_Device);
                }
                else
                {
                    // When neither flag is set, the caller receives the object's InstanceProxy
                    // instead of the object itself.
                    IHmiObject hmiObject = ((ControllerAlarmManager)this.m_Manager).CreateBusinessLogicObject(coreObject, (IHmiObject)this.m_Device) as IHmiObject;
                    current = hmiObject.InstanceProxy;
                }
            }

            return current;
        }
    }
}
