using System;
using System.Collections;
using System.Drawing.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.Basics.Browsing;

using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Dynamics;

using simAlarmServices = Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Communication;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class HmiControllerAlarm : HmiAlarm, IHmiControllerAlarm, IAlienBusinessLogicObject, IBrowsable, ISupportStringList
    {
        #region fields
        /// <summary>
        /// The only data type accepted for protocol and acknowledgement tags. It is shared by
        /// validation and by the picker filter.
        /// </summary>
        private static AlarmDataTypes[] s_ValidDataTypesForProtocolAndAcknowledgementTag = new AlarmDataTypes[] { AlarmDataTypes.Bool };
        private IHmiObject m_Device = null;
        /// <summary>
        /// When set, the alarm reports itself as a prototype, never as deleted, and always returns
        /// an empty Connection.
        /// </summary>
        private bool m_IsFakePrototype = false;

        /// <summary>
        /// Properties whose cached values are released when a linked object changes; returned by
        /// DoGetPropertiesRespondingToLinkedObjectChanges.
        /// </summary>
        static string[] s_PropertiesRespondingToLinkedObjectChanges = new string[]
            {
                "ProtocolTag",
                "AcknowledgementTag",
                "AlarmClass",
            };
        /// <summary>
        /// Properties backed by the HMI properties object; RefreshControllerAlarmHmiProperties
        /// fires a changed event for each.
        /// </summary>
        static string[] s_PropertiesRespondingToControllerAlarmHmiPropertiesDeletion = new string[]
            {
                "ProtocolTag",
                "AcknowledgementTag",
                "NormalizationDllName",
                "AlarmAlert",
                "SingleAcknowledge",
                "CpuNumber",
                "PlcNumber",
                "DisplaySuppressionMask"
            };

        private IPeControllerAlarmAdapter m_PeControllerAlarmAdapter = null;
        private IControllerAlarmHmiPropertiesAdapter m_ControllerAlarmHmiPropertiesAdapter = null;

        private IConnectionManager m_ConnectionManager = null;

        /// <summary>
        /// Null means not yet determined. The IsS7Connection getter fills it on first read, and
        /// nothing else in this class assigns it.
        /// </summary>
        private bool? m_IsS7Connection = null;

        /// <summary>
        /// Keeps HookEvents and UnHookEvents idempotent, so repeated listener-state changes neither
        /// subscribe twice nor unsubscribe handlers that were never added.
        /// </summary>
        private bool m_EventsHooked = false;
        private bool m_IsInDoIsValid = false;
        /// <summary>
        /// The class this alarm belonged to at the last AlarmClass change. It lets the class being
        /// left update its common alarm class too.
        /// </summary>
        private HmiAlarmClass m_OldAlarmClass = null;
        #endregion fields

        #region c'tor
        /// <summary>
        /// Protected default constructor.
        /// </summary>
        protected HmiControllerAlarm()
        {
        }

        /// <summary>
        /// Create a new HmiControllerAlarm instance.
        /// <remarks>only valid as an argument for IHmiObjects.Add()</remarks>
        /// </summary>
        /// <returns></returns>
        internal static HmiControllerAlarm CreateHmiControllerAlarm()
        {
            HmiControllerAlarm controllerAlarm = new HmiControllerAlarm();
            return controllerAlarm;
        }
        #endregion c'tor

        #region HmiObject implementation

        protected override void DoSetupBusinessLogic(ICoreObject coreObject, IHmiObjects manager, IHmiObject device)
        {
            // Only a ControllerAlarmHmiPropertiesData core object may arrive without a device,
            // because the device can be derived from that object. Every other core object needs
            // the target device passed in.
            if (device == null && !coreObject.IsTypeOf(typeof(ControllerAlarmHmiPropertiesData)))
            {
                // This exception will not be seen by the user but it is ENGCPB 1000535
                throw new InvalidOperationException("To create a business logic object for a controller alarm it is necessary to specify the target device.");
            }
            // An explicitly passed device wins over the one derived from the core object.
            this.m_Device = device == null ? HmiObjectConstants.GetHmiDeviceFromCoreObject(coreObject) : device;
        }

        /// <summary>
        /// own method to lead the event to upper class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ForwardObjectChangedEvents(object sender, Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs e)
        {
            if (e != null)
            {
                string[] hmiAlarmPropertyNames = MapPePropertyNameToHmiPropertyName(e.Attribute);
                if (hmiAlarmPropertyNames != null && hmiAlarmPropertyNames.Length > 0)
                {
                    foreach (string hmiAlarmPropertyName in hmiAlarmPropertyNames)
                    {
                        if (!String.IsNullOrEmpty(hmiAlarmPropertyName))
                        {
                            // One changed event per mapped name, each carrying the same old value.
                            base.OnObjectChanged(hmiAlarmPropertyName, e.OldValue);
                        }
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(e.Attribute))
                        base.OnObjectChanged(e.Attribute, e.OldValue);
                }
            }
        }

        /// <summary>
        /// maps property names of the PE
        /// to the names of the HMI/ generic property names for handling with BLMO events
        /// </summary>
        /// <param name="pePropertyName"></param>
        /// <returns>A property can be used in different ways and maps to more then one HmiProperty</returns>
        private string[] MapPePropertyNameToHmiPropertyName(string pePropertyName)
        {
            string[] mappedhHmiPropertyNames = null;
            string peName = pePropertyName;

            // Names starting with "Dyn." keep their full form. All other names lose their
            // namespace before mapping.
            if (!String.IsNullOrEmpty(peName) && !peName.StartsWith("Dyn."))
                peName = Helper.RemoveNameSpace(pePropertyName);

            // A null or empty name maps to null. The caller then forwards the raw attribute, which
            // is also empty, so such events are dropped.
            if (!String.IsNullOrEmpty(peName))
            {
                // Some PE names fan out to several HMI names. For example, AlarmClass raises both
                // AlarmClass and CommonAlarmClass. Names not listed pass through unchanged.
                if (peName.Equals("Range"))
                    mappedhHmiPropertyNames = new String[] { WellKnownPropertyNames.AlarmSRange };
                else if (peName.Equals("AlarmClass"))
                    mappedhHmiPropertyNames = new String[] { WellKnownPropertyNames.AlarmClass, WellKnownPropertyNames.CommonAlarmClass };
                else if (peName.Equals("AlarmText1"))
                    mappedhHmiPropertyNames = new String[] { WellKnownPropertyNames.AlarmText, WellKnownPropertyNames.AlarmText1 };
                else if (peName.Equals("AcknowledgementGroup"))
                    mappedhHmiPropertyNames = new String[] { WellKnownPropertyNames.AlarmGroup };
                else
                    mappedhHmiPropertyNames = new String[] { peName };
            }

            return mappedhHmiPropertyNames;
        }

        /// <summary>
        /// Method is called, when the AlarmClass changed. This includes the CommonAlarmClass.
        /// </summary>
        /// <param name="oldCommonAlarmClass">The old value</param>
        public void CommonClassChanged(object oldCommonAlarmClass)
        {
            ICoreObject coreOldCommonAlarmClass = oldCommonAlarmClass as ICoreObject;
            if (coreOldCommonAlarmClass != null)
            {
                // Only an old value that is an ICoreObject raises the event. A null or any other
                // value is ignored.
                HmiObjectHandle oldCommonAlarmClassHandle = HmiAlarmClass.GetAssociatedHmiAlarmClass(this.Device, coreOldCommonAlarmClass);
                FireObjectChangedEvent("CommonAlarmClass", oldCommonAlarmClassHandle);
            }
        }

        /// <summary>
        /// Method is called, when the alarm group id changed. <br/>
        /// This method will fire the <see cref="WellKnownPropertyNames.AlarmGroup"/> event.
        /// </summary>
        /// <param name="oldValue">The old value of the alarm group ID.</param>
        public void AlarmGroupIdChanged(object oldValue)
        {
            // oldValue must be a boxed int. Null or another type throws on the cast.
            int oldAlarmGroupId = (int)oldValue;
            IHmiAlarmGroup oldAlarmGroup = null;

            // Ids of 0 or below are not looked up, so oldAlarmGroup stays null for them.
            if (oldAlarmGroupId > 0)
            {
                oldAlarmGroup = Helper.GetHmiAlarmGroup(this.Device, oldAlarmGroupId);
            }

            FireObjectChangedEvent("AlarmGroup", oldAlarmGroup.GetHandleFromObject());
        }

        /// <summary>
        /// This method fires changed events for all properties that are provided by the
        /// controller alarm HMI properties, e.g., when these properties have been deleted.
        /// </summary>
        internal void RefreshControllerAlarmHmiProperties()
        {
            string[] propertyNames = s_PropertiesRespondingToControllerAlarmHmiPropertiesDeletion;
            foreach (String propertyName in propertyNames)
            {
                // Every listed property gets a changed event with a null old value, so listeners
                // reread all properties backed by the HMI properties object.
                FireObjectChangedEvent(AffectedCategories.Attributes, propertyName, null);
            }
        }

        /// <summary>
        /// Fires Changed event for the passed name and value.
        /// Own implementation to fire a changed event for a commonAlarmClass
        /// </summary>
        /// <param name="affectedCategory">The object category which has changed; e.g., caching has or is finished.</param>
        /// <param name="propertyName">The property which has been changed.</param>
        /// <param name="oldValue">The value which is to be replaced by the current one.</param>
        /// <param name="coreArgs">Event arguments which are passed from the underlying PE dynamic model.<br/>
        /// Can be null, e.g., when storing is started.</param>
        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            // call the base method first
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);

            // we have to inform the HmiAlarmClass if its CommonAlarmClass
            // has changed
            if (propertyName.Equals(WellKnownPropertyNames.AlarmClass))
            {
                if (oldValue != null &&
                    HmiObjectHandle.Empty != (HmiObjectHandle)oldValue)
                {
                    // An old value carried by the event takes priority. Without one, the class
                    // remembered from ObjectCreated or from the previous change is treated as the
                    // old class.
                    this.m_OldAlarmClass = ((HmiObjectHandle)oldValue).GetHmiBaseObject() as HmiAlarmClass;
                }

                // The new class is read from the PE adapter, so it already reflects the change
                // that raised this event.
                HmiAlarmClass newClass = (HmiAlarmClass)(object)this.AlarmClass.GetHmiBaseObject();

                // old class can be the same. For example, when "Apply" is applied
                if (this.m_OldAlarmClass != null && this.m_OldAlarmClass != newClass)
                {
                    // update old class
                    this.m_OldAlarmClass.DoCommonAlarmClassChangedUpdateStuff();
                }

                if (newClass != null)
                {
                    // update commonAlarmClass
                    newClass.DoCommonAlarmClassChangedUpdateStuff();
                }

                // The new class is remembered so that a later change arriving without an old value
                // can still update the class the alarm is leaving.
                this.m_OldAlarmClass = newClass;
            }
            else if (propertyName.Equals(WellKnownPropertyNames.AlarmGroup))
            {
                // fill even this property with value if not already done in method AlarmGroup_get
                var group = AlarmGroup;
            }
        }
        #endregion HmiObject implementation

        #region IHmiAlarm Members
        /// <summary>
        /// Called when the state of the Changed-event delegate of this <see cref="IManagedHmiObject"/> get changed
        /// </summary>
        public override void ObjectCreated()
        {
            base.ObjectCreated();

            if (!this.IsPrototype)
            {
                // The alarm-class is being read from the corresponding PeControllerAlarmAdapter which turns out 
                // to be a HmiAlarmClass; and later alarm class changes occur in the context of this class,
                // thus, initialize m_OldAlarmClass here to catch such changes. Otherwise, the fired CommonAlarmClass
                // events wouldn't bear the intended object.
                this.m_OldAlarmClass = this.AlarmClass.GetHmiBaseObject() as HmiAlarmClass;
            }
        }

        #endregion

        #region Hmi Business logic object infrastructure

        #region Attach Core Objects
        /// <summary>
        /// This method is stating what a "specializedCoreObject" a business logic object has to provide.
        /// In detail: "everything BOS wants to know about this BLO", "everything BLO wants to know about itself"
        /// IHmiObject BLOs, e.g., may use IHmiObject.Target to access an associated and such specific CoreObject.
        /// Normally a business logic object creates exactly one specialized core-object and only one type of it.
        /// </summary>
        /// <param name="coreObject">The core object which provides the attributes for this wrapper</param>
        protected override void AttachCoreObject(ICoreObject coreObject)
        {
            this.PrivateAttachCoreObject(coreObject);
        }

        private void PrivateAttachCoreObject(ICoreObject coreObject)
        {
            ICoreObject associated = null;
            if (coreObject != null)
            {
                // For the HMI properties object, the alarm wraps the linked PE alarm instead, and
                // the device is taken from the parent of the properties object.
                if (coreObject.IsTypeOf(typeof(ControllerAlarmHmiPropertiesData)))
                {
                    associated = coreObject.GetLinkedObject(ControllerAlarmHmiPropertiesData.CoreAlarmRelation);
                    m_Device = coreObject.GetParent().GetHmiBaseObjectFromCoreObject();
                }
                else
                {
                    associated = coreObject;
                }
            }
            // The core object is replaced only when it actually changes. A null coreObject leaves
            // associated null and so detaches any attached object.
            if (this.CoreObject != associated)
            {
                this.SetCoreObjectInternal(associated);
            }
        }

        #endregion Attach Core Objects

        #region Device
        /// <summary>
        /// Returns the hmi device containing the alarm or the IHmiObject
        /// referenced by the HmiObjectHandle.
        /// </summary>
       
       [NotScan]
        public override IHmiObject Device
        {
            get
            {
                IHmiObject returnValue = this.m_Device;
                // Falls back to the base device only when the core object's target carries
                // IHmiApplicationAttributes, which means the alarm is already placed in a device.
                // Otherwise the result stays null.
                if (null == returnValue && null != CoreObject && null != CoreAttributes)
                {
                    Object hmiAppAttrs = CoreAttributes.Target.GetAttributeSet(typeof(Siemens.Welrator.HwConfiguration.Hmi.Model.IHmiApplicationAttributes), false);
                    if (hmiAppAttrs is Siemens.Welrator.HwConfiguration.Hmi.Model.IHmiApplicationAttributes)
                    {
                        //the alarm is already placed in the device
                        returnValue = base.Device;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Initializes the m_Device member with a device, if it is necessary.
        /// </summary>
        /// <param name="device">The device.</param>
        public void InitializeDevice(IHmiObject device)
        {

            // An existing device, including one found through the base fallback, is never
            // overwritten.
            if (null == this.Device)
            {
                // when the device has not been initialized until now,
                // we have to do it during connectck validating, otherwise
                // the alarm will be deleted because of a missing device.
                this.m_Device = device;
            }
        }
        #endregion Device

         /// <summary>
        /// Returns true if this instance is a prototype
        /// </summary>
        [NotScan]
        public override bool IsPrototype
        {
            get
            {
                // A fake prototype reports true regardless of the base state.
                if (this.m_IsFakePrototype)
                    return true;
                else
                    return base.IsPrototype;
            }
        }

        /// <summary>
        /// Returns true if this instance is marked as deleted
        /// </summary>
        [NotScan]
        public override bool IsDeleted
        {
            get
            {
                // A fake prototype is never reported as deleted.
                if (this.m_IsFakePrototype)
                    return false;
                else
                    return base.IsDeleted;
            }
        }

        /// <summary>
        /// Get the handle of the parent container
        /// </summary>        
       [NotScan]
        public override HmiObjectHandle Parent
        {
            get
            {
                HmiObjectHandle parent = HmiObjectHandle.Empty;

                // Without a device the parent is HmiObjectHandle.Empty, and the setter ignores any
                // value.
                if (IsDeviceInitialized())
                {
                    parent = this.Device.Handle;
                }

                return parent;
            }
            set
            {
                // no initialization possible
            }
        }

        /// <summary>
        /// Returns the parents cached Target
        /// </summary>
            [NotScan]
        public override ICoreObject Target
        {
            get
            {
                ICoreObject target = null;
                // Without a device the target is null.
                if (IsDeviceInitialized())
                {
                    target = this.Device.Target;
                }

                return target;
            }
        }

        /// <summary>
        /// Check, if the device of this alarm is initialized.
        /// </summary>
        /// <returns>device initialized</returns>
        private bool IsDeviceInitialized()
        {
            bool initialized = false;

            if (this.Device != null)
            {
                initialized = true;
            }

            return initialized;
        }

        /// <summary>
        /// Deliver a "service" object.
        /// To provide a wrapper for a business logic object, it may be 
        /// necessary to "delegate" the query to the HmiObjectEnhancer.
        /// </summary>
        /// <param name="serviceType">the service to be provided by the business logic object</param>
        /// <returns>the "behaviour" that is provided by either the business logic object or its wrapper</returns>
        protected override object DoGetService(Type serviceType)
        {
            object returnValue = null;
            // IBrowsable is answered by this instance. All other services go to the base class.
            if (serviceType == typeof(IBrowsable))
            {
                returnValue = this;
            }
            else
            {
                returnValue = base.DoGetService(serviceType);
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the dependent Properties of the named properties.
        /// <br />
        /// Implement this method only if it's <b>not</b> a local (PE) attribute (see: "*ForBLMO") in particular.
        /// </summary>
        /// <remarks>
        /// PropertyNames have their expected values when the <see cref="PropertyDependencyEvent"/> arrives.
        /// For example, you cannot access a combined alarm class attribute of a connector
        /// using this method... because the passed property is the one which will change
        /// and the combination is already based on the new value.
        /// <br />
        /// Get an instance of <see cref="PropertyNotificationInfo"/> for every property that depends on the changed property.
        /// Property-dependency events are independent of the adapters and their "ObjectChanged" events.
        /// </remarks>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// Named, dependent properties, or null.
        /// </returns>
        protected override HmiObjectEnhancer.PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            HmiObjectEnhancer.PropertyNotificationInfo[] dependentProperties = null;
            if (!String.IsNullOrEmpty(propertyName))
            {
                // When the alarm class changes, acknowledgement-related properties are renotified.
                // When the alarm group changes, the display suppression mask is renotified. Other
                // names have no dependents here.
                switch (propertyName)
                {
                    case "AlarmClass":
                        dependentProperties = new HmiObjectEnhancer.PropertyNotificationInfo[]
                        {
                            new HmiObjectEnhancer.PropertyNotificationInfo("SingleAcknowledge"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementTag")
                        };
                        break;
                    case "AlarmGroup":
                        dependentProperties = new HmiObjectEnhancer.PropertyNotificationInfo[]
                        {
                            new HmiObjectEnhancer.PropertyNotificationInfo("DisplaySuppressionMask"),
                        };
                        break;
                }
               
            }
            return dependentProperties;
        }
        
        /// <summary>
        /// Gets the properties which respond to linked object changes.
        /// <remarks>
        /// This method allows to define the properties in which an instance of this 
        /// class - representing controller alarms - will "refresh" or more detailed: releases 
        /// all cached attributes resp. attributes targeting linked objects.
        /// </remarks>
        /// </summary>
        /// <returns>The properties which are to be released (forgotten).</returns>
        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            return s_PropertiesRespondingToLinkedObjectChanges;
        }

        #region IsValid & all that belongs to it
        /// <summary>
        /// Determines whether the property readonly or not,
        /// because a controller alarm is not editable in the HMI.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>True if the property is readonly.</returns>
        protected override bool DoIsReadonly(string propertyName)
        {
            // Properties the base class already marks read-only stay read-only.
            bool isReadonly = base.DoIsReadonly(propertyName);

            if (!isReadonly)
            {
                // The listed properties come from the controller and are forced read-only. Every
                // other property is reported writable.
                switch (propertyName)
                {
                    case WellKnownPropertyNames.Name:
                    case WellKnownPropertyNames.AlarmClass:
                    case WellKnownPropertyNames.CommonAlarmClass:
                    case WellKnownPropertyNames.Id:
                    case WellKnownPropertyNames.Priority:
                    case WellKnownPropertyNames.InfoText:
                    case WellKnownPropertyNames.AlarmText:
                    case WellKnownPropertyNames.AlarmText1:
                    case WellKnownPropertyNames.AlarmText2:
                    case WellKnownPropertyNames.AlarmText3:
                    case WellKnownPropertyNames.AlarmText4:
                    case WellKnownPropertyNames.AlarmText5:
                    case WellKnownPropertyNames.AlarmText6:
                    case WellKnownPropertyNames.AlarmText7:
                    case WellKnownPropertyNames.AlarmText8:
                    case WellKnownPropertyNames.AlarmText9:
                    case WellKnownPropertyNames.AlarmText10:
                    case WellKnownPropertyNames.AlarmSRange:
                        isReadonly = true;
                        break;

                    default:
                        isReadonly = false;
                        break;
                }
            }

            return isReadonly;
        }

        /// <summary>
        /// Determines whether the value to validate is valid or not.<br/>
        /// The property value is validated in <see cref="CheckBounds"/> for bound properties
        /// before it is being validated here.
        /// </summary>
        /// <param name="propertyName">Name of the property to validate.</param>
        /// <param name="valueToValidate">The value to validate.</param>
        /// <param name="invalidReason">The text in case the value is not valid.</param>
        /// <param name="reason">The reason why the value is validated.<br/>
        /// <see cref="ValidationScenario.Begin"/>, <see cref="ValidationScenario.ValueChange"/>, or 
        /// <see cref="ValidationScenario.Finish"/> editing (see interface).
        /// </param>
        /// <returns><see langword="true"/> if the value is valid otherwise <see langword="false"/></returns>
        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            bool isValid = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

            if (isValid)
            {
                if (propertyName.Equals("CommonAlarmClass"))
                {
                    // Common alarm class can't be empty.
                    // It is needed for Report and for text-groups.
                    if (HmiObjectHandle.IsNullOrEmpty(this.CommonAlarmClass))
                    {
                        isValid = false;
                    }

                }
                else if (propertyName.Equals("ProtocolTag") ||
                   propertyName.Equals("AcknowledgementTag"))
                {
                    // Guards against reentry. While one tag value is being checked, a nested
                    // validation of ProtocolTag or AcknowledgementTag skips these checks and keeps
                    // the base result.
                    if (!this.m_IsInDoIsValid)
                    {
                        this.m_IsInDoIsValid = true;
                        HmiObjectHandle tagHandle = (HmiObjectHandle)valueToValidate;

                        if (!HmiObjectHandle.IsNullOrEmpty(tagHandle))
                        {
                            // Tag checks run only on an S7 connection. On any other connection a
                            // non-empty tag keeps the base result.
                            if ((this.IsS7Connection == true) && (this.IsS7Connection != null))
                            {
                                // Only s7 connections allow protocol and ack tags
                                isValid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandle, s_ValidDataTypesForProtocolAndAcknowledgementTag);

                                if (isValid)
                                {
                                    // IsValid checkks for dynamic variables are needed but cannot be done
                                    // when validating S7-Tag dynamics later => check  here for that
                                    IPropertyAccess prop = tagHandle.GetHmiObject().Proxy as IPropertyAccess;
                                    if (prop != null)
                                    {
                                        object rawDataMode = null;
                                        PropertyResults pr;
                                        rawDataMode = prop.GetProperty("RDT_Type", out pr);
                                        // A tag passes only when its RDT_Type reads back with
                                        // PropertyResults.Ok and equals RawDataMode.Block. The
                                        // short-circuit means the cast is attempted only after a
                                        // successful read.
                                        if (pr != PropertyResults.Ok || (RawDataMode)rawDataMode != RawDataMode.Block)
                                        {
                                            isValid = false;
                                        }
                                    }
                                    else
                                    {
                                        // A tag whose proxy does not expose IPropertyAccess cannot
                                        // be checked for its raw data mode and is rejected.
                                        isValid = false;
                                    }
                                }
                            }
                        }
                        else if (propertyName.Equals("AcknowledgementTag")) 
                        {
                            //The null is valid for PLC alarms that are of the
                            //simple acknowledgment type for WELRATOR it is not - send already exiting alarm message error if we reach this code point
                            if(IsAlarmClassWithAcknowledgement)
                            {
                                // An empty acknowledgement tag fails only when the alarm class
                                // requires acknowledgement. Otherwise the base result stands.
                                isValid = false;
                            }
                        }
                        else
                        {
                            // An empty protocol tag is always rejected on this path.
                            isValid = false;
                        }

                        // Cleared so the next top-level validation of either tag runs the checks
                        // again.
                        this.m_IsInDoIsValid= false;

                    }
                }
                else if (propertyName.Equals("NormalizationDllName"))
                {
                    //Is needed because the the setter of the property is transparent to the Application
                    if (String.IsNullOrEmpty((string)valueToValidate))
                    {
                        isValid = false;
                    }
                }
                else if (propertyName.EndsWith("_ForCompiler"))
                {
                    // Strips the suffix, so "AlarmText3_ForCompiler" is looked up as "AlarmText3".
                    // An index of -1 leaves the base result unchanged.
                    int textIndex = GetTextIndexFromPropertyName(propertyName.Substring(0, propertyName.Length - "_ForCompiler".Length));
                    if (textIndex != -1)
                    {
                        isValid = IsAlarmTextValidForAllRuntimeLanguagesFromDevice(textIndex);
                    }
                }
                else if (propertyName.StartsWith(WellKnownPropertyNames.AlarmText) ||
                    propertyName.Equals(WellKnownPropertyNames.InfoText))
                {
                    // Covers InfoText and every AlarmText name, including "AlarmText" itself. A
                    // text is valid only if it is valid in every runtime language of the device.
                    int textIndex = GetTextIndexFromPropertyName(propertyName);
                    if (textIndex != -1)
                    {
                        isValid = IsAlarmTextValidForAllRuntimeLanguagesFromDevice(textIndex);
                    }
                }
                else if (propertyName.Equals("RuntimeId"))       //ENGCPB Challenge 26.07.2013: RuntimeId is not allowed to be zero.
                {
                    // The value is unboxed as int, so it must be a boxed int. Zero is rejected.
                    isValid = ((int)valueToValidate != 0);
                }
            }

            return isValid;
        }

        protected override IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
        {
            IHmiObjectMemberSelector additionalFilter = null;

            // Only the two tag properties get a picker filter. A null result means no additional
            // filtering.
            if (propertyName == "ProtocolTag" || propertyName == "AcknowledgementTag")
            {
                IHmiTagManager tagManager = this.TagManager;
                if (tagManager != null)
                {
                    // The picker offers both tag names and dynamic variables of the Bool type.
                    AlarmDataTypesMasks combinationMask = AlarmDataTypesMasks.TagNames | AlarmDataTypesMasks.DynamicVariables;
                    additionalFilter = AlarmDataTypeHelper.BuildMasterDataTypeSelector(tagManager, this, s_ValidDataTypesForProtocolAndAcknowledgementTag, (uint)combinationMask, false);                    
                }
            }

            return additionalFilter;
        }

        #region private helper properties and methods
        private bool? IsS7Connection
        {
            get
            {
                if (!this.m_IsS7Connection.HasValue)
                {
                    // Stays false unless a connection is found whose partner subtype starts with
                    // "S7". Once determined, the value is returned without looking at the
                    // connection again.
                    m_IsS7Connection = false;
                    HmiObjectHandle connectionHandle = this.Connection;
                    if (connectionHandle != HmiObjectHandle.Empty)
                    {
                        IHmiConnection connection = connectionHandle.GetHmiBaseObject() as IHmiConnection;
                        if (connection != null &&
                            !String.IsNullOrEmpty(connection.PartnerSubtype) &&
                            connection.PartnerSubtype.StartsWith("S7"))
                        {
                            m_IsS7Connection = true;
                        }
                    }
                }
                return this.m_IsS7Connection;
            }
        }

        protected override bool DoValidateReadOnlyProperty(string propertyName)
        {
            bool value = false;
            // These read-only properties are still validated. StartsWith("AlarmText") covers
            // AlarmText, AlarmText1 to AlarmText10 and their _ForCompiler forms.
            if (propertyName.Equals("CommonAlarmClass") ||
                propertyName.Equals("AcknowledgementTag") ||
                propertyName.Equals("RuntimeId") ||
                propertyName.Equals("InfoText") ||
                propertyName.StartsWith("AlarmText"))
            {
                value = true;
            }

            return value;
        }
        #endregion private helper properties and methods

        #endregion IsValid & all that belongs to it

        #endregion Hmi Business logic object infrastructure

        #region properties

        /// <summary>
        /// This attribute is not relevant for controller alarms
        /// therefore overload this property and mark it as NotScan and Browseable false.
        /// </summary>
        [Browsable(false)]
        [NotScan()]
        public override int AcknowledgementBitNumber
        {
            get { return base.AcknowledgementBitNumber; }
            set { base.AcknowledgementBitNumber = value; }
        }

        // PeControllerAlarmAdapter
        internal IPeControllerAlarmAdapter PeControllerAlarmAdapter
        {
            get
            {
                // The adapter is created on first use with the PE alarm object and the device
                // known at that time. DoClearAllAttributeSets resets it so that it is rebuilt.
                if (this.m_PeControllerAlarmAdapter == null)
                {
                    this.m_PeControllerAlarmAdapter = new PeControllerAlarmAdapter(this.GetPeAlarmDataObject(), this.Context, this.Device);
                }
                return this.m_PeControllerAlarmAdapter;
            }
        }

        /// <summary>
        /// Gets the Core Object representing the Alarm in the DynamicDomain.
        /// </summary>
        /// <returns>The Core Object if possible, null otherwise.</returns>
        private ICoreObject GetPeAlarmDataObject()
        {
            ICoreObject peAlarmDataObj = null;
            // Resolves the PE alarm the same way PrivateAttachCoreObject does. Returns null when
            // no core object is attached.
            if (this.CoreObject != null)
            {
                if (this.CoreObject.IsTypeOf(typeof(ControllerAlarmHmiPropertiesData)))
                {
                    peAlarmDataObj = this.CoreObject.GetLinkedObject(ControllerAlarmHmiPropertiesData.CoreAlarmRelation);
                }
                else
                {
                    peAlarmDataObj = this.CoreObject;
                }
            }
            return peAlarmDataObj;
        }


        /// <summary>
        /// Gets the <see cref="IControllerAlarmHmiPropertiesAttributes"/>
        /// </summary>
        /// <value>The <see cref="IControllerAlarmHmiPropertiesAttributes"/></value>
        internal IControllerAlarmHmiPropertiesAdapter ControllerAlarmHmiPropertiesAdapter
        {
            get
            {
                // Created lazily and reset by DoClearAllAttributeSets.
                if (this.m_ControllerAlarmHmiPropertiesAdapter == null)
                {
                    this.m_ControllerAlarmHmiPropertiesAdapter = new ControllerAlarmHmiPropertiesAdapter(this);
                }
                return this.m_ControllerAlarmHmiPropertiesAdapter;
            }
        }

        #region Changed-Event
         /// <summary>
        /// Interface function to get notified if a Changed event delegate is added or removed.
        /// Then, if wanted, an own OnChangedEvent can be hooked, because Adapter events are not
        /// wired on HmiObject level all the time.
        /// </summary>
        /// <param name="hooked">Flag, if event has been added or removed</param>
        override public void OnChangedEventListenerStateChanged(bool hooked)
        {
            base.OnChangedEventListenerStateChanged(hooked);
            // Adapter events are wired only while someone listens to this object's Changed event.
            if (hooked)
            {
                this.HookEvents();
            }
            else
            {
                this.UnHookEvents();
            }
        }

        private void HookEvents()
        {
            if (m_EventsHooked == false)
            {
                // hook all the changed events from the adapters
                this.ControllerAlarmHmiPropertiesAdapter.ObjectChangedEvent += new EventHandler<Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs>(ControllerAlarmHmiPropertiesAdapter_ChangedEvent);

                this.PeControllerAlarmAdapter.ObjectChangedEvent += new EventHandler<Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs>(PeControllerAlarmAdapter_ChangedEvent);

                m_EventsHooked = true;

            }

        }
        private void UnHookEvents()
        {
            if(m_EventsHooked)
            {
                this.ControllerAlarmHmiPropertiesAdapter.ObjectChangedEvent -= ControllerAlarmHmiPropertiesAdapter_ChangedEvent;

                this.PeControllerAlarmAdapter.ObjectChangedEvent -= PeControllerAlarmAdapter_ChangedEvent;

                m_EventsHooked = false;
            }
        }


        /// <summary>
        /// get the changed events from the ControllerAlarmHmiPropertiesAdapter 
        /// and forwards it to upper class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControllerAlarmHmiPropertiesAdapter_ChangedEvent(object sender, Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs e)
        {
            ForwardObjectChangedEvents(sender, e);
        }

        /// <summary>
        /// gets the changed event from the PeControllerAlarmAdapter and forwards it to
        /// upper class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeControllerAlarmAdapter_ChangedEvent(object sender, Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs e)
        {
            ForwardObjectChangedEvents(sender, e);
        }
        #endregion

        /// <summary>
        /// Do the specific stuff for controller-alarms on Clear all attributesets
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
            // Handlers are removed while the old adapter instances are still referenced. Clearing
            // the fields first would leave the handlers on adapters that can no longer be reached.
            // Re-hooking afterwards goes through the lazy getters and so attaches to freshly
            // created adapters, but only if events were hooked before.
            bool eventsHooked = this.m_EventsHooked;
            this.UnHookEvents();
            this.m_PeControllerAlarmAdapter = null;
            this.m_ControllerAlarmHmiPropertiesAdapter = null;
            base.DoClearAllAttributeSets();
            if (eventsHooked)
            {
                this.HookEvents();
            }
        }

        /// <summary>
        /// The normalization dll name can be written, even when it is NOT written into the dynamic domain
        /// (this.NormalizationDllName = WellKnownAlarmHelpers.c_BlankForNoNormalizationDll; in HmiAlarmEngine.ValidateAlarmConnectors()).
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            bool flag = base.DoCanWriteInvalidValue(propertyName);

            // NormalizationDllName can never be written with an invalid value, even when the base
            // class would allow it.
            if (flag && propertyName.Equals(WellKnownPropertyNames.NormalizationDllName))
            {
                flag = false;
            }
            return flag;
        }

        protected override void DoInitializePrototype(IDictionary initData)
        {
            // Controller Alarms are never Prototypes
        }         

        /// <summary>
        /// Gets the RuntimeId.
        /// It is composed of the id of the controller alarm, a message class and an
        /// alarm id depending on the alarm type, and the plc number.
        /// </summary>
        [Browsable(false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIHexTextEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan", typeof(UITypeEditor))]
        public override int RuntimeId
        {
            get
            {
                int id = this.PeControllerAlarmAdapter.IdAtRuntime;
                IHmiConnection conn = null;

                if (null != Connection)
                {
                    conn = (IHmiConnection)Connection.GetHmiBaseObject();
                }
                int plcNumber = 0;
                if (conn != null && conn.Partner != null)
                {
                    plcNumber = ((IHmiDevice)this.Device).GetPartnerId(conn.Partner);
                }
                // GetPartnerId returning -1 makes the whole RuntimeId 0. Without a connection or
                // partner the PLC number stays 0, and only the type bits are added to the PE id.
                if (plcNumber != -1)
                {
                    byte messageClass = 0;
                    byte alarmId = 0;
                    byte numberOfPlcIdBits = 15;
                    int messageClassBits = 0;
                    int alarmIdBits = 0;
                    int plcBits = 0;

                    // Alarm types not listed here leave message class and alarm id at 0, so only
                    // the PLC bits are added to the PE id.
                    switch (this.AlarmType)
                    {
                        case simAlarmServices.AlarmType.AlarmS:
                            messageClass = 1;
                            alarmId = 0;
                            break;
                        case simAlarmServices.AlarmType.Alarm:
                            messageClass = 1;
                            alarmId = 4;
                            break;
                        case simAlarmServices.AlarmType.Notify:
                        case simAlarmServices.AlarmType.Notify8:
                            messageClass = 1;
                            alarmId = 2;
                            break;
                        case simAlarmServices.AlarmType.Error:
                            messageClass = 1;
                            alarmId = 3;
                            break;
                        case simAlarmServices.AlarmType.ModeChange:
                            messageClass = 1;
                            alarmId = 1;
                            break;
                        case simAlarmServices.AlarmType.Session:
                            messageClass = 3;
                            alarmId = 0;
                            numberOfPlcIdBits = 13;
                            break;
                    }

                    // Layout of the result: the PE id sits unshifted in the low bits, the message
                    // class from bit 29, the alarm id from bit 26 and the PLC number from bit 15
                    // (bit 13 for Session). Example: type Alarm, PLC number 2, PE id 5 gives 5 |
                    // 0x20000000 | 0x10000000 | 0x10000 = 0x30010005. Session with PLC number 2
                    // gives 0x60000000 | 0x4000, ORed with the PE id.
                    messageClassBits = (int)(messageClassBits | messageClass) << 29;
                    alarmIdBits = (int)(alarmIdBits | alarmId) << 26;
                    plcBits = (int)plcNumber << numberOfPlcIdBits;

                    id = id | messageClassBits | alarmIdBits | plcBits;
                }
                else
                {
                    id = 0;
                }

                return id;
            }
        }

        /// <summary>
        /// Type of the controller alarm.
        /// </summary>
        [Description("Type of the controller alarm.")]
        [System.ComponentModel.Category("Plc")]
        public simAlarmServices.AlarmType AlarmType
        {
            get
            {
                return this.PeControllerAlarmAdapter.AlarmType;
            }
        }

        /// <summary>
        /// Gets the <see cref="IHmiAlarmAttributes"/> interface of this <see cref="IHmiAlarm"/>
        /// </summary>
        /// <returns></returns>
        protected override IHmiAlarmAttributes HmiAlarmAttributes
        {
            get { return this.ControllerAlarmHmiPropertiesAdapter; }
        }

        /// <summary>
        /// Get the info text of the controller alarm.
        /// </summary>
        [Category("Infotext")]
        public string InfoText
        {
            get
            {
                // Index 0 is the info text. Indices 1 to 10 are AlarmText1 to AlarmText10.
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(0);
            }
        }

        /// <summary>
        /// Get the first alarm text of the controller alarm.
        /// </summary>
        [Category("General")]
        public string AlarmText
        {
            // AlarmText is the same text as AlarmText1.
            get { return this.AlarmText1; }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText1
        {
            get
            {
                string alarmText = this.PeControllerAlarmAdapter.GetControllerAlarmText(1);
                return alarmText;
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText2
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(2);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText3
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(3);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText4
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(4);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText5
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(5);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText6
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(6);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText7
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(7);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText8
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(8);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText9
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(9);
            }
        }

        [NonLocalizedCategory("Text")]
        public string AlarmText10
        {
            get
            {
                return this.PeControllerAlarmAdapter.GetControllerAlarmText(10);
            }
        }

        #region "Hidden" properties used by the alarm compiler
        /// <summary>
        /// Gets the controller alarm text for the info text and all runtime languages of the device
        /// </summary>
        /// <value>The info text for all languages</value>
        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary InfoText_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(0);
            }
        }

        /// <summary>
        /// Gets the controller alarm text for the index 1 and all runtime languages of the device
        /// </summary>
        /// <value>The text for all languages.</value>
        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText_ForCompiler
        {
            get
            {
                // AlarmText_ForCompiler and AlarmText1_ForCompiler both read index 1.
                return (IDictionary)this.GetAlarmText_ForCompiler(1);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText1_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(1);
            }
        }


        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText2_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(2);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText3_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(3);
            }
        }


        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText4_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(4);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText5_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(5);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText6_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(6);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText7_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(7);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText8_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(8);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText9_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(9);
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary AlarmText10_ForCompiler
        {
            get
            {
                return (IDictionary)this.GetAlarmText_ForCompiler(10);
            }
        }


        /// <summary>
        /// Gets the used text lists for the compiler.
        /// </summary>
        /// <value>The text list the alarm text has to use.</value>
        [NotClonedAttribute()]
        [Browsable(false)]
        public ICoreObjectCollection UsedTextLists_ForCompiler
        {
            get
            {
                return this.PeControllerAlarmAdapter.UsedTextLists;
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public IGetHmiCollection InstanceAlarms_ForCompiler
        {
            get
            {
                return this.PeControllerAlarmAdapter.InstanceAlarms;
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public bool IsTypeAlarm_ForCompiler
        {
            get
            {
                return this.PeControllerAlarmAdapter.IsTypeAlarm;
            }
        }

        [NotClonedAttribute()]
        [Browsable(false)]
        public bool IsControllerAlarmValid_ForCompiler
        {
            get
            {
                return this.PeControllerAlarmAdapter.IsControllerAlarmValid;
            }
        }

        /// <summary>
        ///  Gets all available finale keywords, which a controller alarm can use in its text.<br />
        ///  Actually it contains only the cpu name as keyword.<br />
        ///  <b>If implementing new keywords for controller alarms do not forget to adapt the
        ///  regex in method HmiTextAdapter.Init().</b>
        /// </summary>
        /// <value>The keywords subscribed for the resolved values</value>
        [NotClonedAttribute()]
        [Browsable(false)]
        public IDictionary Keywords_ForCompiler
        {
            get
            {
                // Holds exactly one keyword, $$CpuName$$, resolved by the PE adapter.
                IDictionary keywords = new Dictionary<string, string>(1);
                keywords["$$CpuName$$"] = PeControllerAlarmAdapter.ResolveKeyword("$$CpuName$$");
                return keywords;
            }
        }

        /// <summary>
        /// Gets the controller alarm text for a given index from the PE for all runtime languages of the device.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>Controller alarm text for a given index from the PE for all runtime languages</returns>
        private IDictionary<string, string> GetAlarmText_ForCompiler(int index)
        {
            IDictionary<string, string> keyValuePairs = null;
            string[] runtimeLanguages = Helper.GetRuntimeLanguagesFromDevice((IHmiDevice)this.Device);

            // Returns null, not an empty dictionary, when the device has no runtime languages.
            if (runtimeLanguages.Length > 0)
            {
                keyValuePairs = new Dictionary<string, string>(runtimeLanguages.Length);
                foreach (string lang in runtimeLanguages)
                {
                    // Languages are dictionary keys, so a language listed twice makes Add throw
                    // ArgumentException.
                    keyValuePairs.Add(lang, this.PeControllerAlarmAdapter.GetControllerAlarmText(index, lang));
                }
            }
            return keyValuePairs;
        }

        /// <summary>
        /// Determines whether [is alarm text valid for all runtime languages from device] [the specified index].
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>
        /// 	<c>true</c> if [is alarm text valid for all runtime languages from device] [the specified index]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsAlarmTextValidForAllRuntimeLanguagesFromDevice(int index)
        {
            bool isValidForAllLanguages = true;
            string[] runtimeLanguages = Helper.GetRuntimeLanguagesFromDevice((IHmiDevice)this.Device);

            // With no runtime languages the text counts as valid. Otherwise checking stops at the
            // first language that fails.
            if (runtimeLanguages.Length > 0)
            {
                foreach (string lang in runtimeLanguages)
                {
                    // Each language string is turned into a CultureInfo, so a name the platform
                    // does not know throws.
                    if (!this.PeControllerAlarmAdapter.IsAlarmTextValid(index, new CultureInfo(lang)))
                    {
                        isValidForAllLanguages = false;
                        break;
                    }
                }
            }

            return isValidForAllLanguages;
        }
        #endregion

        /// <summary>
        /// The protocol tag.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.ValidateObject)]
        [Category("Normalization")]
        [Description("Protocol tag of the controller alarm.")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        public HmiObjectHandle ProtocolTag
        {
            get
            {
                return (this.ControllerAlarmHmiPropertiesAdapter as IControllerAlarmHmiPropertiesAttributes).ProtocolTag.GetHandleFromCoreObject();
            }

            set
            {
                (this.ControllerAlarmHmiPropertiesAdapter as IControllerAlarmHmiPropertiesAttributes).ProtocolTag = value.GetCoreObjectFromObject(true);
            }
        }

        [NotScan]
        [Browsable(false)]
        public ICoreObject ProtocolTag_CoreObject
        {
            get { return ProtocolTag.CoreObject; }
            set { this.ProtocolTag = value.GetHandleFromCoreObject(); }
        }

        [NotScan]
        [Browsable(false)]
        public ICoreObject AlarmGroup_CoreObject
        {
            get { return AlarmGroup.CoreObject; }
        }

        [Browsable(false)]
        [NotScan]
        public ICoreObject AcknowledgementTag_CoreObject
        {
            get { return AcknowledgementTag.CoreObject; }
            set { this.AcknowledgementTag = value.GetHandleFromCoreObject(); }
        }

        [NotScan]
        [Browsable(false)]
        public ICoreObject AlarmClass_CoreObject
        {
            get { return AlarmClass.CoreObject; }
        }

        /// <summary>
        /// Gets the modified time of the underlying common alarm attributes.
        /// </summary>
        [Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotScan()]
        public DateTime Modified
        {
            get { return ModifiedTime; }
        }

        /// <summary>
        /// Gets the creation time of the underlying common alarm attributes.
        /// </summary>
        [NotScan]
        [Browsable(false)]
        public DateTime Created
        {
            get { return CreationTime; }
        }

        /// <summary>
        ///  Gets the creation time of the underlying common alarm attributes. 
        /// </summary>
        [NotScan]
        public override DateTime CreationTime
        {
            get { return this.PeControllerAlarmAdapter.CreationTime; }
        }

        /// <summary>
        /// Gets the modified time of the underlying common alarm attributes.
        /// </summary>
        public override DateTime ModifiedTime
        {
            get
            {
                // A deleted alarm reports DateTime.MinValue.
                DateTime modifiedTime = DateTime.MinValue;

                // Do not access PeControllerAlarmAdapter if alarm is deleted. It will throw an exception.
                if (CoreObject.IsDeleted == false)
                {
                    DateTime peModifiedTime = this.PeControllerAlarmAdapter.ModifiedTime;
                    modifiedTime = peModifiedTime;

                    ICoreObject hmiAlarmCoreObj = this.ControllerAlarmHmiPropertiesAdapter.ControllerAlarmHmiProperties_CoreObject;
                    if (hmiAlarmCoreObj != null)
                    {
                        DateTime hmiAlarmModifiedTime = Helper.GetModifiedTimeFromCoreObject(hmiAlarmCoreObj);
                        // The later of the two timestamps wins. For example, if the HMI properties
                        // were changed after the PE alarm, the HMI time is returned. Without an
                        // HMI properties object, the PE time is returned.
                        if (hmiAlarmModifiedTime > peModifiedTime)
                        {
                            modifiedTime = hmiAlarmModifiedTime;
                        }
                    }
                }

                return modifiedTime;
            }
        }

        /// <summary>
        /// The connection for the alarm.
        /// </summary>
        [Description("Connection to which the alarm is associated.")]
        [Category("Plc")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        public string PartnerName
        {
            get
            {
                string partnerName = string.Empty;

                // The partner name is an empty string when there is no connection.
                if (!HmiObjectHandle.IsNullOrEmpty(this.Connection))
                {
                    partnerName = ((IHmiConnection)(object) this.Connection.GetHmiBaseObject()).PartnerName;
                }

                return partnerName;
            }
        }

        /// <summary>
        /// The connection (IHmiConnection) for the alarm.
        /// </summary>
        [Browsable(false)]
        public HmiObjectHandle Connection
        {
            get
            {
                HmiObjectHandle connHandle = HmiObjectHandle.Empty;

                // No connection is returned without a connection manager or for a fake prototype.
                if (null != ConnectionManager && !m_IsFakePrototype)
                {
                    // Look in the dynamic model to find the associated connection core object object for the controller.
                    ICoreObject connCoreObj = this.PeControllerAlarmAdapter.PeControllerAlarm.GetLinkedObject(
                            "Target",
                                GetLinkedObjectsFlags.GetChildren | GetLinkedObjectsFlags.GetDerivedObjects | GetLinkedObjectsFlags.GetPrototypeObjects);
                    if (null != connCoreObj)
                    {
                        // The connection is the one matching the PE alarm's "Target" object on
                        // this alarm's device. Links to children, derived objects and prototypes
                        // are included in the lookup.
                        connHandle = ConnectionManager.FindMatchingConnection(this.Device.Handle, connCoreObj);
                    }
                }

                return connHandle;
            }
        }

        /// <summary>
        /// Gets the Alarm core object or null in case of
        /// prototype or error
        /// </summary>
        [NotScan()]
        [Browsable(false)]
        public ICoreObject PeControllerAlarm
        {
            get
            {
                return this.PeControllerAlarmAdapter.PeControllerAlarm;
            }
        }

        /// <summary>
        /// The normalization dll for the alarm.
        /// </summary>
        [Description("Name of the normalization dll.")]
        [CharacterRestriction()]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIStringListEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Category("Normalization")]
        public string NormalizationDllName
        {
            get
            {
                return (this.ControllerAlarmHmiPropertiesAdapter as IControllerAlarmHmiPropertiesAttributes).NormalizationDllName;
            }
            set
            {
                (this.ControllerAlarmHmiPropertiesAdapter as IControllerAlarmHmiPropertiesAttributes).NormalizationDllName = value;
            }
        }

        /// <summary>
        /// Gets the RuntimeNormalizationDllName, written into the runtime-table.
        /// </summary>
        [NotClonedAttribute()]
        [Browsable(false)]
        public string RuntimeNormalizationDllName_ForCompiler
        {
            get
            {
                string normalizationDllName = string.Empty;
                // Maps the display name chosen in the editor to the runtime DLL name via the
                // connection's description list. The first matching entry wins. No connection, no
                // name or no match yields an empty string.
                if (!HmiObjectHandle.IsNullOrEmpty(this.Connection))
                {
                    string publicNormalizationDllName = NormalizationDllName;
                    if (publicNormalizationDllName != null)
                    {
                        IList<IPlcNormDllDesc> list = Helper.GetPlcNormDlldescriptionList((IHmiConnection)this.Connection.GetHmiBaseObject());

                        foreach (IPlcNormDllDesc desc in list)
                        {
                            if (desc.DisplayName != null && desc.DisplayName.Equals(publicNormalizationDllName))
                            {
                                normalizationDllName = desc.RtNormDll;
                                break;
                            }
                        }
                    }
                }

                return normalizationDllName;
            }
        }

        /// <summary>
        /// The alarm s range "spinner"
        /// </summary>
        [Category("Plc")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI",
            typeof(UITypeEditor))]
        [Description("AlarmS range")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        public int AlarmSRange
        {
            get
            {
                return this.PeControllerAlarmAdapter.AlarmSRange;
            }
        }

        #region Dynamic properties for the editors 
        /// <summary>
        /// The alarm group HmiObjectHandle of the alarm.<br/>
        /// Still managed by PE-dynamics. So, no converter needed.
        /// </summary>
        [Description("Alarm group")]
        [TypeConverter(typeof(AlarmGroupTypeConverter))]
        [Category("(General)")]
        public override HmiObjectHandle AlarmGroup
        {
            get
            {
                HmiObjectHandle handle = HmiObjectHandle.Empty;

                int id = this.PeControllerAlarmAdapter.AcknowledgementGroup;
                // #685; id == 0 valid
                if (id > 0 && id < 17)
                {
                    IHmiAlarmGroup hmiAlarmGroup = Helper.GetHmiAlarmGroup(Device, id);

                    // an alarm without an alarm group is valid; internal alarms, for example, do not need any
                    if (hmiAlarmGroup != null)
                    {
                        handle = hmiAlarmGroup.Handle;
                    }
                }

                return handle;
            }
        }

        /// <summary>
        /// The display class of the alarm.
        /// </summary>
        [Category("Plc")]
        [Description("Display class of the controller alarm.")]
        public int DisplayClass
        {
            get
            {
                return this.PeControllerAlarmAdapter.DisplayClass;
            }
        }

        /// <summary>
        /// Producer HmiObjectHandle of the alarm, which actually is an IHmiAlarmText object.
        /// </summary>
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [Category("Plc")]
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan"
        )]
        [Description("Producer of the controller alarm.")]
        public HmiObjectHandle Producer
        {
            get
            {
                return ((ICoreObject)this.Producer_Internal).GetHandleFromCoreObject(this.Device);
            }
        }

        /// <summary>
        /// Internal access to CoreObject representing the producer
        /// </summary>
        internal ICoreText Producer_Internal
        {
            get
            {
                return this.PeControllerAlarmAdapter.Producer;
            }
        }

        /// <summary>
        /// The producer Id of the alarm.
        /// </summary>
        [Browsable(false)]
        public int ProducerId
        {
            get
            {
                return this.PeControllerAlarmAdapter.ProducerId;
            }
        }

        /// <summary>
        /// Type of the TO - without module type.
        /// </summary>
        [Category("Plc")]
        [Description("Type name of the SIMOTION TO.")]
        public string TOType
        {
            get
            {
                return this.PeControllerAlarmAdapter.TOType;
            }
        }

        /// <summary>
        /// GUID of the TO
        /// </summary>
        [Browsable(false)]
        public string TOGuid
        {
            get
            {
                return this.PeControllerAlarmAdapter.TOGuid;
            }
        }

        /// <summary>
        /// The textual representation of the alarm-id of the controller-alarm.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIHexTextEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan", typeof(UITypeEditor))]
        [TypeConverter(typeof (IntegerTypeConverter))]
        [Category("(General)")]
        [MergableProperty(false)]
        [Description("Unique alarm number for identication.")]
        public override int Id
        {
            get { return this.PeControllerAlarmAdapter.IdAtRuntime; }
            set
            {
                // Write is not allowed to read only properties. 
                throw new NotSupportedException("Write - access is not allowed to this property...");
            }
        }

        /// <summary>
        /// The alarm class reference.
        /// </summary>
        [Browsable(false)]
        public override HmiObjectHandle AlarmClass
        {
            get
            {
                HmiObjectHandle handle = HmiObjectHandle.Empty;
                // Without a PE alarm class the handle stays Empty, and CommonAlarmClass is then
                // Empty too.
                ICoreObject alarmClass = this.PeControllerAlarmAdapter.AlarmClass;
                if (alarmClass != null)
                {
                    handle = HmiAlarmClass.GetAssociatedHmiAlarmClass(this.Device, alarmClass);
                }

                return handle;
            }
            set
            {
                // Write is not allowed to read only properties.
                throw new NotSupportedException("Write - access is not allowed to this property...");
            }
        }

        /// <summary>
        /// Gets the common alarm class reference of the alarm class of this alarm.<br/>
        /// This (common) alarm-class is read-only in the pane because it is not saved at this level.
        /// </summary>
        [Description("The connected common alarm class.")]
        [ApplicableType("Siemens.Welrator.AlarmServices.ObjectFrame.AlarmClassData",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common",
            ValidationStyle = ValidationStyle.ValidateLocalObject, ObjectPickerInfo = ObjectPickerInfo.IsPickableAtDesign)]
        [Category("(General)")]
        public HmiObjectHandle CommonAlarmClass
        {
            get
            {
                HmiObjectHandle handle = HmiObjectHandle.Empty;
                // An empty alarm class gives an empty common alarm class, which DoIsValid rejects.
                if (!HmiObjectHandle.IsNullOrEmpty(AlarmClass))
                {
                    IHmiAlarmClass  alarmClass = (IHmiAlarmClass)AlarmClass.GetHmiBaseObject();
                    handle = alarmClass.CommonAlarmClass;
                }

                return handle;
            }
        }

        /// <summary>
        /// The priority "spinner".
        /// </summary>
        [Category("General")]
        [Description("Priority")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI",
            typeof(UITypeEditor))]
        public override int Priority
        {
            get
            {
                return this.PeControllerAlarmAdapter.Priority;
            }
            set
            {
                // Write is not allowed to read only properties.
                throw new NotSupportedException("Write - access is not allowed to this property...");
            }
        }

        /// <summary>
        /// "Flag" editor for report properties.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Category("Miscellaneous")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Description("Report")]
        public override bool Report
        {
            get
            {
                bool isEnabled = false;
                // The flag on the HMI properties adapter decides which source is read. The setter
                // always writes to the HMI properties adapter.
                if (ControllerAlarmHmiPropertiesAdapter.ReadReportFlagFromControllerAlarmHmiPropertiesAdapter)
                {
                    isEnabled = (this.ControllerAlarmHmiPropertiesAdapter as IControllerAlarmHmiPropertiesAttributes).Report;
                }
                else
                {
                    isEnabled = this.PeControllerAlarmAdapter.Report;

                }
                return isEnabled;
            }
            set
            {
                (this.ControllerAlarmHmiPropertiesAdapter as IControllerAlarmHmiPropertiesAttributes).Report = value;
            }
        }


        /// <summary>
        /// Gets the dynamic attributes.
        /// </summary>
        /// <value>The dynamic attributes.</value>
        [NotScan()]
        [Browsable(false)]
        [TypeConverter(typeof(DynamicsToXmlStringConverter))]
        [IsXml()]
        public override IGenericAttributeSet DynamicAttributes
        {
            get
            {
                return this.ControllerAlarmHmiPropertiesAdapter.DynamicAttributes;
            }
        }

        /// <summary>
        /// Gets the dynamic link attributes.
        /// </summary>
        /// <value>The dynamic link attributes.</value>
        [NotScan()]
        [Browsable(false)]
        public override IGenericAttributeSet DynamicLinkAttributes
        {
            get
            {
                return this.ControllerAlarmHmiPropertiesAdapter.DynamicLinkAttributes;
            }
        }
        #endregion

        #region Private Attributes

        private IConnectionManager ConnectionManager
        {
            get
            {
                // The lookup is repeated on every access until it returns a manager, because a
                // null result is not cached.
                if (m_ConnectionManager == null)
                {
                    m_ConnectionManager = ((IExtendedServiceProvider)this.Context).ManagerHost[TypeResolver.Connection] as IConnectionManager;
                }
                return m_ConnectionManager;
            }
        }
        #endregion

        #endregion properties

        #region IBrowsable Members

        /// <summary>
        /// Gets information about the object allowing dynamic inspection of its characteristics.
        /// </summary>
        /// <returns></returns>
        public IBrowsableTypeInfo GetBrowsableType()
        {
            return new BrowsableTypeInfoHmiControllerAlarm();
        }

        /// <summary>
        /// Gets collections of related objects dynamically.
        /// </summary>
        /// <param name="relationNames">Relation names to specify what to retrieve.</param>
        /// <param name="filter">Filter to restrict the set of objects related. Can be null.</param>
        /// <param name="sorter">Additional criteria for sorting the result. Can be null.</param>
        /// <param name="preloadAttributes">Contains every attribute that could be of interest for 
        /// the representation of one object in the UI. Using this list, the retrieval can be optimized for performance.
        /// May be null.</param>
        /// <param name="collectionBehavior">Additional control how to handle the collection. May be null</param>
        /// <returns>Collection of related objects of the specified relations. Can be null if no such relations.</returns>
        public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter,
                                                      IBrowsingSorter sorter, string[] preloadAttributes,
                                                      BrowsableCollectionBehavior collectionBehavior)
        {
            IBrowsableCollection relatedObjects = null;
            // Only the first relation name is evaluated. Events and Parent are supported, and
            // everything else yields null.
            if (relationNames != null && relationNames.Length > 0)
            {
                string relationName = relationNames[0];
                if (!String.IsNullOrEmpty(relationName))
                {
                    if (relationName.Equals(WellKnownPropertyNames.Events))
                    {
                        IDynamicServiceLocal dynService = ((IServiceProvider)this.Context).GetService(typeof(IDynamicServiceLocal)) as IDynamicServiceLocal;
                        if (dynService != null)
                        {
                            IList<IHmiBLMOEvent> bLMOEvents = dynService.GetBLMOEventsFromObject(this);
                            relatedObjects = new BrowsableCollection(bLMOEvents as ICollection, collectionBehavior);
                        }
                    }
                    else if (relationName.Equals(WellKnownPropertyNames.Parent))
                    {
                        // The parent is the device's core object, cast to IBrowsable.
                        relatedObjects = new BrowsableCollection(new IBrowsable[] { (IBrowsable)this.Parent.CoreObject }, collectionBehavior);
                    }
                }
            }

            return relatedObjects;
        }

        /// <summary>
        /// Indicates if the IBrowsable object is a link object. This is only the case when the IBrowsable object
        /// is the result of a SearchWithLinkedObjects query. Otherwise this value is always false.
        /// </summary>
        [NotScan()]
        public bool IsLink
        {
            get { return false; }
        }

        /// <summary>
        /// Indicates if the IBrowsable object supports multi relation queries (meaning it has an Id and a rootId attribute to be used
        /// for a multi relation query)
        /// </summary>
        [NotScan()]
        public bool SupportsMultiRelationQuery
        {
            get { return false; }
        }
        /// <summary>
        /// Returns the core object of a related alien object.
        /// For related alien objects we don't want to expose the target relation as this is used by the runtime.
        /// Here we need to expose the HmiAlarm directly. As the HmiAlarm instance of a ControllerAlarm
        /// is the related alien object we need to pose the "PeHmiAlarm" relation in order to get its core object and
        /// map back its properties into the engineering model. IHmiObject.GetRelation checks the definition of the MetaDynamicEntity
        /// of the core object and compares it to "Alien" while also checking if the corresponding cached object is a IGeneralAlienObject. 
        /// If all this checks are false it will use the target relation again.
        /// </summary>
        [NotScan()]
        public ICoreObject AlienCoreObject
        {
            get
            {
                return this.ControllerAlarmHmiPropertiesAdapter.AlienCoreObject;
            }
        }

        #endregion

        #region ISupportStringList Members

        public IList<string> GetStringList(string propertyName)
        {
            IList<string> returnValue = null;

            // Lists the display names of the connection's normalization DLLs for the string-list
            // editor. Returns null for any other property, without a connection, or when the
            // helper returns no list.
            if (propertyName.Equals(WellKnownPropertyNames.NormalizationDllName))
            {
                if (!HmiObjectHandle.IsNullOrEmpty(Connection))
                {
                    IList<IPlcNormDllDesc> list = Helper.GetPlcNormDlldescriptionList((IHmiConnection)this.Connection.GetHmiBaseObject());
                    if (list != null)
                    {
                        returnValue = new List<string>(list.Count);
                        foreach (IPlcNormDllDesc desc in list)
                        {
                            returnValue.Add(desc.DisplayName);
                        }
                    }
                }
            }

            return returnValue;
        }

        #endregion
    }
}
