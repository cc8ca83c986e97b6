/*
 * Manages HMI alarm groups as objects that update themselves from controller alarms, creating each
 * group's business logic through HmiAlarmGroup.CreateHmiAlarmGroup. Before it converts creation
 * parameters, it copies a "Subtype" string from the init data onto the parameters, so the base
 * conversion sees it. Before it returns the object collection, it builds nested HMI objects for
 * "AlarmGroup" from the controller alarms; an internal variant skips that step. Controller alarm
 * changes count only when they touch the AcknowledgementGroup attribute of IAlarmDataExt. For
 * those, each affected device's HmiControllerAlarm is told the previous value.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Alarm group manager based on ControllerAlarmDependentManager (self-updating hmiobjects)
    /// </summary>
    //-----------------------------------------------------------------------------
    [UtahManager]
    [UtahLocal]
    public class AlarmGroupManager : ControllerAlarmDependentManager
    {
        //-----------------------------------------------------------------------------
        public AlarmGroupManager()
            : base(typeof(HmiAlarmGroup))
        {
        }

        #region Stream-Methode - Category: Object-HMI_LogicObject-Version2

        //-----------------------------------------------------------------------------
        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            // Both data and device are ignored, so every group gets its logic from the same
            // factory call whatever core object or device it belongs to.
            return HmiAlarmGroup.CreateHmiAlarmGroup();
        }

        #endregion

        //-----------------------------------------------------------------------------
        /// <summary>
        /// DoConvertToCreateParams
        /// </summary>
        //-----------------------------------------------------------------------------
        protected override ICreateParams DoConvertToCreateParams(
            HmiObjectHandle parent,
            CreateHmiObjectParameterObject parameters)
        {
            // Parameter Checking
            if (null == parent)
            {
                // Both arguments are checked before parameters is touched, so a rejected call
                // changes nothing.
                throw new ArgumentNullException("parent");
            }

            if (null == parameters)
            {
                throw new ArgumentNullException("parameters");
            }

            // get possibly supplied SubType from init data!
            if (parameters.InitData != null)
            {
                // The "as string" cast turns a non-string entry into null, so that entry and an
                // empty string both leave the caller's SubType unchanged.
                string subTypeInfoString = parameters.InitData["Subtype"] as string;
                if (!string.IsNullOrEmpty(subTypeInfoString))
                {
                    // This writes into the caller's parameters object, so the change outlasts this
                    // call and is what the base conversion reads.
                    parameters.SubType = subTypeInfoString;
                }
            }

            // The base conversion runs only after the SubType override, so it builds the create
            // params from the final subtype.
            return base.DoConvertToCreateParams(parent, parameters);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// GetHmiObjectCollection
        /// </summary>
        //-----------------------------------------------------------------------------
        public override IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector)
        {
            // Create Nested HMI Objects only for HMI ONLY because they are created already on the first scan run because they are no nested objects
            Helper.CreateNestedHmiObjectsFromControllerAlarms(memberSelector, "AlarmGroup");

            // The nested objects are created first, so the base collection already contains the
            // groups derived from controller alarms.
            return base.GetHmiObjectCollection(memberSelector);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// GetHmiObjectCollection_WithoutControllerAlarmGroups
        /// </summary>
        //-----------------------------------------------------------------------------
        internal IHmiObjectCollection GetHmiObjectCollection_WithoutControllerAlarmGroups(IHmiObjectMemberSelector memberSelector)
        {
            // This calls the base collection directly and skips
            // CreateNestedHmiObjectsFromControllerAlarms, so it returns only objects that already
            // exist.
            return base.GetHmiObjectCollection(memberSelector);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// GetDefaultPreloadAttributeSetsFromBase
        /// </summary>
        //-----------------------------------------------------------------------------
        public IAttributeSetInfo[] GetDefaultPreloadAttributeSetsFromBase()
        {
            // This makes the protected base default preload attribute sets public, so callers get
            // the base result even where a subclass overrides that method.
            return base.GetDefaultPreloadAttributeSets();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// IsSimpleControllerAlarmChangedEventRelevant
        /// </summary>
        //-----------------------------------------------------------------------------
        protected override bool IsSimpleControllerAlarmChangedEventRelevant(ObjectChangedEventArgs e)
        {
            // A null event is reported as not relevant, and no exception is thrown.
            bool result = false;

            if (e != null)
            {
                // Both conditions must match: a change to AcknowledgementGroup in a different set,
                // or to another IAlarmDataExt attribute, returns false.
                if (e.AttributeSet.Name == "IAlarmDataExt" &&
                    e.Attribute == "AcknowledgementGroup")
                {
                    result = true;
                }
            }

            return result;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// OnSimpleControllerAlarmChanged
        /// </summary>
        //-----------------------------------------------------------------------------
        protected override void OnSimpleControllerAlarmChanged(List<IHmiObject> concernedDeviceList, ICoreObject simpleControllerAlarmInstance, ObjectChangedEventArgs e)
        {
            //Call HmiControllerAlarm.AlarmGroupIdChanged for each concerned device...
            if (concernedDeviceList != null && concernedDeviceList.Count > 0)
            {
                if (e != null)
                {
                    // This repeats the relevance filter, so the handler does nothing even if it is
                    // reached with an unrelated change.
                    if (e.AttributeSet.Name == "IAlarmDataExt" && e.Attribute == "AcknowledgementGroup")
                    {
                        if (simpleControllerAlarmInstance != null)
                        {
                            foreach (IHmiObject device in concernedDeviceList)
                            {
                                // The core alarm is resolved separately for each device; results
                                // that are not HmiControllerAlarm, or are null, are skipped.
                                HmiControllerAlarm peHmiAlarm = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(simpleControllerAlarmInstance, device) as HmiControllerAlarm;

                                if (peHmiAlarm != null)
                                {
                                    // Only the old acknowledgement group value is passed on; the
                                    // alarm object has to read the new value on its own.
                                    peHmiAlarm.AlarmGroupIdChanged(e.OldValue);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
