using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Defines the lightweight handle of a HMI controller alarm item.
    /// </summary>
    /// <remarks>
    /// The handle for a Hmi controller alarm is a pointer to the model object for a HmiControllerAlarm
    /// </remarks>
    public class HmiControllerAlarmHandle : HmiAlienHandle
    {
        /// <summary>
        /// Linked core alarm, fetched on first access and reused afterwards.
        /// </summary>
        private ICoreObject m_PeControllerAlarm;

        #region Construction

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="coreObject">The part engineering object.</param>
        /// <param name="hmiTypeFullName">The full type name of the HMI type associated with the part engineering object.</param>
        /// <param name="device">handle to the hmi device, to which the hmi controller alarm belongs</param>
        /// <exception cref="ArgumentNullException">if "coreObject" is null</exception>
        public HmiControllerAlarmHandle(ICoreObject coreObject, string hmiTypeFullName, IHmiObject device)
            : base(coreObject, hmiTypeFullName, device)
        {
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="coreObject">The part engineering object.</param>
        /// <exception cref="ArgumentNullException">
        ///  if "coreObject" is null
        ///</exception>
		/// <exception cref="ObjectDisposedException">
        /// if coreObject is not in a database or tree
        /// </exception>
        public HmiControllerAlarmHandle(ICoreObject coreObject)
            : this(coreObject, null, HmiObjectConstants.GetHmiDeviceFromCoreObject(coreObject))
        {
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the core object associated with current handle.
        /// This method is used for retrieving the core object lazily.
        /// </summary>
		/// <exception cref="InvalidOperationException">if core object is null</exception>
        protected override ICoreObject DoGetCoreObject()
        {
            // For HMI properties data, the handle stands for the linked core alarm instead of the
            // internal object. Every other object falls through to the base lookup.
            if (InternalCoreObject.IsTypeOf(typeof(ControllerAlarmHmiPropertiesData)))
            {
                // A null link result is not cached, so the lookup is retried on every call until
                // it resolves.
                if (null == m_PeControllerAlarm)
                {
                    m_PeControllerAlarm = InternalCoreObject.GetLinkedObject(ControllerAlarmHmiPropertiesData.CoreAlarmRelation);
                }

                return m_PeControllerAlarm;
            }
            else
                return base.DoGetCoreObject();
        }

        #endregion
    }
}
