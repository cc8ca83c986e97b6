/*
 * Wraps an alarm class core object and exposes its name, display name, acknowledgement flag and
 * id. Reads go straight to attribute sets that are fetched on first use and then cached. Writes
 * are allowed only for HMI-only alarm classes and go through the class's business logic object.
 * Other writes throw NotSupportedException. Changes to the core object, and text changes of its
 * display name, are passed on through the base class's ObjectChangedEvent. That base class hooks
 * them when the first listener subscribes and unhooks them when the last one leaves.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.AlarmServices.Interfaces;
    using Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses;
    using Siemens.Welrator.AlarmServices.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

    internal class PeAlarmClassObjectAdapter : HookObjectChangedEventsBase, IPeAlarmClassObjectAdapter
    {
        /// <summary>
        /// This flag sets the mode: when true, setters work and Id reads the local Id; when false,
        /// setters throw and Id reads GlobalId.
        /// </summary>
        private bool m_HmiOnlyAlarmClass;
        /// <summary>
        /// This stays null unless the constructor's type check passes, and then every lazy
        /// attribute getter returns null.
        /// </summary>
        private ICoreObject m_PeAlarmClassCoreObject;
        /// <summary>
        /// This is a lazily filled cache, like the other attribute-set and service fields below;
        /// each is fetched once and reused.
        /// </summary>
        private IAlarmClassData m_PeAlarmClassDataAttributes;
        private IDisplayNaming m_PeAlarmClass_IDisplayNamingAttributes;
        private ICoreAttributes m_PeAlarmClass_ICoreAttributes;
        private IAlarmServices m_PeAlarmService;
        private IContext m_Context;
        private IAlarmClass m_PeIAlarmClass;

        //-----------------------------------------------------------------------------
        internal PeAlarmClassObjectAdapter(ICoreObject peAlarmClassCoreObject, bool hmiOnlyAlarmClass, IContext context)
        {
            this.m_Context = context;

            // Only objects of type AlarmClassData are kept; any other object, or null, leaves the
            // adapter without a core object.
            if (peAlarmClassCoreObject != null && peAlarmClassCoreObject.IsTypeOf(typeof(AlarmClassData)))
            {
                this.m_PeAlarmClassCoreObject = peAlarmClassCoreObject;
            }

            this.m_HmiOnlyAlarmClass = hmiOnlyAlarmClass;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Gets/Sets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.PeAlarmClass_ICoreAttributes.Name;
            }

            set
            {
                // The guard runs before the business logic is touched, so a controller alarm class
                // never has its business logic object created through a setter.
                if (!this.m_HmiOnlyAlarmClass)
                {
                    throw new NotSupportedException("this property access is only supported for HmiOnlyAlarms...");
                }

                // The write goes through the business logic object, while the getter reads the
                // core attribute set directly.
                this.PeIAlarmClass.Name = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Gets/Sets the DisplayName.
        /// </summary>
        public ICoreText DisplayName
        {
            get
            {
                ICoreText dispName = null;

                // When the IDisplayNaming set is missing, the getter returns null and the setter
                // silently does nothing.
                if (this.PeAlarmClass_IDisplayNamingAttributes != null)
                {
                    dispName = this.PeAlarmClass_IDisplayNamingAttributes.DisplayName;
                }

                return dispName;
            }

            set
            {
                if (!this.m_HmiOnlyAlarmClass)
                {
                    throw new NotSupportedException("this property access is only supported for HmiOnlyAlarms...");
                }

                if (this.PeAlarmClass_IDisplayNamingAttributes != null)
                {
                    this.PeAlarmClass_IDisplayNamingAttributes.DisplayName = value;
                }

            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Gets/Sets the Acknowledgement flag.
        /// </summary>
        public bool Acknowledgement
        {
            get
            {
                return this.PeAlarmClassDataAttributes.Acknowledgement;
            }

            set
            {
                if (!this.m_HmiOnlyAlarmClass)
                {
                    throw new NotSupportedException("this property access is only supported for HmiOnlyAlarms...");
                }

                this.PeIAlarmClass.Acknowledgement = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Gets/Sets the Id.
        /// </summary>
        public int Id
        {
            get
            {
                int id = -1;

                // The source depends on the class type: an HMI-only class returns its local Id,
                // and a controller class returns GlobalId, even when Id holds a different value.
                if (this.m_HmiOnlyAlarmClass)
                {
                    id = this.PeAlarmClassDataAttributes.Id;
                }
                else
                {
                    id = this.PeAlarmClassDataAttributes.GlobalId;
                }

                return id;
            }

            set
            {
                if (!this.m_HmiOnlyAlarmClass)
                {
                    throw new NotSupportedException("this property access is only supported for HmiOnlyAlarms...");
                }

                this.PeIAlarmClass.Id = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// GetAssociatedAlarmsCollection()
        /// </summary>
        /// <returns> ICoreObjectCollection of associates alarms
        /// </returns>
        public ICoreObjectCollection GetAssociatedAlarmsCollection()
        {
            // The linked alarms come without self-references or duplicates, sorted by source
            // timestamp.
            return this.m_PeAlarmClassCoreObject.GetLinkedObjects(AlarmClassData.Alarms, GetLinkedObjectsFlags.NoSelfRefs | GetLinkedObjectsFlags.NoDuplicates | GetLinkedObjectsFlags.OrderedBySourceTimeStamp);
        }

        //-----------------------------------------------------------------------------
        protected override void HookEvents()
        {
            ((ICoreObjectEvents)this.m_PeAlarmClassCoreObject).ObjectChangedEvent += new ObjectChangedEventHandler(this.PeAlarmClassObjectAdapter_ObjectChangedEvent);

            // The display-name text is hooked as well, because its text changes do not arrive as
            // object changes of the alarm class.
            if (this.DisplayName != null)
            {
                this.DisplayName.TextChangedEvent += new CoreObjectEventHandler(this.HandleDisplayNameChanged);
            }
        }

        //-----------------------------------------------------------------------------
        protected override void UnHookEvents()
        {
            ((ICoreObjectEvents)this.m_PeAlarmClassCoreObject).ObjectChangedEvent -= new ObjectChangedEventHandler(this.PeAlarmClassObjectAdapter_ObjectChangedEvent);

            // UnHookEvents mirrors HookEvents, so both must be changed together. A handler that is
            // added in one and not removed in the other stays attached.
            if (this.DisplayName != null)
            {
                this.DisplayName.TextChangedEvent -= new CoreObjectEventHandler(this.HandleDisplayNameChanged);
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// HandleDisplayNameChanged - function
        /// </summary>
        //-----------------------------------------------------------------------------
        private void HandleDisplayNameChanged(object sender, CoreObjectEventArgs e)
        {
            // A text change is rewrapped as an object change of attribute "DisplayName" with no
            // attribute set, so listeners handle a single event type.
            ObjectChangedEventArgs newEventArgs = new ObjectChangedEventArgs((ICoreObject)sender, (IAttributeSetInfo)null, "DisplayName", null);

            // The original sender is passed on unchanged, even though the new arguments treat it
            // as the core object.
            this.FireObjectChangedEvent(sender, newEventArgs);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// PeAlarmClassObjectAdapter_ObjectChangedEvent - function
        /// </summary>
        //-----------------------------------------------------------------------------
        private void PeAlarmClassObjectAdapter_ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Due to the hooked lower object, we fire the upper- event now
            this.FireObjectChangedEvent(sender, e);
        }

        //------------------------------
        /// <summary>
        /// PeAlarmClassDataAttributes
        /// </summary>
        private IAlarmClassData PeAlarmClassDataAttributes
        {
            get
            {
                // When GetAttributeSet returns nothing, the field stays null, so the lookup is
                // tried again on the next access instead of caching the failure.
                if (this.m_PeAlarmClassDataAttributes == null && this.m_PeAlarmClassCoreObject != null)
                {
                    this.m_PeAlarmClassDataAttributes = this.m_PeAlarmClassCoreObject.GetAttributeSet(typeof(IAlarmClassData)) as IAlarmClassData;
                }

                return this.m_PeAlarmClassDataAttributes;
            }
        }

        //------------------------------
        /// <summary>
        /// PeAlarmClass_ICoreAttributes
        /// </summary>
        private ICoreAttributes PeAlarmClass_ICoreAttributes
        {
            get
            {
                if (this.m_PeAlarmClass_ICoreAttributes == null && this.m_PeAlarmClassCoreObject != null)
                {
                    this.m_PeAlarmClass_ICoreAttributes = this.m_PeAlarmClassCoreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                }

                return this.m_PeAlarmClass_ICoreAttributes;
            }
        }

        //------------------------------
        /// <summary>
        /// PeAlarmClass_IDisplayNamingAttributes
        /// </summary>
        private IDisplayNaming PeAlarmClass_IDisplayNamingAttributes
        {
            get
            {
                if (this.m_PeAlarmClass_IDisplayNamingAttributes == null && this.m_PeAlarmClassCoreObject != null)
                {
                    this.m_PeAlarmClass_IDisplayNamingAttributes = this.m_PeAlarmClassCoreObject.GetAttributeSet(typeof(IDisplayNaming)) as IDisplayNaming;
                }

                return this.m_PeAlarmClass_IDisplayNamingAttributes;
            }
        }

        //------------------------------
        /// <summary>
        /// PeAlarmService
        /// </summary>
        private IAlarmServices PeAlarmService
        {
            get
            {
                if (this.m_PeAlarmService == null)
                {
                    // The alarm service is resolved from the context given at construction, on the
                    // first access only.
                    this.m_PeAlarmService = Helper.GetAlarmService(this.m_Context);
                }

                return this.m_PeAlarmService;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// PeIAlarmClass
        /// </summary>
        private IAlarmClass PeIAlarmClass
        {
            get
            {
                if (this.m_PeIAlarmClass == null)
                {
                    // The business logic object is taken from the core object's connector and cast
                    // to IAlarmClass on first use; later calls reuse it.
                    this.m_PeIAlarmClass = (IAlarmClass)((IBusinessLogicConnector)(this.m_PeAlarmClassCoreObject)).GetBusinessLogic("Siemens.Welrator.AlarmServices.AlarmBusinessLogicFactory");
                }

                return this.m_PeIAlarmClass;
            }
        }
    }
}
