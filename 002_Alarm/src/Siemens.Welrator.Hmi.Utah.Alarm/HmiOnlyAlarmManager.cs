using System;
using System.ComponentModel;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Globalization;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// The object manager of alarm only exist in Hmi runtime.
    /// </summary>
    public abstract class HmiOnlyAlarmManager : HmiObjectManager, IReferenceCopied
    {
        /// <summary>
        /// Constructor of class HmiOnlyAlarmManager.
        /// </summary>
        public HmiOnlyAlarmManager(Type alarmType) : 
            base(alarmType)
        {
        }

        /// <summary>
        /// Try to fix and find the matching process value.
        /// Gets called by CRP Merger.
        /// </summary>
        /// <param name="sender">The sender which has the referenced object.</param>
        /// <param name="referencedObject">The referenced object.</param>
        /// <param name="fixedObject">The fixed referenced object.</param>
        /// <param name="merger">The project merger.</param>
        /// <returns>True if referenced object is set correctly.</returns>
        public bool CheckAndFixReference(object sender, object referencedObject, out object fixedObject, IProjectMerger merger)
        {
            // Result stays false, with fixedObject null, unless the reference is process value
            // data and an alarm logic object is found for the sender. True with a null fixedObject
            // means the reference was handled but no free process value was left.
            bool result = false;
            fixedObject = null;

            // Fix process value
            // In Add Scada device action, the returned fixedObject will set to process value attribute "ProcessValueTag" via CRP framework
            ICoreObject processValueData = referencedObject as ICoreObject;
            // Any other referenced object, including null, is not handled here.
            if (processValueData != null && processValueData.IsTypeOf(typeof(HmiProcessValueData)))
            {
                ICoreObject alarm = GetAlarmFromSender(sender);
                if (alarm != null)
                {
                    HmiOnlyAlarm alarmLogic = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(alarm) as HmiOnlyAlarm;
                    if (alarmLogic != null)
                    {
                        IHmiProcessValueAttributes procValue = processValueData.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                        if (procValue != null)
                        {
                            // The parent tells whether the referenced process value already
                            // belongs to the sender's alarm.
                            ICoreObject parent = procValue.CoreObject.GetParent();
                            if (alarmLogic.IsScadaDevice == true)
                            {
                                // On a SCADA device, a process value already owned by this alarm
                                // is left as is and false is returned.
                                if (alarm != parent)
                                {
                                    result = true;
                                    // A process value of this alarm already bound to the same tag
                                    // is reused, so a free one is taken only for a tag not yet
                                    // connected.
                                    fixedObject = alarmLogic.GetMatchingProcessValue(procValue.ProcessValueTag);
                                    if (fixedObject == null)
                                    {
                                        // Get free process value to connect
                                        IHmiProcessValue process = alarmLogic.GetNextFreeProcessValue();
                                        if (process != null)
                                        {
                                            SetTagToProcessValueViaPropertyDescriptor(process, procValue.ProcessValueTag);
                                            fixedObject = ((ICachedObject)process).CoreObject;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // If sender's alarm is same as referenced process value's parent, and the alarm is local alarm
                                // Remove all un-used process values, to ensure the identification of local alarm.
                                if ((sender is ICoreObject) && alarm == parent)
                                {
                                    // Clean-up runs before the free process value is picked, so
                                    // the pick sees the reduced list. Only a core object sender
                                    // (alarm text data) triggers it, never a property adapter.
                                    alarmLogic.RemoveUnusedProcessValues(true);
                                }
                                // True even when no free process value exists; fixedObject then
                                // stays null.
                                result = true;
                                // Get free process value to connect
                                IHmiProcessValue process = alarmLogic.GetNextFreeProcessValue();
                                if (process != null)
                                {
                                    SetTagToProcessValueViaPropertyDescriptor(process, procValue.ProcessValueTag);
                                    fixedObject = ((ICachedObject)process).CoreObject;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Set the TagHandle to property "ProcessValueTag" via corresponding PropertyDescriptor.
        /// </summary>
        /// <param name="processValue">The business logic object of process value.</param>
        /// <param name="tag">The tag core object to set.</param>
        private void SetTagToProcessValueViaPropertyDescriptor(IHmiProcessValue processValue, ICoreObject tag)
        {
            if (processValue != null)
            {
                // Empty is the fallback. A null tag, a missing descriptor or a converter result
                // that is not a handle all clear ProcessValueTag, because the assignment below
                // always runs.
                HmiObjectHandle handle = HmiObjectHandle.Empty;
                if (tag != null)
                {
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(processValue);
                    if (properties != null)
                    {
                        PropertyDescriptor property = properties["ProcessValueTag"];
                        if (property != null)
                        {
                            // Because the ProcessValueTag property is observable wrapped property
                            // The converter result will be TagHandle
                            HmiObjectHandle tagHandle = HmiObjectConstants.GetHandleFromCoreObject(tag);
                            // The tag is resolved by object name through the property's converter,
                            // in the context of this process value, with no culture.
                            object fixedRef = property.Converter.ConvertFrom(new HmiTypeDescriptorContext(processValue, property), null, tagHandle.ObjName);
                            HmiObjectHandle h = fixedRef as HmiObjectHandle;
                            if (h != null)
                            {
                                // If converter failed, the H is empty, could not find the matching tag.
                                if (h.IsEmpty)
                                {
                                    // An unresolved name becomes a textual reference under the
                                    // default tag parent, so the tag name is kept instead of
                                    // cleared.
                                    IHmiObjects tagManager = ManagerHost[TypeResolver.Tag];
                                    IHmiObject defaultTags = tagManager.GetDefaultParent(processValue);
                                    handle = ((ICachedObject)tagManager.CreateTextualReference(((ICachedObject)defaultTags).Handle, tagHandle.ObjName, null)).Handle;
                                }
                                else
                                {
                                    handle = h;
                                }
                            }
                        }
                    }
                }
                processValue.ProcessValueTag = handle;
            }
        }

        /// <summary>
        /// Get the alarm core object from senderinstance.
        /// </summary>
        /// <param name="sender">The sender which has the referenced object.</param>
        /// <returns>The alarm as ICoreObject.</returns>
        private ICoreObject GetAlarmFromSender(object sender)
        {
            ICoreObject result = null;
            if (sender != null)
            {
                // A core object sender yields an alarm only when it is alarm text data, whose
                // parent is the alarm. Any other core object gives null.
                if (sender is ICoreObject)
                {
                    // Get the alarm from alarm text data
                    if (((ICoreObject)sender).IsTypeOf(typeof(HmiTextData)))
                    {
                        result = ((ICoreObject)sender).GetParent();
                    }
                }
                else if (sender is IPropertyAdapter)
                {
                    IPropertyAdapter adapter = (IPropertyAdapter)sender;
                
                    // Try to get the alarm search up as the property owner.
                    IHmiObject owner = adapter.PropertyOwner as IHmiObject;
                    // If the owner is not an IHmiObject, the alarm is taken from the parent of the
                    // alarm text data the adapter exposes as ICoreText.
                    if (owner == null)
                    {
                        // If property owner isn't found, try to get the alarm via alarm text data business logic object
                        ICoreObject alarmTextDataCO = adapter.GetService(typeof(ICoreText)) as ICoreObject;
                        if (alarmTextDataCO != null)
                        {
                            IHmiObject alarmTextDataLogic = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(alarmTextDataCO);
                            if (alarmTextDataLogic != null)
                            {
                                HmiObjectHandle alarmHandle = alarmTextDataLogic.Parent;
                                if (!HmiObjectHandle.IsNullOrEmpty(alarmHandle))
                                {
                                    // Get wrapper object (style 1)
                                    owner = alarmHandle.GetHmiObject();
                                    if (owner == null)
                                    {
                                        // Try to get base object (style 2) to be compatible
                                        owner = alarmHandle.GetHmiBaseObject();
                                    }
                                }
                            }
                        }
                    }
                    // Null when neither the owner nor the text data parent could be resolved.
                    if (owner != null)
                    {
                        result = owner.CoreObject;
                    }
                }
            }

            return result;
        }
    }
}
