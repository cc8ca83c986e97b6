using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using UtahObject = Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject;
using ObjectChangedEventArgs = Siemens.Welrator.Hmi.Utah.Common.Base.ObjectChangedEventArgs;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
        /// <summary>
        /// HmiObject enhancer handling relevant infrastructure like multiple property nitification, linked objects and more.
        /// You could use a the for model relevant objecct in a plattform independent way, which handles owndry changes, change events
        /// related to the one hooked and undo/redo enlisment, too
        /// </summary>
        public abstract class HmiObjectEnhancer : UtahObject
        {
            #region member

            /// <summary>
            /// Name of the Event that shows that an indivisual alarmtext was created in undo or redo operation
            /// </summary>
            private const string IndividualAlarmTextEvent = "AlarmText";

            /// <summary>
            /// Key of the text index map entry that corresponds to the individual alarm text
            /// </summary>
            private const string IndividualAlarmIndex = "1";

            /// <summary>
            /// Flag that indicates whether the Notification of the attribute was triggered on the item itself
            /// which leads to propagate the change on associated items
            /// </summary>
            private bool m_SelfCreatedEvent;

            /// <summary>
            /// Registered object to monitor for a linked property
            /// </summary>
            private IDictionary<string, IHmiObject> m_HookedLinkedObjects;

            /// <summary>
            /// Flag that indicates whether event hook is requested from outside
            /// </summary>
            private bool m_HookRequested;

            /// <summary>
            /// Flag that indicates whether the events are hooked
            /// </summary>
            private bool m_EventsHooked;

            /// <summary>
            /// Caching of the HmiAlarmAttributes interface
            /// </summary>
            private IHmiAlarmAttributes m_HmiAlarmAttributes;

            #endregion member

            #region Protectd methods

            /// <summary>
            /// If an inherited class needs to handle the 'multiple property notification enhancement', it
            /// should overwrite this method and return the appropriate information.
            /// </summary>
            /// <param name="propertyName"></param>
            /// <returns></returns>
            protected virtual PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
            {
                // Null or empty means the property has no dependent properties.
                return null;
            }

            /// <summary>
            /// Inherited class could use this method to notifiy other properties during a notification
            /// of a property (see OnPropertiesChanged). If 
            /// the affected property is set to String.empty (default behavior for PropertyNotificationInfo, AffectedCategory may be null.
            /// </summary>
            /// <param name="propertyName"></param>
            private void NotifyDependentProperties(string propertyName)
            {
                PropertyNotificationInfo[] dependentProperties = DoGetDependentProperties(propertyName);
                if (dependentProperties != null && dependentProperties.Length > 0)
                {
                    // while notifying one could change its data !!
                    m_SelfCreatedEvent = true;

                    foreach (PropertyNotificationInfo propertyNotificationInfo in dependentProperties)
                    {
                        // Empty names are skipped, and so is the property itself, so a property
                        // never re-notifies itself. A default-constructed PropertyNotificationInfo
                        // has a null name and is therefore ignored.
                        if (!String.IsNullOrEmpty(propertyNotificationInfo.PropertyName) && !propertyName.Equals(propertyNotificationInfo.PropertyName))
                        {
                            OnObjectChanged(propertyNotificationInfo.AffectedCategory, propertyNotificationInfo.PropertyName, null);
                        }
                    }

                    m_SelfCreatedEvent = false;
                }
            }

            /// <summary>
            /// Notifies the change and additionally notifies dependent properties, linked objects
            /// and texts restored by undo/redo.
            /// </summary>
            /// <param name="affectedCategory">Category affected by notification</param>
            /// <param name="propertyName">Name of the property changed</param>
            /// <param name="oldValue">Old value of the property</param>
            /// <param name="coreArgs">Argument of the underlying core object event</param>
            protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
            {
                base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);

                DoAdditionalNotificationStuff(affectedCategory, propertyName);

                DoAdditionalUndoRedoText(propertyName, oldValue, coreArgs);
            }

            /// <summary>
            /// Property for the HmiAlarmAttributes
            /// </summary>
            private IHmiAlarmAttributes HmiAlarmAttributes
            {
                get
                {
                    if (m_HmiAlarmAttributes == null)
                    {
                        // Cached after the first lookup. The cache is reset when the linked
                        // objects are released.
                        m_HmiAlarmAttributes = CoreObject.GetAttributeSet(typeof(IHmiAlarmAttributes)) as IHmiAlarmAttributes;
                    }
                    return m_HmiAlarmAttributes;
                }
            }

            /// <summary>
            /// Method adds individual alarm/HmiMessageText created by Undo/Redo mechanism to Plc Dependent hybrid object
            /// If the alarm added is at index 1 it would be makred as individual alarm
            /// Coremap corresponding to TextIndexMap in Infrastructure object cannot be compared directly as the coremap object here
            /// is same as core map created in the infrastructure
            /// </summary>
            /// <param name="propertyName">Name of the property</param>
            /// <param name="oldValue">Old value of the property</param>
            /// <param name="coreArgs">Argument which contains information about the action as undo or redo</param>
            private void DoAdditionalUndoRedoText(string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
            {
                // This runs only for undo/redo of TextIndexMap, and the property name is matched
                // case-insensitively. The map entries are passed on as names formed as "AlarmText"
                // + key. The entry keyed "1" is also passed as plain "AlarmText".
                if (coreArgs != null && coreArgs.CreatedDuringUndo && String.Compare(propertyName, "TextIndexMap", true, CultureInfo.InvariantCulture) == 0)
                {
                    CoreMap currentValue = HmiAlarmAttributes.TextIndexMap;
                    CoreMap oldCoreUMap = oldValue as CoreMap;
                    HmiOnlyAlarm alarm = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreArgs.Object) as HmiOnlyAlarm;
                    // If the old map has more entries, the keys missing from the current map are
                    // passed to the alarm and notified without an old value.
                    if (oldCoreUMap.Count > currentValue.Count)
                    {
                        CoreMap newAdded = CompareCoreMap(oldCoreUMap, currentValue);
                        foreach (DictionaryEntry dictEntry in newAdded)
                        {
                            alarm.DoAdditionalUndoRedoText(dictEntry.Key.ToString());
                            OnObjectChanged((string)dictEntry.Key, null);
                        }
                    }
                    else if (oldCoreUMap.Count < currentValue.Count)
                    {
                        // If the current map has more entries, the new keys are notified with
                        // their current text as the old value. The map value is used as the text
                        // index, so it must be a boxed int.
                        CoreMap removed = CompareCoreMap(currentValue, oldCoreUMap);
                        foreach (DictionaryEntry dictEntry in removed)
                        {
                            ICoreText individualText = (ICoreText)alarm.HmiOnlyAlarmTexts.GetDirectAccess((int)dictEntry.Value);
                            OnObjectChanged((string)dictEntry.Key, individualText);
                        }
                    }
                    else
                    {
                        // With equal counts, every current entry is passed to the alarm and
                        // notified.
                        CoreMap converted = ConvertCoreMap(currentValue);
                        foreach (DictionaryEntry dictEntry in converted)
                        {
                            alarm.DoAdditionalUndoRedoText(dictEntry.Key.ToString());
                            OnObjectChanged((string)dictEntry.Key, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Method Compares the two coreMaps to return text which is present in CoreMap1 but not present in CoreMap2
            /// </summary>
            /// <param name="CoreMap1"></param>
            /// <param name="CoreMap2"></param>
            /// <returns></returns>
            private CoreMap CompareCoreMap(CoreMap CoreMap1, CoreMap CoreMap2)
            {
                CoreMap result = new CoreMap();
                foreach (DictionaryEntry value in CoreMap1)
                {
                    if (!CoreMap2.Contains(value.Key))
                    {
                        if (String.Equals(value.Key.ToString(), IndividualAlarmIndex, StringComparison.InvariantCulture))
                        {
                            result[IndividualAlarmTextEvent] = value.Value;
                        }
                        // Example: a map {1→7, 3→9} yields "AlarmText"→7, "AlarmText1"→7 and
                        // "AlarmText3"→9. Only key "1" produces the extra "AlarmText" entry.
                        result[IndividualAlarmTextEvent + value.Key] = value.Value;
                    }
                }
                return result;
            }

            /// <summary>
            /// This method converts Coremap having keys as integer to coremap having key as string.
            /// The entry with index 1 corresponds to AlarmText, and every entry is also added
            /// as AlarmText followed by its index.
            /// </summary>
            /// <param name="CoreMap1"></param>
            /// <returns></returns>
            private CoreMap ConvertCoreMap(CoreMap CoreMap1)
            {
                CoreMap result = new CoreMap();
                foreach (DictionaryEntry value in CoreMap1)
                {
                    if (String.Equals(value.Key.ToString(), IndividualAlarmIndex, StringComparison.InvariantCulture))
                    {
                        result[IndividualAlarmTextEvent] = value.Value;
                    }
                    result[IndividualAlarmTextEvent + value.Key] = value.Value;
                }
                return result;
            }

            /// <summary>
            /// Additional notification action for linked objects
            /// </summary>
            /// <param name="affectedCategory">Category affected by notification</param>
            /// <param name="propertyName">Name of the property changed</param>
            private void DoAdditionalNotificationStuff(AffectedCategories affectedCategory, string propertyName)
            {
                // Dependent and linked-object handling runs only while a change listener is
                // hooked. It is skipped for notifications this class raises itself.
                if (!m_SelfCreatedEvent && m_HookRequested)
                {
                    NotifyDependentProperties(propertyName);
                    UpdateHookedLinkedObjectsDictionary(propertyName);
                }
            }

            #endregion Protectd methods

            #region Overidden methods

            /// <summary>
            /// Overridden per default inherited class could overwrite this implementation to do specific
            /// implementation independent from OnChangedEventListenerStateChanged in OnChangedEvent
            /// </summary>
            public override void OnChangedEventListenerStateChanged(bool hooked)
            {
                base.OnChangedEventListenerStateChanged(hooked);
                if (hooked)
                {
                    // m_HookRequested is set before hooking so later changes are processed; it is
                    // cleared on unhook.
                    m_HookRequested = true;
                    HookEventsInternal();
                }
                else
                {
                    m_HookRequested = false;
                    UnHookEventsInternal();
                }
            }

            #endregion Overridden methods

            #region Virtual Methods : responding to linked Object enhancer

            /// <summary>
            /// Inherited class will call this method during OnChangedEventListener state changed, 
            /// if the hook is requested (from the IHmiObject (HmiObject)).
            /// If the event is already hooked, an additional call will do nothing at all.
            /// This method calls the InitializeHookedLinkedObjectsDictionary() for (un)hanling 
            /// the registered linked proeprties. Inherited class could implement additonal stuff by overwriting this method and calling 
            /// the base.HookEventsInternal().
            /// </summary>
            protected virtual void HookEventsInternal()
            {
                // Hooking is idempotent; a second request does nothing until an unhook.
                if (!m_EventsHooked)
                {
                    InitializeHookedLinkedObjectsDictionary();

                    m_EventsHooked = true;
                }
            }

            /// <summary>
            /// Calls the ReleaseHookedLinkedObjectsDictionary to unHook container dictionary with events registsred for IHmiObject,
            /// representing a linked proeprty. Inherited class could overwrite this method to implement additional stuff and call
            /// base.UnHookEventsInternal().
            /// </summary>
            protected virtual void UnHookEventsInternal()
            {
                if (m_EventsHooked)
                {
                    ReleaseHookedLinkedObjectsDictionary();

                    m_EventsHooked = false;
                }
            }

            /// <summary>
            /// This will hook to all monitored properties
            /// </summary>
            void InitializeHookedLinkedObjectsDictionary()
            {
                string[] propertyNameList = DoGetPropertiesRespondingToLinkedObjectChanges();

                if (propertyNameList != null)
                {
                    foreach (string propertyName in propertyNameList)
                    {
                        // Seeds the key with null first. UpdateHookedLinkedObjectsDictionary only
                        // tracks keys already present, and then subscribes to the current linked
                        // object.
                        HookedLinkedObjects[propertyName] = null;
                        UpdateHookedLinkedObjectsDictionary(propertyName);
                    }
                }
            }

            /// <summary>
            /// This releases the HookedLikedObject Dictionary
            /// </summary>
            void ReleaseHookedLinkedObjectsDictionary()
            {
                if (m_HookedLinkedObjects != null)
                {
                    IHmiObject associatedObject = null;
                    foreach (KeyValuePair<string, IHmiObject> kvp in m_HookedLinkedObjects)
                    {
                        associatedObject = kvp.Value;
                        if (associatedObject != null)
                        {
                            ((IHmiObjectEvents)associatedObject).ObjectChangedEvent -= this.MonitoredLinkedObject_ObjectChangedEvent;
                        }
                    }
                    // Dropping the dictionary makes the next hook rebuild it from the current
                    // property values. The cached attribute set is refetched lazily as well.
                    m_HookedLinkedObjects = null;
                    m_HmiAlarmAttributes = null;
                }
            }

            /// <summary>
            /// This methods gets the HmiObject from a given Property name
            /// </summary>
            /// <param name="propertyName">The property for which the HmiObject is required</param>
            /// <returns>The IHmiObject corresponding to the given property and null if property does not return this HmiObject</returns>
            IHmiObject GetHmiObjectFromProperty(string propertyName)
            {
                IHmiObject hmiObject = null;
                PropertyResults items = PropertyResults.InvalidPropertyName;
                object result = ((IPropertyAccess)this).GetProperty(propertyName, out items);
                // Only an OK HmiObjectHandle result gives a linked object. Any other result gives
                // null, which unsubscribes from the previous object.
                if (items == PropertyResults.OK && result is HmiObjectHandle)
                {
                    hmiObject = ((HmiObjectHandle)result).GetHmiBaseObject();
                }
                return hmiObject;
            }

            /// <summary>
            /// For the registered properties in DoGetPropertiesRespondingToLinkedObjectChanges, this method will determine the
            /// associated HmiObject and register for the events.
            /// </summary>
            /// <returns>List of property names for which this enhanced object is interested in
            /// </returns>
            protected virtual string[] DoGetPropertiesRespondingToLinkedObjectChanges()
            {
                // Null means no property follows linked-object changes.
                return null;
            }

            /// <summary>
            /// This method monitors the properties registered in DoGetPropertiesRespondingToLinkedObjectChanges for changes and updates
            /// the dictionary HookedLinkedObject, which in turn updates the registered events.
            /// </summary>
            /// <param name="propertyName">Name of the property for which the sender should be monitored</param>
            void UpdateHookedLinkedObjectsDictionary(string propertyName)
            {
                if (!String.IsNullOrEmpty(propertyName))
                {
                    // Properties not returned by DoGetPropertiesRespondingToLinkedObjectChanges
                    // are never monitored.
                    if (HookedLinkedObjects.ContainsKey(propertyName))
                    {
                        IHmiObject oldSender = HookedLinkedObjects[propertyName];
                        IHmiObject newSender = GetHmiObjectFromProperty(propertyName);
                        // Resubscribes only when the linked object changes by reference. This
                        // keeps a single handler per linked object.
                        if (oldSender != newSender)
                        {
                            if (oldSender != null)
                            {
                                ((IHmiObjectEvents)oldSender).ObjectChangedEvent -= this.MonitoredLinkedObject_ObjectChangedEvent;
                            }
                            if (newSender != null)
                            {
                                ((IHmiObjectEvents)newSender).ObjectChangedEvent += this.MonitoredLinkedObject_ObjectChangedEvent;
                            }
                            HookedLinkedObjects[propertyName] = newSender;
                        }
                    }
                }
            }

            /// <summary>
            /// Hndler for events generated from monitored IHmiObject.
            /// </summary>
            /// <param name="sender">Not used</param>
            /// <param name="e"> Not needed</param>
            void MonitoredLinkedObject_ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
            {
                // Changes made by undo/redo, or arriving after deletion, are not forwarded.
                if (!IsDeleted && !e.CreatedDuringUndo)
                {
                    IHmiObject hmiobjectSender = sender as IHmiObject;
                    if (hmiobjectSender != null)
                    {
                        // Prevents the forwarded notifications from re-running dependent and
                        // linked-object processing. One sender can be registered under several
                        // properties, and each of them is notified.
                        m_SelfCreatedEvent = true;

                        foreach (KeyValuePair<string, IHmiObject> kvp in HookedLinkedObjects)
                        {
                            if (kvp.Value == hmiobjectSender)
                            {
                                // the given sender is a registered for kvp.Key
                                // so there could be a connection to the controller which could have changed silently
                                string linkedObjectRelatedProperty = kvp.Key;
                                if (!String.IsNullOrEmpty(linkedObjectRelatedProperty))
                                {
                                    OnObjectChanged(AffectedCategories.SimpleProperty, linkedObjectRelatedProperty, null);
                                }
                            }
                        }

                        m_SelfCreatedEvent = false;
                    }
                }
            }

            /// <summary>
            /// Lazy Property for Dictionary tha takes in strings and HmiObjects
            /// </summary>
            private IDictionary<string, IHmiObject> HookedLinkedObjects
            {
                get
                {
                    if (m_HookedLinkedObjects == null)
                    {
                        m_HookedLinkedObjects = new Dictionary<string, IHmiObject>();
                    }
                    return m_HookedLinkedObjects;
                }
            }

            #endregion Virtual methods

            /// <summary>
            /// Struct to encapsunare implicit notification for dependent properties
            /// </summary>
            protected internal struct PropertyNotificationInfo
            {
                /// <summary>
                /// PropertyNotificationInfo initialized by the PropertyName
                /// </summary>
                /// <param name="propertyName">Property name to notification happen</param>
                /// <returns>new instance of the HmiObjectEnhancer.PropertyNotificationInfo</returns>
                public PropertyNotificationInfo(string propertyName) : this(propertyName, AffectedCategories.SimpleProperty)
                {
                    
                }
            
                /// <summary>
                /// PropertyNotificationInfo constructor with parameters
                /// </summary>
                /// <param name="propertyName">name of the property</param>
                /// <param name="affectedCategory">The category affected</param>
                /// <returns>new instance of the HmiObjectEnhancer.PropertyNotificationInfo</returns>
                public PropertyNotificationInfo(string propertyName, AffectedCategories affectedCategory)
                {
                    // The one-argument constructor uses SimpleProperty as the affected category.
                    m_PropertyName = propertyName;
                    m_AffectedCategory = affectedCategory;
                }

                string m_PropertyName;
                AffectedCategories m_AffectedCategory;

                /// <summary>
                /// Initiates Notification for the property name
                /// </summary>
                public string PropertyName
                {
                    get { return m_PropertyName; }
                    set { m_PropertyName = value; }
                }

                /// <summary>
                /// Initiates Notification for the affected category of the property
                /// </summary>
                public AffectedCategories AffectedCategory
                {
                    get { return m_AffectedCategory; }
                    set { m_AffectedCategory = value; }
                }
            
            }
        }
    
}
