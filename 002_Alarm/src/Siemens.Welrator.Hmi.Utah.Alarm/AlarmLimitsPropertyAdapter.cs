/*
 * Adapts the LimitValue of an analog alarm limit to the property-adapter interface. It translates
 * between the stored Limit record and the editor's values: a ConstValue for constant limits and
 * the tag's core object for tag limits. Reads go through GetInternalLimitProperty and writes
 * through SetInternalLimitProperty, and every write then raises PropertyChanged.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    internal class AlarmLimitsPropertyAdapter : PropertyAdapterHelperBase
    {
        private IHmiAnalogAlarmLimit m_HmiAnalogAlarmLimit;
        private string m_PropertyName;

        /// <summary>
        /// Resolves the alarm limit from the given object before the name is checked; only
        /// "LimitValue" is accepted, and any other name throws ArgumentOutOfRangeException.
        /// </summary>
        public AlarmLimitsPropertyAdapter(object o, string name)
        {
            this.m_HmiAnalogAlarmLimit = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(HmiObjectConstants.GetCoreObjectFromObject(o, false)) as IHmiAnalogAlarmLimit;
            this.m_PropertyName = name;

            if (name != "LimitValue")
                throw new ArgumentOutOfRangeException("name", "is not recognized as a valid limit property");
        }

        /// <summary>
        /// Uses the same setter as PropertyValue, so the Limit is replaced and PropertyChanged is
        /// raised on this path as well.
        /// </summary>
        public override void SetValueWithoutCommand(object value)
        {
            PropertyValue = value;
        }

        public override object PropertyValue
        {
            get
            {
                return GetInternalLimitProperty();
            }
            set
            {
                SetInternalLimitProperty(value);

                // The event is raised only after the new Limit has been assigned, so a handler
                // that reads PropertyValue sees the new value.
                PropertyAdapterUpdateEventArgs propertyAdapterUpdateEventArgs = new PropertyAdapterUpdateEventArgs();
                propertyAdapterUpdateEventArgs.PropertyChangedReason = PropertyChangedReason.Default;
                propertyAdapterUpdateEventArgs.UpdateControlState = true;

                if (PropertyChanged != null)
                    PropertyChanged(this, propertyAdapterUpdateEventArgs);
            }
        }

        public override Type PropertyType
        {
            get { return typeof(Limit); }
        }

        public override string PropertyName
        {
            get { return m_PropertyName; }
        }

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        private object GetInternalLimitProperty()
        {
            object obj = null;

            // Limit types other than Constant and Tag give null.
            Limit val = m_HmiAnalogAlarmLimit.LimitValue;
            switch (val.LimitType)
            {
                case LimitType.Constant:
                    ConstValue cv = new ConstValue();
                    Limit limit = m_HmiAnalogAlarmLimit.LimitValue;
                    cv.Value = limit.Constant;
                    obj = cv;
                    break;
                case LimitType.Tag:
                    obj = m_HmiAnalogAlarmLimit.LimitValue.Tag.CoreObject;
                    break;
            }

            return obj;
        }

        private void SetInternalLimitProperty(object value)
        {
            // A fresh Limit is built and assigned whole, and the fields that do not apply are
            // cleared: a constant limit gets an empty tag handle and a tag limit gets an empty
            // constant.
            Limit val = new Limit();

            if (value is ConstValue)
            {
                ConstValue cv = (ConstValue)value;
                val.LimitType = LimitType.Constant;
                // The constant is stored as invariant-culture text, so a value of 1.5 is written
                // as "1.5" whatever the UI culture.
                val.Constant = Convert.ToString(cv.Value, System.Globalization.CultureInfo.InvariantCulture);
                val.Tag = HmiObjectHandle.Empty;
            }
            else if (value is Automation.ObjectFrame.ICoreObject)
            {
                val.LimitType = LimitType.Tag;
                val.Constant = String.Empty;
                val.Tag = HmiObjectConstants.GetHmiObjectHandleFromObject((Automation.ObjectFrame.ICoreObject)value);
            }
            else
            {
                // Null, or a value of any other type, resets the limit to LimitType.None.
                val.LimitType = LimitType.None;
                val.Constant = String.Empty;
                val.Tag = HmiObjectHandle.Empty;
            }

            m_HmiAnalogAlarmLimit.LimitValue = val;
        }
    }
}
