/*
 * Handle for a common alarm class core object that reports HmiObjectForCommonAlarmClass as its HMI
 * type, and creates that object on first request and keeps it for later calls.
 */
using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	/// <summary>
	/// This class provides the implementation of IHmiObjectHandle.
	/// </summary>
	public class HmiObjectHandleForCommonAlarmClass : HmiObjectHandle
	{
		/// <summary>
		/// Constructs the HmiObjectHandleForCommonAlarmClass object.
		/// </summary>
		public HmiObjectHandleForCommonAlarmClass(ICoreObject coreObject) : base(coreObject)
		{
		}

        /// <inheritdoc />
		protected override string InternalGetHmiTypeFullName()
		{
            return typeof(HmiObjectForCommonAlarmClass).FullName;
		}

        /// <inheritdoc />	
        public override Type HmiType
        {
            get
            {
                return typeof(HmiObjectForCommonAlarmClass);
            }
        }

        /// <inheritdoc />
        public override IHmiObject GetHmiObject()
        {
            // The object is created only once a core object exists, so with no core object the
            // method returns null. ObjectLoaded(true) runs only when the cached object is first
            // made.
            if (this.hmiObject == null && CoreObject != null)
            {
                this.hmiObject = new HmiObjectForCommonAlarmClass(CoreObject);
                ((HmiObject)this.hmiObject).ObjectLoaded(true);
            }
            return this.hmiObject;
        }

        /// <inheritdoc />		
        public override IHmiObject GetHmiBaseObject()
        {
            // The base object and the HMI object are the same cached instance.
            return this.GetHmiObject();
        }
		
		private IHmiObject hmiObject = null;
	}
}
