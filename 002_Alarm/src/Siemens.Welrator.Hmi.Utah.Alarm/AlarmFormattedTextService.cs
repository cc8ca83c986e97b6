/*
 * Implements the alarm formatted-text service by passing process-value naming, creation and
 * text-block lookup straight on to Helper, and adds one piece of its own logic,
 * BindReferencedObject. That method walks an alarm's numbered process-value properties, which it
 * reaches by reflection through the names that GetProcessValuePropertyName produces. It attaches a
 * referenced object to the first slot that has no tag yet, and creates the process-value object
 * when the slot has none. MaxNumberOfProcessValues limits that walk to slots 0 to 9.
 */
using System.Reflection;

using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
//IIIIIIIIIIIIIIII   Start of IAlarmFormattedTextService Implementation     IIIIIIIIIIIIIIIIIIIII 
internal class AlarmFormattedTextService : IAlarmFormattedTextService
    {
        public string GetProcessValuePropertyName(int i)
        {
            return Helper.GetProcessValuePropertyName(i);
        }

        public string GetProcessValuePropertyNameFromBlockId(AlarmTextBlockIds id)
        {
            return Helper.GetProcessValuePropertyNameFromBlockId(id); 
        }

        public ICoreObject CreateHmiProcessValueObject(ICoreContext context,
                                                       ICoreObject relatedAlarm,
                                                       string processValuePropertyName)
        {
            return Helper.CreateHmiProcessValueObject(context, relatedAlarm, processValuePropertyName);
        }

        public IHmiObjectCollection GetAlarmTextBlocks(IContext context,
                                                       ICoreObject currentTarget,
                                                       string alarmTextBlockProcessValueSubTypeName)
        {
            return Helper.GetAlarmTextBlocks(context, currentTarget, alarmTextBlockProcessValueSubTypeName);
        }

        /// <summary>
        /// Fixed count of process-value slots per alarm; BindReferencedObject tries indexes 0
        /// through this value minus one.
        /// </summary>
        public int MaxNumberOfProcessValues
        {
            get { return 10; }
        }

        public string ValueToDisplaySuffix
        {
            get { return "_ValueToDisplay"; }
        }

        /// <summary>
        /// Returns the core object of the process value that now carries referencedObject, or null
        /// when no slot was free, meaning every slot property is missing from the alarm's runtime
        /// type or already holds a tagged process value. The loop condition stops at the first slot
        /// it fills, so one call binds at most one slot.
        /// </summary>
        public ICoreObject BindReferencedObject(ICoreObject referencedObject, IHmiOnlyAlarm relatedHmiAlarm)
        {
            ICoreObject newProcessValueObject = null;
            for (
                int currentProcessValueProperty = 0;
                newProcessValueObject == null && currentProcessValueProperty < MaxNumberOfProcessValues;
                currentProcessValueProperty++
            )
            {
                // Iterate through process values
                string processValueCorePropertyName = GetProcessValuePropertyName(currentProcessValueProperty);
                // The property is looked up on the runtime type, so an alarm type without the
                // property for this index skips that slot rather than failing.
                PropertyInfo processValueProperty = (relatedHmiAlarm).GetType().GetProperty(processValueCorePropertyName);
                // In case we might not be a deriving form the specific HmiAlarm class...
                if (processValueProperty != null)
                {
                    HmiObjectHandle handle = processValueProperty.GetValue(relatedHmiAlarm, null) as HmiObjectHandle;
                    // A null or empty handle means no process-value object exists for this slot
                    // yet: one is created under the alarm's core object, given the tag, and its
                    // handle is written back into the alarm property. The alarm must implement
                    // ICachedObject for the casts below.
                    if (HmiObjectHandle.IsNullOrEmpty(handle))
                    {
                        // We need the ProcessValue, but it is not created until now.
                        // We must(!) do it now (no customer event!), because the customer 
                        // may assume that the associated ProcessValue must be filled.
                        newProcessValueObject = CreateHmiProcessValueObject(
                            ((ICachedObject)relatedHmiAlarm).CoreObject.Context, ((ICachedObject)relatedHmiAlarm).CoreObject, processValueCorePropertyName);

                        // Apply referencedObject as property
                        IHmiProcessValueAttributes hmiProcessValueAttributes =
                            (IHmiProcessValueAttributes)newProcessValueObject.GetAttributeSet(typeof(IHmiProcessValueAttributes));
                        // In this branch the tag is assigned the core object itself, while the
                        // update branch below assigns a handle built from it.
                        hmiProcessValueAttributes.ProcessValueTag = referencedObject;

                        // Set relation of core alarm to process value object structure.
                        processValueProperty.SetValue(relatedHmiAlarm, HmiObjectConstants.GetHandleFromCoreObject(newProcessValueObject), null);
                    }
                    else if (handle != null)
                    {
                        //we are updating an existing ProcessValue
                        IHmiProcessValue processValue = handle.GetHmiBaseObject() as IHmiProcessValue;
                        if ( processValue != null)
                        {
                            // An existing process value is reused only if its tag is still empty;
                            // a tagged one is left untouched and the loop moves on to the next
                            // index.
                            if (HmiObjectHandle.IsNullOrEmpty(processValue.ProcessValueTag))
                            {
                                newProcessValueObject = handle.CoreObject;

                                // Apply referencedObject as property value
                                processValue.ProcessValueTag = HmiObjectConstants.GetHandleFromCoreObject(referencedObject);
                            }
                        }
                    }
                }
            }
            return newProcessValueObject;
        }

     }
//IIIIIIIIIIIIIIII   End of IAlarmFormattedTextService Implementation     IIIIIIIIIIIIIIIIIIIII 
}
