using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// This handle will be retrieved from the CoreObjects PEControllerAlarm.
    /// </summary>
	internal class HmiObjectHandleForControllerAlarm : HmiObjectHandle, IComparable
    {
        private IHmiObject m_HmiControllerAlarm;
        
        /// <summary>
        /// The HmiObjectHandle
        /// </summary>
        /// <param name="hmiControllerAlarm">HMI Controller Alarm</param>
		/// <param name="coreObject">type alarm object are stored under group Alarms</param>
        /// <param name="hmiTypeFullName">The full type name of the HMI type associated with the CoreObjects ControllerAlarm.</param>
        internal HmiObjectHandleForControllerAlarm(IHmiObject hmiControllerAlarm, ICoreObject coreObject, string hmiTypeFullName)
            : base(coreObject, hmiTypeFullName)
        {
            m_HmiControllerAlarm = hmiControllerAlarm;
        }

        #region Public Properties

        /// <summary>
        /// Gets the base business logic object.
        /// </summary>
        /// <returns>The base business logic object.</returns>
        public override IHmiObject GetHmiBaseObject()
        {
            return m_HmiControllerAlarm;
        }

        /// <summary>
        /// Gets the proxy of the business logic object.
        /// </summary>
        /// <returns>The proxy of the business logic object.</returns>
        public override IHmiObject GetHmiObject()
        {
            // Requires a non-null alarm; unlike GetHmiBaseObject, this dereferences it.
            return m_HmiControllerAlarm.Proxy;
        }

        /// <summary>
        /// Determines whether the business logic object instantiated (i.e. the instance
        /// of the business logic object has been created).
        /// </summary>
        public override bool IsHmiObject
        {
            get
            {
                // The handle wraps an HMI object passed in at construction, so it reports true
                // without checking it.
                return true;
            }
        }

        #endregion // Public Properties

        #region Operators

        /// <summary>
        /// Compares the specified object to the current HmiObjectHandle.
        /// </summary>
        /// <param name="o">An object to compare with this instance or a null reference.</param>
        /// <returns>True if the specified object is equal to the current instance; otherwise, false.</returns>
        public override bool Equals(object o)
        {
            bool isEquals = false;
            // Delegates to ==, so only another HmiObjectHandleForControllerAlarm can be equal;
            // other HmiObjectHandle types never are.
            if (o is HmiObjectHandleForControllerAlarm)
            {
                isEquals = (this == (HmiObjectHandleForControllerAlarm)o);
            }
            return isEquals;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current instance.</returns>
        public override int GetHashCode()
        {
            // Kept consistent with ==: equal handles share the same base object and so the same
            // hash. All handles with a null base object hash alike and are then told apart by type
            // name.
            if (null == m_HmiControllerAlarm)
            {
                return (string.Empty).GetHashCode();
            }
            else
            {
                return m_HmiControllerAlarm.GetHashCode();
            }
        }
		

        /// <summary>
        /// Defines the equality operator for HmiObjectHandleForControllerAlarm objects.
        /// </summary>
        public static bool operator ==(HmiObjectHandleForControllerAlarm handle1, HmiObjectHandleForControllerAlarm handle2)
        {
            bool isEqual = false;

            // Examine whether both parameters are not null.
            if (null != (object)handle1 && null != (object)handle2)
            {
                // Test whether the values of the underlying IDs are equal.
                if (handle1.GetHmiBaseObject() == handle2.GetHmiBaseObject())
                {
                    // Both base objects are null, so the reference check alone says nothing. The
                    // handles are equal only if their HMI type names match ordinally.
                    if (null == handle1.GetHmiBaseObject())
                    {
                        if (string.CompareOrdinal(handle1.HmiTypeFullName, handle2.HmiTypeFullName) == 0)
                        {
                            isEqual = true;
                        }
                    }
                    else
                    {
                        // Same non-null base object: the type names are not compared.
                        isEqual = true;
                    }
                }
            }
            else
            {
                // At least one side is null: equal only when both are.
                isEqual = object.Equals(handle1, handle2);
            }

            return isEqual;
        }

        /// <summary>
        /// Defines the inequality operator for HmiObjectHandleForControllerAlarm objects.
        /// </summary>
        public static bool operator !=(HmiObjectHandleForControllerAlarm handle1, HmiObjectHandleForControllerAlarm handle2)
        {
            // Defined through == so both operators always agree.
            return !(handle1 == handle2);
        }

        #endregion
            
    }
}
