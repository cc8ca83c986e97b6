using System;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.AlarmServices;
using Siemens.Welrator.AlarmServices.Interfaces;
using Siemens.Welrator.AlarmServices.Interfaces.Alarms;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.AlarmServices.EventArgs;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Defines a adapter for the business logic specific for HMI alarms.
    /// It is used to hide the implementation of the special parts of PE controller alarm
    /// with types of alarms:
    /// -systems events
    /// -alarms
    /// 
    /// </summary>
    internal class PeControllerAlarmAdapter : HookObjectChangedEventsBase, IPeControllerAlarmAdapter
    {
        private ICoreObject m_CoreObject;
        private IContext m_Context;
        private IAlarm m_PeIAlarm;
        private IAlarmServices m_PeAlarmService;
        private IGetHmiCollection m_InstanceAlarms;
        private bool m_ReturnDefaults;

        private bool m_HookPeControllerAlarmEventsHooked;
        private bool m_ControllerAlarmEventsRegistered;
        private bool m_ControllerTextEventsRegistered;

        private IHmiObject m_Device;

        internal PeControllerAlarmAdapter(ICoreObject coreObject, IContext context, IHmiObject device)
        {
            // The device is handed on to the instance alarm collection built in InstanceAlarms.
            m_Device = device;

            // A null core object switches the adapter into default mode for its whole life. Every
            // getter then returns a fixed value (-1, 0, null, false or DateTime.MinValue) and
            // never touches the business logic. No events are hooked in this mode.
            if (null == coreObject)
            {
                m_ReturnDefaults = true;

            }
            else
            {
                m_CoreObject = coreObject;
            }

            m_Context = context;
        }

        #region IPeControllerAlarmAdapter Members

        
        /// <summary>
        /// Gets the Pe controller alarm core object.
        /// </summary>
        /// <value>The Pe controller alarm core object.</value>
        public ICoreObject PeControllerAlarm
        {
            get
            {
                return m_CoreObject;
            }
        }

        /// <summary>
        /// Gets the id of the controller alarm
        /// </summary>
        public int Id
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return -1;
                }
                else
                {
                    return (int)PeIAlarm.Id;
                }
            }
        }

        /// <summary>
        /// Gets the alarm class assigned to the controller alarm.
        /// </summary>
        public ICoreObject AlarmClass
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return null;
                }
                else
                {
                    if (null != PeIAlarm.AlarmClass)
                    {
                        return ((IBusinessLogicObject)PeIAlarm.AlarmClass).CoreObject;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

        }

        /// <summary>
        /// Gets the priority of the controller alarm
        /// </summary>
        public int Priority
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return -1;
                }
                else
                {
                    return PeIAlarm.Priority;
                }
            }
        }


        /// <summary>
        /// Gets a DateTime value of the time when the controller alarm was created
        /// </summary>
        public DateTime CreationTime
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // We need to convert the imported timestamp, which is UTC, to local time.
                    return PeIAlarm.CreationTime.ToLocalTime();
                }
            }
        }


        /// <summary>
        /// Gets a DateTime value of the time when the controller alarm was modified
        /// </summary>
        public DateTime ModifiedTime
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // We need to convert the imported timestamp, which is UTC, to local time.
                    return PeIAlarm.ModifiedTime.ToLocalTime();
                }
            }
        }

        /// <summary>
        /// Gets the runtime id of the controller alarm.
        /// </summary>
        public int IdAtRuntime
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return -1;
                }
                else
                {
                    return (int)PeIAlarm.IdAtRuntime;
                }
            }
        }

        /// <summary>
        /// Gets the acknowledgement group of the controller alarm.
        /// </summary>
        public int AcknowledgementGroup
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return 0;
                }
                else
                {
                    return PeIAlarm.AcknowledgementGroup;
                }
            }
        }

        /// <summary>
        /// Gets the kind of an controller alarm (alarm or event).
        /// </summary>
        public AlarmType AlarmType
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    // The AlarmType value whose underlying number is 0.
                    return 0;
                }
                else
                {
                    return PeIAlarm.AlarmType;
                }
            }
        }

        /// <summary>
        /// Gets an alarm s range.
        /// Returns -1 for a type alarm System Event (range not available!)
        /// </summary>
        public int AlarmSRange
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return -1;
                }
                else if (PeIAlarm.AlarmType == AlarmType.Alarm)
                {
                    return PeIAlarm.Range;
                }
                else
                {
                    return -1;
                }
            }
        }
	
        /// <summary>
        /// Gets the display class of the controller alarm.
        /// </summary>
        public int DisplayClass
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return -1;
                }
                else
                {
                    return PeIAlarm.DisplayClass;
                }
            }
        }

        /// <summary>
        /// Gets the name of the producer, which causes the controller alarm.
        /// This property is read-only.
        /// </summary>
        public ICoreText Producer
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return null;
                }
                else
                {
                    ICoreText producerText = null;

                    // The numeric producer is turned into a text by the service's data converter.
                    // The result is null when no alarm service can be obtained from the context.
                    if (null != PeAlarmService)
                    {
                        producerText = PeAlarmService.AlarmDataConverter.GetProducer(PeIAlarm.Producer);
                    }

                    return producerText;
                }
            }
        }

        /// <summary>
        /// Gets the ID of the producer.
        /// This property is read-only.
        /// </summary>
        public int ProducerId
        {
            get
            {
                // -1 in default mode or when no business logic object is available.
                int producerId = -1;

                if (!m_ReturnDefaults)
                {
                    if (null != PeIAlarm)
                    {
                        producerId = PeIAlarm.Producer;
                    }
                }

                return producerId;
            }
        }


        /// <summary>
        /// Gets whether the controller alarm triggers a report.
        /// </summary>
        public bool Report
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return false;
                }
                else
                {
                    return PeIAlarm.Report;
                }
            }
        }

        /// <summary>
        /// Gets the TechnologyObject Type
        /// </summary>
        public string TOType
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return null;
                }
                else
                {
                    // Non-System alarms and a missing attribute give an empty string. null comes
                    // only from default mode. The cast throws if the attribute holds a non-string
                    // value.
                    string toType = string.Empty;
                    if (AlarmType == AlarmType.System)
                    {
                        object o = PeIAlarm.GetExpandoAttribute("Simotion", "TypeName");
                        if (null != o)
                        {
                            toType = (string)o;
                        }
                    }
                    return toType;

                }
            }
        }

        /// <summary>
        /// Gets the TechnologyObject Guid
        /// </summary>
        public string TOGuid
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return null;
                }
                else
                {
                    // Same rules as TOType: empty string unless this is a System alarm carrying
                    // the attribute, and the cast requires a string.
                    string toGuid = string.Empty;
                    if (AlarmType == AlarmType.System)
                    {
                        object o = PeIAlarm.GetExpandoAttribute("Simotion", "RuntimeTypeId");

                        if (null != o)
                        {
                            toGuid = (string)o;
                        }
                    }
                    return toGuid;
                }
            }
        }


        /// <summary>
        /// Gets the id list of used text lists.
        /// </summary>
        public ICoreObjectCollection UsedTextLists
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return null;
                }
                else
                {
                    return PeIAlarm.TextCollection.UsedTextLists;
                }
            }
        }

        /// <summary>
        /// Gets the text from the collection specified as index and set the resolved Text of the controller alarm.
        /// </summary>
        /// <param name="index">The index of the text that is to be resolved.</param>
        /// <param name="languageId">The ID of the language that is being monitored in the current context.</param>
        /// <returns>The resolved text out of the controller alarm's text collection.</returns>
        public string GetControllerAlarmText(int index, string languageId)
        {
            if (m_ReturnDefaults)
            {
                return null;
            }
            else
            {
                // The CultureInfo constructor throws for a null or unknown language name. The
                // caller must pass a valid culture name such as "de-DE".
                CultureInfo cultureInfo = new CultureInfo(languageId);

                return PeIAlarm.TextCollection.GetText(index, cultureInfo);
            }
        }

        /// <summary>
        /// Gets the text from the collection specified as index and set the resolved Text of the controller alarm.
        /// Using runtime culture
        /// </summary>
        /// <param name="index">The index of the text that is to be resolved.</param>
        /// <returns>The resolved text out of the controller alarm's text collection.</returns>
        public string GetControllerAlarmText(int index)
        {
            if (m_ReturnDefaults)
            {
                return null;
            }
            else
            {
                string text = null;

                CultureInfo cultureInfo = Helper.GetDefaultRuntimeCulture(m_Context);

                // Returns null when the context provides no default runtime culture.
                if (null != cultureInfo)
                {
                    text = PeIAlarm.TextCollection.GetText(index, cultureInfo);
                }

                return text;
            }
        }

        /// <summary>
        /// Gets the collection of instance alarm
        /// </summary>
        public IGetHmiCollection InstanceAlarms
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return null;
                }
                else
                {
                    // The collection is built once, and only for alarms whose AlarmKind is Alarm.
                    // Other kinds always get null here. The test uses AlarmKind, not AlarmType as
                    // most other members do.
                    if (IsTypeAlarm && (null == m_InstanceAlarms))
                    {
                        // Creating linked object is done as CrlGetHmiCollection might also remove
                        // NotLinked HMI elements from the collection
                        m_InstanceAlarms = new LinkedHmiObjects(m_CoreObject, "InstanceAlarms", null, m_Device);
                    }

                    return m_InstanceAlarms;
                }
            }
        }


        /// <summary>
        /// Gets if the controller alarm is valid
        /// </summary>
        public bool IsControllerAlarmValid
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return false;
                }
                return !(PeIAlarm.IsInvalid);
            }
        }

        /// <summary>
        /// Gets if the controller alarm text is valid
        /// </summary>
        /// <param name="index">The index of the text that is to be checked.</param>
        /// <param name="cultureInfo">The culture info.</param>
        /// <returns>Whether text is valid.</returns>
        public bool IsAlarmTextValid(int index, CultureInfo cultureInfo)
        {
            if (m_ReturnDefaults)
            {
                return false;
            }
            return PeIAlarm.TextCollection.GetTextIsValid(index, cultureInfo);
        }

        /// <summary>
        /// Resolve keywords for system event.
        /// </summary>
        /// <param name="keyword">Text with keywords</param>
        /// <returns>text with replaced keywords</returns>
        public string ResolveKeyword(string keyword)
        {
            string resolvedKeyWord = string.Empty;

            // Only the exact, case-sensitive "$$CpuName$$" is resolved. Any other keyword yields
            // an empty string, not the input, and a null keyword throws.
            if (keyword.Equals("$$CpuName$$"))
            {
                // replace with CPU name, containing the system event
                // this keyword is only used in case of technological buidling 
                // blocks
                resolvedKeyWord = Helper.GetNameFromCoreObject(PeIAlarm.Target);
            }
            return resolvedKeyWord;
        }

        #endregion
       
        #region Private Properties

        /// <summary>
        /// ask for the type of the controller alarm, if it is of type Alarm
        /// </summary>
        public bool IsTypeAlarm
        {
            get
            {
                if (m_ReturnDefaults)
                {
                    return false;
                }
                else
                {
                    return (PeIAlarm.AlarmKind == AlarmKind.Alarm);
                }
            }
        }

        /// <summary>
        /// Gets the PE business logic alarm .
        /// </summary>
        private IAlarm PeIAlarm
        {
            get
            {
                if (null == m_PeIAlarm)
                {
                    // Resolved once through the alarm business logic factory and cached for the
                    // life of the adapter. The cast throws if the factory yields anything other
                    // than an IAlarm.
                    IBusinessLogicObject businessObj = ((IBusinessLogicConnector)m_CoreObject).GetBusinessLogic("Siemens.Welrator.AlarmServices.AlarmBusinessLogicFactory");

                    m_PeIAlarm = (IAlarm)businessObj;
                }
                return m_PeIAlarm;
            }
        }

        /// <summary>
        /// Gets the PE business logic alarm service
        /// </summary>
        private IAlarmServices PeAlarmService
        {
            get
            {
                // Fetched from the context on first use. A null result is not cached, so the
                // lookup runs again on the next call.
                if (null == m_PeAlarmService)
                {
                    m_PeAlarmService = Helper.GetAlarmService(m_Context);
                }
                return m_PeAlarmService;
            }
        }

        # endregion

        #region Hooking & Dispatching

        /// <summary>
        /// Hooks the all events of the UTAH object.
        /// </summary>
        protected override void HookEvents()
        {
            HookPeControllerAlarmEvents();
        }

        /// <summary>
        /// Detaches all events of the UTAH object
        /// </summary>
        protected override void UnHookEvents()
        {
            UnHookPeControllerAlarmEvents();
        }

        /// <summary>
        /// Hooks the Pe controller alarm events.
        /// </summary>
        private void HookPeControllerAlarmEvents()
        {
            // The hooked flag makes a second HookEvents call a no-op. Nothing is hooked in default
            // mode, because the core object is null there.
            if ((!m_HookPeControllerAlarmEventsHooked) && (null != m_CoreObject))
            {
                RegisterControllerAlarmChangedEvents();

                RegisterControllerTextChangedEvents();

                m_HookPeControllerAlarmEventsHooked = true;
            }
        }

        /// <summary>
        /// Unhooks the Pe controller alarm events.
        /// </summary>
        private void UnHookPeControllerAlarmEvents()
        {
            // Unhooking runs in reverse order of hooking: texts first, then the alarm property
            // events.
            if (m_HookPeControllerAlarmEventsHooked)
            {
                UnRegisterControllerTextChangedEvents();

                UnRegisterControllerAlarmChangedEvents();

                m_HookPeControllerAlarmEventsHooked = false;
            }
        }

        /// <summary>
        /// Fires the peController alarm changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs"/> instance containing the event data.</param>
        private void FirePeControllerAlarmChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // The single point where alarm and text changes leave this adapter as object-changed
            // events.
            this.FireObjectChangedEvent(sender, e);
        }


        /// <summary>
        /// Registers events for  controller alarm constant changed events.
        /// </summary>
        private void RegisterControllerAlarmChangedEvents()
        {
            // All eight property-change events share one handler, which forwards them as object
            // changes. RangeChanged is added only for AlarmType.Alarm, in line with AlarmSRange.
            if (!m_ControllerAlarmEventsRegistered)
            {
                PeIAlarm.AcknowledgementChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.AcknowledgementGroupChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.AlarmClassChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.DisplayClassChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.ModifiedTimeChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.NameChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.PriorityChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.ReportChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);

                if (PeIAlarm.AlarmType == AlarmType.Alarm)
                {
                    PeIAlarm.RangeChanged += new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                }

                m_ControllerAlarmEventsRegistered = true;
            }
        }

        /// <summary>
        /// Unregisters Controller Alarm events.
        /// </summary>
        private void UnRegisterControllerAlarmChangedEvents()
        {
            if (m_ControllerAlarmEventsRegistered)
            {
                // Removal with new delegate instances works because delegates compare equal by
                // target and method.
                PeIAlarm.AcknowledgementChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.AcknowledgementGroupChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.AlarmClassChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.DisplayClassChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.ModifiedTimeChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.NameChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.PriorityChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                PeIAlarm.ReportChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);

                // This repeats the AlarmType test from registration. Add and remove stay paired
                // only if the alarm type is the same at unhook time as at hook time.
                if (PeIAlarm.AlarmType == AlarmType.Alarm)
                {
                    PeIAlarm.RangeChanged -= new EventHandler<AlarmEventArgs>(PeControllerAlarmAdapter_ObjectChanged_EventHandler);
                }

                m_ControllerAlarmEventsRegistered = false;
            }
        }

        /// <summary>
        /// Handles the ObjectChanged event of the PE controller alarm.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs"/> instance containing the event data.</param>
        private void PeControllerAlarmAdapter_ObjectChanged_EventHandler(object sender, AlarmEventArgs e)
        {
            // Objectchanged event from controller alarm
            ObjectChangedEventArgs args;
            // The change is reported against the core object with attribute set id 0 and the
            // alarm's property name. The sender passed on is the business logic object, not the
            // core object.
            args = new ObjectChangedEventArgs(m_CoreObject, (AttributeSetId)0, e.PropertyName, null);
            this.FirePeControllerAlarmChangedEvent(sender, args);
        }

        /// <summary>
        /// Registers controller text events.
        /// </summary>
        private void RegisterControllerTextChangedEvents()
        {
            if (!m_ControllerTextEventsRegistered)
            {
                PeIAlarm.TextCollection.TextChanged += new EventHandler<TextEventArgs>(TextCollection_TextChanged);
                m_ControllerTextEventsRegistered = true;
            }
        }

        /// <summary>
        /// Unregisters controller text events.
        /// </summary>
        private void UnRegisterControllerTextChangedEvents()
        {
            if (m_ControllerTextEventsRegistered)
            {
                PeIAlarm.TextCollection.TextChanged -= new EventHandler<TextEventArgs>(TextCollection_TextChanged);
                m_ControllerTextEventsRegistered = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the TextCollection control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The <see cref="Siemens.Welrator.AlarmServices.EventArgs.TextEventArgs"/> instance containing event data.</param>
        private void TextCollection_TextChanged(object sender, TextEventArgs e)
        {
            ObjectChangedEventArgs args;
            // Each text index is mapped to its own property name, so listeners can tell which text
            // changed.
            args = new ObjectChangedEventArgs(m_CoreObject, (AttributeSetId)0, Helper.GetAlarmTextPropertyName(e.Index), null);
            this.FirePeControllerAlarmChangedEvent(sender, args);
        }
        #endregion
    }
}
