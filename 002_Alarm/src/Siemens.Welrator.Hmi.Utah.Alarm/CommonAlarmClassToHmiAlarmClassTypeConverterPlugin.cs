/*
 * Lets a property editor accept a handle to an AlarmClassData core object where an HMI alarm class
 * is expected. IsResponsibleForConvertFrom recognizes such handles and wraps them in a temporary
 * handle typed as HmiAlarmClass. ConvertFrom then finds the HMI object being edited and its
 * device, and gets or creates the associated HmiAlarmClass there. Converting back to another type
 * is not supported.
 */
using System;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.AlarmServices;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Alarm;
using System.ComponentModel;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public sealed class CommonAlarmClassToHmiAlarmClassTypeConverterPlugin : IHmiObjectHandleTypeConverterPlugin
    {
        bool IHmiObjectHandleTypeConverterPlugin.IsResponsibleForConvertFrom(
            ITypeDescriptorContext context,
            object value,
            out HmiObjectHandle convertedHandle)
        {
            convertedHandle = null;

            // The order of the && terms matters: the type test and the emptiness test guard the
            // CoreObject access.
            bool inputHandleValid = value is HmiObjectHandle &&
                                    !(((HmiObjectHandle)value).IsEmpty) &&
                                    ((HmiObjectHandle)value).CoreObject.IsTypeOf(typeof(AlarmClassData));

            if (inputHandleValid)
            {
                convertedHandle = new HmiTempHandle(
                   this,
                   context,
                   value,
                   typeof(HmiAlarmClass).FullName,
                   null,
                   null,
                   EnvironmentType.NullValue,
                   null,
                   false,
                   value.ToString());
            }

            // convertedHandle stays null whenever this returns false.
            return inputHandleValid;
        }

        bool IHmiObjectHandleTypeConverterPlugin.ConvertFrom(
                    ITypeDescriptorContext context,
                    object value,
                    out HmiObjectHandle handle)
        {
            return DoInnerConvert(context, value, out handle);
        }

        bool IHmiObjectHandleTypeConverterPlugin.ConvertTo(
            ITypeDescriptorContext context,
            out object value,
            HmiObjectHandle handle,
            Type destinationType)
        {
            value = null;

            //no converting to object handles is supported.

            return false;
        }

        /// <summary>
        /// Returns true only when a non-empty HmiAlarmClass handle was obtained. handle stays null
        /// when the edited object, its context or its device cannot be found, or when the value is
        /// not a non-empty AlarmClassData handle. context must not be null, because its Instance is
        /// read unconditionally.
        /// </summary>
        private bool DoInnerConvert(
            ITypeDescriptorContext context,
            object value,
            out HmiObjectHandle handle)
        {
            bool convertSucceded = false;

            handle = null;

            //get LHM
            var componentToChange = context.Instance as IHmiObject;

            // For design-time components that are not HMI objects themselves, the HMI object is
            // reached through the component's site when that site is an IUtahSite.
            if (componentToChange == null &&
                 context.Instance is IComponent)
            {
                var component = context.Instance as IComponent;

                if (component != null && component.Site != null)
                {
                    var hmiSite = (component.Site) as IUtahSite;

                    if (hmiSite != null)
                    {
                        componentToChange = hmiSite.HmiObject;
                    }
                }
            }

            if (componentToChange != null &&
                componentToChange.Context != null &&
                componentToChange.Device != null &&
                value is HmiObjectHandle)
            {
                HmiObjectHandle valueHandle = (HmiObjectHandle)value;
                IHmiObject device = componentToChange.Device;

                if (!HmiObjectHandle.IsNullOrEmpty(valueHandle))
                {
                    ICoreObject hmiActualObject = valueHandle.CoreObject;

                    if (hmiActualObject != null && hmiActualObject.IsTypeOf(typeof(AlarmClassData)))
                    {
                        // The alarm class is resolved on the edited object's device, so the result
                        // is that device's HmiAlarmClass for this AlarmClassData.
                        handle = HmiAlarmClass.GetOrCreateAssociatedHmiAlarmClass(device, hmiActualObject, false);

                        // Success is judged against HmiObjectHandle.Empty, not null, and the
                        // returned handle is written to the out parameter either way.
                        convertSucceded = HmiObjectHandle.Empty != handle;
                    }
                }
            }

            return convertSucceded;
        }
    }

}
