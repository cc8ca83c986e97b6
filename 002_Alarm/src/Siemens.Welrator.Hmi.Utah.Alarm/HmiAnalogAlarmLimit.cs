using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Tag;
using System;
using System.ComponentModel;
using MultiLanguageString = Siemens.Automation.Basics.MultiLanguageString;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Represents the trigger limit value of an AnalogAlarm.
    /// </summary>
    [DeltaOnlineLoadRelevant]
    public class HmiAnalogAlarmLimit : HmiObjectEnhancer, IHmiAnalogAlarmLimit, IHmiLimitsService, ISupportFireObjectChangedEvent
    {
        /// <summary>
        /// Only LimitValueTag reacts when a linked object changes.
        /// </summary>
        private static string[] s_PropertiesRespondingToLinkedObjectChanges = new string[] { "LimitValueTag" };

        private IHmiAnalogAlarmLimitAttributes hmiAnalogAlarmLimitAttributes;

        /// <summary>
        /// Protected constructor.
        /// </summary>
        protected HmiAnalogAlarmLimit()
        { }

        #region non-public methods

        /// <summary>
        /// Create a HmiAnalogAlarmLimit object.
        /// </summary>
        /// <returns>The <see cref="HmiAnalogAlarmLimit"/> instance.</returns>
        internal static HmiAnalogAlarmLimit CreateHmiAnalogAlarmLimit()
        {
            // Construction goes only through this factory and derived classes, because the
            // constructor is protected.
            HmiAnalogAlarmLimit analogAlarmLimit = new HmiAnalogAlarmLimit();
            return analogAlarmLimit;
        }

        private IHmiAnalogAlarmLimitAttributes HmiAnalogAlarmLimitAttributes
        {
            get
            {
                // The attribute set is fetched lazily and cached. If the cast yields null, nothing
                // is cached and the lookup is repeated on the next access.
                if (this.hmiAnalogAlarmLimitAttributes == null)
                {
                    this.hmiAnalogAlarmLimitAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiAnalogAlarmLimitAttributes)) as IHmiAnalogAlarmLimitAttributes;
                }

                return this.hmiAnalogAlarmLimitAttributes;
            }
        }
        #endregion

        #region Initialisation

        /// <summary>
        /// Initializes the object with specific values if object has been newly created.
        /// </summary>
        /// <param name="initParams">Additional creation info for TCP creation.</param>
        protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
            if (initParams != null && initParams.CustomInitializer != null)
            {
                // CustomInitializer is treated as an IDictionary with fixed key names. Each value
                // is unboxed to its exact type, so for example a boxed long under "Hysteresis"
                // throws InvalidCastException.
                System.Collections.IDictionary limitAttributesDict = initParams.CustomInitializer as System.Collections.IDictionary;
                if (limitAttributesDict.Contains("Hysteresis"))
                {
                    this.Hysteresis = (int)limitAttributesDict["Hysteresis"];
                }
                if (limitAttributesDict.Contains("HysteresisInPercent"))
                {
                    this.HysteresisInPercent = (bool)limitAttributesDict["HysteresisInPercent"];
                }
                if (limitAttributesDict.Contains("HysteresisMode"))
                {
                    this.HysteresisMode = (HysteresisModes)limitAttributesDict["HysteresisMode"];
                }
                if (limitAttributesDict.Contains("LimitMode"))
                {
                    this.LimitMode = (LimitModes)limitAttributesDict["LimitMode"];
                }
                if (limitAttributesDict.Contains("LimitType"))
                {
                    // The key "LimitType" feeds the LimitValueType property.
                    this.LimitValueType = (LimitType)limitAttributesDict["LimitType"];
                }
                if (limitAttributesDict.Contains("LimitValue"))
                {
                    // LimitValue is applied after LimitType. Its setter writes its own type too,
                    // so when both keys are present, the type inside the Limit wins.
                    this.LimitValue = (Limit)limitAttributesDict["LimitValue"];
                }
                if (limitAttributesDict.Contains("Suppression"))
                {
                    this.Suppression = (bool)limitAttributesDict["Suppression"];
                }
            }
            // The base initialisation runs after the custom values have been stored.
            base.DoInitializeForCreateOnly(initParams);
        }

        /// <summary>
        /// Determines if the HmiObject in its current state can write an invalid LimitValueTag.
        /// </summary>
        /// <param name="propertyName">Usually the same as the BrowsableAttribute-Name of the node being displayed.</param>
        /// <returns>True if okay, otherwise false.</returns>
        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            // Name and LimitValue must never be stored in an invalid state. All other properties
            // may be.
            if (propertyName.Equals("Name"))
            {
                // An Alarm Limit always has a fixed, immutable Name. 
                // So the name is read-only on the GUI as well as programmatically.
                return false;
            }

            if (propertyName.Equals("LimitValue"))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region object override methods

        /// <summary>
        /// get service from the current object
        /// </summary>
        /// <param name="serviceType">Required Service type.</param>
        /// <returns>Service of a specified type.</returns>
        protected override object DoGetService(Type serviceType)
        {
            object returnValue = null;

            // Only IHmiLimitsService is served, and it is served by this object itself. Every
            // other service type yields null.
            if (serviceType == typeof(IHmiLimitsService))
            {
                returnValue = this;
            }
            return returnValue;
        }

        /// <summary>
        /// Clear all attribute set object cache after delete.
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
            // Drops the cached attribute set so that the next access fetches it again from the
            // core object.
            this.hmiAnalogAlarmLimitAttributes = null;
        }

        /// <summary>
        /// Exposes the protected DoIsReadonly to code in this assembly. The other *Internal methods
        /// do the same for their counterparts.
        /// </summary>
        internal bool DoIsReadonlyInternal(string propertyName)
        {
            return DoIsReadonly(propertyName);
        }
        /// <summary>
        /// Determines if the given property is readonly.
        /// </summary>
        /// <param name="propertyName">The given property name.</param>
        /// <returns>True if the given property is readonly, otherwise false.</returns>
        protected override bool DoIsReadonly(string propertyName)
        {
            // get base HmiObject readonly
            bool isRead = base.DoIsReadonly(propertyName);

            // Base read-only status is never undone here. This switch can only make a property
            // read-only.
            if (!isRead)
            {
                switch (propertyName)
                {
                    // Hysteresis and Hysteresis in percent is only available when HysteresisMode is active
                    case "Hysteresis":
                    case "HysteresisInPercent":
                        // With HysteresisMode OFF, both hysteresis fields become read-only.
                        if (HysteresisModes.OFF == this.HysteresisMode)
                        {
                            isRead = true;
                        }
                        break;
                }
            }

            return isRead;
        }


        internal bool DoIsValidInternal(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            return DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
        }

        internal bool DoCanWriteInvalidValueInternal(string propertyName)
        {
            return DoCanWriteInvalidValue(propertyName);
        }

        /// <summary>
        /// Handles <see cref="HmiObject.Deleting"/> events from attached limits.
        /// </summary>
        protected override void DoDeleting(ICoreObject deletedObject, IDeleteContext deleteContext)
        {
            // Siblings are notified only while the device itself is alive. When the whole device
            // is being deleted or is already deleted, nothing is sent.
            if (this.Device != null &&
                !this.Device.CoreObject.IsDeleting &&
                !this.Device.CoreObject.IsDeleted)
            {
                if (!this.IsPrototype)
                {
                    // it's possible that the deleted object is just the memory representation of an
                    // HmiAnalogAlarmLimit object being broken away (and replaced by another memory
                    // object) during undo/redo, and not an actual deletion!
                    UpdateLimitValueForSiblingAnalogAlarmLimits(true);
                }
            }
        }
        #endregion

        #region IHmiObject override methods

        /// <summary>
        /// Throws exceptions of value to be set is not as expected.
        /// </summary>
        /// <param name="propertyName">The value specifies the property to validate.</param>
        /// <param name="valueToValidate">The value that should be validated.</param>
        /// <param name="invalidReason">The value contains the explanation message if the validation fails; otherwise, the value is null.</param>
        /// <param name="reason">The reason for validation.</param>
        /// <returns>True if validation was successful, otherwise false.</returns>
        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            // Property-specific checks run only after the base validation has passed. A base
            // failure is returned unchanged with its reason.
            bool validationResult = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
            if (validationResult)
            {
                switch (propertyName)
                {
                    case "LimitValue":

                        // A null LimitValue keeps the base result. The sub-validation is chosen by
                        // the limit's own type.
                        if (valueToValidate != null)
                        {
                            Limit limitToValidate = (Limit)valueToValidate;
                            if (limitToValidate.LimitType == LimitType.Tag)
                            {
                                HmiObjectHandle tagHandle = limitToValidate.Tag;
                                validationResult = DoIsValid("LimitValueTag", tagHandle, out invalidReason, reason);
                            }
                            else if (limitToValidate.LimitType == LimitType.Constant)
                            {
                                object value = limitToValidate.Constant;
                                validationResult = DoIsValid("LimitValueConstant", value, out invalidReason, reason);
                            }
                            else
                            {
                                // A Limit whose type is neither Tag nor Constant is always
                                // invalid.
                                validationResult = false;
                            }

                            // if validation of constant and tag was okay, check if it violates against the other limit
                            if (validationResult)
                            {
                                validationResult = CheckForLimitValueViolations(limitToValidate);
                            }
                        }
                        break;

                    case "LimitValueTag":
                        // An empty tag handle is accepted, and the base result stands.
                        if (!HmiObjectHandle.IsNullOrEmpty(valueToValidate as HmiObjectHandle))
                        {
                            // tag datatype?
                            validationResult = Helper.IsTagDataTypeValidForProperty(Proxy, propertyName, (HmiObjectHandle)valueToValidate);

                            if (validationResult)
                            {
                                // On non-SCADA devices, a limit tag must not be multiplexed, an
                                // array element, or a structure element. These rules match the tag
                                // filter built in DoAdditionalFilterEx.
                                if (!this.IsScadaDevice && valueToValidate is HmiObjectHandle &&
                                    !HmiObjectHandle.IsNullOrEmpty((HmiObjectHandle)valueToValidate))
                                {
                                    IHmiObject limitTagProvider = ((HmiObjectHandle)valueToValidate).GetHmiObject();
                                    if (limitTagProvider != null)
                                    {
                                        IHmiTag limitTag = limitTagProvider.BaseHmiObject as IHmiTag;
                                        if (limitTag != null)
                                        {
                                            validationResult = !limitTag.UseMultiplexing && !limitTag.IsArrayElement && !limitTag.IsStructureElement;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case "LimitValueConstant":
                        // An empty constant is accepted. A non-empty one must parse as a double
                        // under the invariant culture with NumberStyles.Float, so "1.5e3" passes
                        // and "1,5" fails whatever the UI culture is.
                        if (!string.IsNullOrEmpty((string)valueToValidate))
                        {
                            double result;
                            if (double.TryParse((string)valueToValidate, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
                            {
                                validationResult = true;
                                // With a trigger tag, the constant must also be valid for that
                                // tag's data type. Without one, any parsable number is accepted.
                                if (!HmiObjectHandle.IsNullOrEmpty(this.RelatedTriggerTag))
                                {
                                    validationResult = Helper.IsValueValidForTagType(this.RelatedTriggerTag.GetHmiBaseObject(), valueToValidate as String);
                                }
                            }
                            else
                            {
                                validationResult = false;
                            }
                        }
                        break;

                    case "Hysteresis":
                        // Negative hysteresis is always rejected. Any other value must also fit
                        // the trigger tag's data type when a trigger tag exists. The 0..100 bound
                        // for percent mode comes from the limits service, not from this check.
                        if ((int)valueToValidate < 0)
                        {
                            validationResult = false;
                        }
                        else if (!HmiObjectHandle.IsNullOrEmpty(this.RelatedTriggerTag))
                        {
                            validationResult = Helper.IsValueValidForTagType(this.RelatedTriggerTag.GetHmiBaseObject(), valueToValidate.ToString());
                        }
                        break;
                }
            }
            return validationResult;
        }
        #endregion

        #region ISupportFireObjectChangedEvent Members

        /// <summary>
        /// Fire the ObjectChnagedEvent.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed.</param>
        /// <param name="oldValue">Previous value of the changed object. </param>
        public void FireObjectChangedEvent(string propertyName, object oldValue)
        {
            this.OnObjectChanged(propertyName, oldValue);
        }

        /// <summary>
        /// Fire the ObjectChnagedEvent.
        /// </summary>
        /// <param name="affectedCategory">Category of HmiObject change (selected within HiuHmiObjectChanged).</param>
        /// <param name="propertyName">Name of the property that changed.</param>
        /// <param name="oldValue">Previous value of the changed object. </param>
        public void FireObjectChangedEvent(AffectedCategories affectedCategory, string propertyName, object oldValue)
        {
            this.OnObjectChanged(affectedCategory, propertyName, oldValue);
        }
        #endregion

        #region private properties

        private ICoreObjectCollection AnalogAlarmLimitsOfRelatedTriggerTag
        {
            get
            {
                ICoreObjectCollection coreObjects = null;
                // Prototypes never have siblings, so null is returned. Callers must handle null,
                // and the using statement accepts it.
                if (!this.IsPrototype)
                {
                    if (null != this.Parent)
                    {
                        HmiAnalogAlarm analogAlarm = this.Parent.GetHmiBaseObject() as HmiAnalogAlarm;
                        if (analogAlarm != null)
                        {
                            coreObjects = Helper.GetAllSiblingAnalogAlarmLimits(analogAlarm);
                        }
                    }
                }
                return coreObjects;
            }
        }

        /// <summary>
        /// Runs only when this limit already holds a non-empty constant or tag. Within that case it
        /// fails for two reasons: on a SCADA device, more than one sibling limit equal to the
        /// proposed value; or a constant that crosses a sibling of the opposite direction. A single
        /// equal match is tolerated.
        /// </summary>
        private bool CheckForLimitValueViolations(Limit limitValue)
        {
            bool validationResult = true;
            if ((this.LimitValue.LimitType == LimitType.Constant
                && !string.IsNullOrEmpty(this.LimitValue.Constant))
                ||
                (this.LimitValue.LimitType == LimitType.Tag
                && !HmiObjectHandle.IsNullOrEmpty(this.LimitValue.Tag)))
            {
                // The collection is disposed after the scan, so every call needs a fresh one.
                using (ICoreObjectCollection otherLimits = this.AnalogAlarmLimitsOfRelatedTriggerTag)
                {
                    if (otherLimits != null)
                    {
                        int numOfSameLimitValues = 0;
                        foreach (ICoreObject childLimitCore in otherLimits)
                        {
                            HmiAnalogAlarmLimit otherLimit = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(childLimitCore) as HmiAnalogAlarmLimit;
                            if (otherLimit != null)
                            {
                                // Duplicate limit values are counted only on a SCADA device. On
                                // other devices, equal values across sibling limits are never
                                // rejected here.
                                if (limitValue.Equals(otherLimit.LimitValue) && this.IsScadaDevice)
                                {
                                    ++numOfSameLimitValues;
                                    if (numOfSameLimitValues > 1)
                                    {
                                        validationResult = false;
                                        break;
                                    }
                                }

                                if (limitValue.LimitType == LimitType.Constant)
                                {
                                    double myLimitValueConstant = 0;
                                    double otherLimitValueConstant = 0;
                                    // Both constants are parsed with the invariant culture. If
                                    // either side fails to parse (for example, an empty constant),
                                    // that sibling is skipped instead of counted as a violation.
                                    if (double.TryParse(limitValue.Constant, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out myLimitValueConstant)
                                        && double.TryParse(otherLimit.LimitValueConstant, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out otherLimitValueConstant))
                                    {
                                        // Only limits with different modes can cross. For example,
                                        // if this limit is rising and the proposed constant is 100
                                        // while a falling sibling holds 90, then 100 > 90 and the
                                        // value is rejected. A rising 80 against a falling 90
                                        // passes.
                                        if (this.LimitMode != otherLimit.LimitMode)
                                        {
                                            if ((this.LimitMode == LimitModes.RisingLimit && otherLimit.LimitMode == LimitModes.FallingLimit && (myLimitValueConstant > otherLimitValueConstant)) ||
                                                (this.LimitMode == LimitModes.FallingLimit && otherLimit.LimitMode == LimitModes.RisingLimit && (myLimitValueConstant < otherLimitValueConstant)))
                                            {
                                                validationResult = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return validationResult;
        }

        internal IHmiObjectMemberSelector DoAdditionalFilterExInternal(string propertyName, Type applicableType)
        {
            return DoAdditionalFilterEx(propertyName, applicableType);
        }

        internal Limits DoGetLimitsServiceLimitsInternal(string propertyName)
        {
            return DoGetLimitsServiceLimits(propertyName);
        }

        /// <summary>
        /// Does IHmiObject.AdditionalFilterEx.
        /// </summary>
        /// <param name="propertyName">Property that is used for the selector.</param>
        /// <param name="applicableType">Type of the property.</param>
        /// <returns>The member selector class.</returns>
        protected override IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
        {
            IHmiObjectMemberSelector additionalFilterEx = null;

            // A constant LimitValue gets no member selector. A tag LimitValue reuses the
            // LimitValueTag filter.
            if (propertyName.Equals("LimitValue"))
            {
                if (this.LimitValueType == LimitType.Tag)
                {
                    additionalFilterEx = DoAdditionalFilterEx("LimitValueTag", applicableType);
                }
            }
            else if (propertyName.Equals("LimitValueTag"))
            {
                // check, if there is any allowed data type for this SNAP-IN
                AlarmDataTypes[] dataTypesToUse = Helper.GetAllowedDataTypesForProperty(this, propertyName, false);
                // A null list of allowed data types yields no selector at all.
                if (dataTypesToUse != null)
                {
                    // Boolean tags are excluded because a BOOL has no constant representation.
                    // Locked tags are hidden.
                    uint limitFilterOptions = (uint)AlarmDataTypeFilterOptions.DontIncludeBoolean | // for Limits 8 bit datatypes are needed, but BOOL has no representation as constant value
                                              (uint)AlarmDataTypeFilterOptions.DontShowLockedObjects; // tags bound to another feature are not selectable

                    // Non-SCADA devices also exclude multiplexed tags, structures, arrays and
                    // 16-bit data types, in line with the LimitValueTag validation.
                    if (!this.IsScadaDevice)
                    {
                        limitFilterOptions = limitFilterOptions | (uint)(AlarmDataTypeFilterOptions.DontSupportMultiPlexing |
                                                                       AlarmDataTypeFilterOptions.DontShowStructsOrArrays) |
                                                                       (uint)AlarmDataTypeFilterOptions.Exclude16BitDataTypes;
                    }

                    additionalFilterEx = AlarmDataTypeHelper.BuildMasterDataTypeSelector(this.TagManager, this, dataTypesToUse, limitFilterOptions, false);
                }
            }
            return additionalFilterEx;
        }

        internal IUserInputConstraints DoGetUserInputConstraintsInternal(string propertyName)
        {
            return DoGetUserInputConstraints(propertyName);
        }

        internal PropertyNotificationInfo[] DoGetDependentPropertiesInternal(string propertyName)
        {
            return DoGetDependentProperties(propertyName);
        }
        /// <summary>
        /// Returns the properties that are attached to the triggering of MBDT changes.
        /// </summary>
        /// <param name="propertyName">The property name for which to check the dependency.</param>
        /// <returns>
        /// An array of <see cref="PropertyNotificationInfo"/> containing the dependent property details.
        /// </returns>
        protected override PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            PropertyNotificationInfo[] propInfos = null;

            // Each property listed here makes the named properties refresh. Every input that
            // shapes LimitValue, including LimitMode, refreshes LimitValue.
            if (!string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "HysteresisMode":
                        propInfos = new PropertyNotificationInfo[] { new PropertyNotificationInfo("HysteresisInPercent"), new PropertyNotificationInfo("Hysteresis") };
                        break;

                    case "HysteresisInPercent":
                        propInfos = new PropertyNotificationInfo[] { new PropertyNotificationInfo("Hysteresis") };
                        break;

                    case "LimitValueType":
                        propInfos = new PropertyNotificationInfo[] { new PropertyNotificationInfo("LimitValue") };
                        break;

                    case "LimitValueConstant":
                        propInfos = new PropertyNotificationInfo[] { new PropertyNotificationInfo("LimitValue") };
                        break;

                    case "LimitValueTag":
                        propInfos = new PropertyNotificationInfo[] { new PropertyNotificationInfo("LimitValue") };
                        break;

                    case "LimitMode":
                        propInfos = new PropertyNotificationInfo[] { new PropertyNotificationInfo("LimitValue") };
                        break;
                }
            }
            return propInfos;
        }

        private HmiObjectHandle RelatedTriggerTag
        {
            get
            {
                // Stays empty when there is no parent or the parent is not an analog alarm.
                HmiObjectHandle relatedTagHandle = HmiObjectHandle.Empty;
                if (null != this.Parent)
                {
                    IHmiAnalogAlarm analogAlarm = this.Parent.GetHmiBaseObject() as IHmiAnalogAlarm;
                    if (analogAlarm != null)
                    {
                        relatedTagHandle = analogAlarm.TriggerTag;
                    }
                }
                return relatedTagHandle;
            }
        }

        private bool IsScadaDevice
        {
            get
            {
                bool isScadaDevice = false;
                // Outside import and migration, the availability of the Suppression property on
                // the current device is what marks a SCADA device. During import or migration, the
                // device family decides instead.
                if (!this.Context.IsImportActive && !this.Context.IsMigrationActive)
                {
                    if (this.IsPropertyAvailableOnCurrentDevice("Suppression"))
                    {
                        isScadaDevice = true;
                    }
                }
                else
                {
                    isScadaDevice = Helper.IsScadaFamilyMemberInMigration(this.Device);
                }
                return isScadaDevice;
            }
        }

        private IHmiTagManager TagManager
        {
            get
            {
                IHmiTagManager tagManager = null;
                // The tag manager is looked up through the context's IManagerHost. The result is
                // null when no host is registered.
                IManagerHost managerHost = ((IServiceProvider)this.Context).GetService(typeof(IManagerHost)) as IManagerHost;
                if (managerHost != null)
                {
                    tagManager = managerHost[TypeResolver.Tag] as IHmiTagManager;
                }
                return tagManager;
            }
        }
        #endregion

        #region overridden methods

        /// <summary>
        /// Return the properties relying on the Linkd Object change.
        /// </summary>
        /// <returns>Array of properties respond to the Linked Object Changes.</returns>
        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            return s_PropertiesRespondingToLinkedObjectChanges;
        }

        /// <summary>Does IHmiObject.DoGetUserInputConstraints.</summary>
        /// <param name="propertyName">Property for which the input constraints are requested.</param>
        /// <returns>The input constraints.</returns>
        protected override IUserInputConstraints DoGetUserInputConstraints(string propertyName)
        {
            IUserInputConstraints userInputConstraints = base.DoGetUserInputConstraints(propertyName);

            // A constraint from the base always wins. Otherwise, only a constant LimitValue with a
            // trigger tag gets constraints, and they come from that tag's data type.
            if (userInputConstraints == null && propertyName.Equals("LimitValue"))
            {
                if (this.LimitValueType == LimitType.Constant)
                {
                    IHmiTag triggerTag = this.RelatedTriggerTag.GetHmiBaseObject() as IHmiTag;
                    if (triggerTag != null)
                    {
                        IHmiTagManager tagManager = (triggerTag as IHmiObject).Manager as IHmiTagManager;
                        IDataTypeGroupHelper helper = tagManager.DataTypeGroupHelper;
                        userInputConstraints = DataTypeServiceHelper.GetUserInputConstraints((triggerTag as IHmiTagPropsBase).DataType, helper);
                    }
                }
            }
            return userInputConstraints;
        }
        #endregion

        #region IHmiAnalogAlarmLimit Members

        /// <summary>
        /// Gets or sets the LimitMode.
        /// </summary>
        /// <value>
        /// Enum by which LimitValue is handled (e.g. rising, falling, rising(gt), rising(ge) or both)
        /// Both and the rising and falling modes with GE/GT are SCADA feature.
        /// </value>
        [Category("Trigger")]
        [Description("Mode of Trigger (trigger direction)")]
        [Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [DeltaOnlineLoadRelevant]
        public LimitModes LimitMode
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.LimitMode;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.LimitMode = value;
                // A mode change can make other limits cross this one, so the LimitValue of the
                // other limits is re-announced. The first call covers the limits of the parent
                // alarm. The second call covers all sibling limits found via the trigger tag, so
                // one limit may get two events.
                if (!this.IsPrototype)
                {
                    this.UpdateLimitValueForAllLimits();
                    this.UpdateLimitValueForSiblingAnalogAlarmLimits(false);
                }
            }
        }

        /// <summary>
        /// Parent is dereferenced without a check, so this must only run when the limit has a
        /// parent. The caller excludes prototypes.
        /// </summary>
        private void UpdateLimitValueForAllLimits()
        {
            IHmiAnalogAlarm analogAlarm = this.Parent.GetHmiBaseObject() as IHmiAnalogAlarm;
            if (analogAlarm != null)
            {
                IHmiObjectCollection limits = analogAlarm.Limits;
                {
                    foreach (IHmiObject hmiObject in limits)
                    {
                        HmiAnalogAlarmLimit limit = hmiObject as HmiAnalogAlarmLimit;
                        if (limit != null)
                        {
                            // Limits are matched by handle so that this limit doesn't notify
                            // itself.
                            if (limit.Handle != this.Handle)
                            {
                                limit.FireObjectChangedEvent("LimitValue", null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the prefix for generating the LimitValue.
        /// </summary>
        [Browsable(false)]
        public string LimitValueConstant
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.LimitValueConstant;
            }
        }

        /// <summary>
        /// Gets the handle of the tag for the LimitValue.
        /// </summary>
        [Browsable(false)]
        public HmiObjectHandle LimitValueTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(this.HmiAnalogAlarmLimitAttributes.LimitValueTag);
            }
        }

        /// <summary>
        /// Gets or sets the type of the LimitValueType.
        /// </summary>
        [Browsable(false)]
        public LimitType LimitValueType
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.LimitValueType;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.LimitValueType = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the trigger value of the limit is a constant,
        /// or a tag.
        /// </summary>
        /// <value>
        /// The LimitValue here can be set to either a constant value of a specified tag.
        /// TIP#60243: Datatype filter for triggers.
        /// </value>
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Alarm.AlarmLimitsPropertyAdapter")]
        [ApplicableType("System.String", EditorName = @"Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.SnapIn.Scan", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", SpecialRepresentation = "ConstantRepresentation", ValidationStyle = ValidationStyle.GraphicalAndTextual, OrderIndex = 0, IsDefault = true)]
        [ApplicableType("Siemens.Welrator.Hmi.Utah.Tag.HmiTag", EditorName = @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.LimitTagTypeConverter, Siemens.Welrator.Hmi.Common", ObjectPickerInfo = ObjectPickerInfo.SelectableHmiObject, ValidationStyle = ValidationStyle.GraphicalAndTextual, OrderIndex = 1, IsDefault = false)]
        [Category("Trigger")]
        [Description("Limit value")]
        [DeltaOnlineLoadRelevant]
        public Limit LimitValue
        {
            get
            {
                return (new Limit(this.LimitValueType, LimitValueConstant, LimitValueTag));
            }
            set
            {
                bool changeOccured = false;
                // The old value has to be read before any attribute is written, because the getter
                // rebuilds the Limit from the current attributes.
                Limit oldValue = this.LimitValue;
                if (this.LimitValueType != value.LimitType)
                {
                    this.HmiAnalogAlarmLimitAttributes.LimitValueType = value.LimitType;
                    changeOccured = true;
                }

                if (this.LimitValueConstant != value.Constant)
                {
                    this.HmiAnalogAlarmLimitAttributes.LimitValueConstant = value.Constant;
                    changeOccured = true;
                }

                if (this.LimitValueTag != value.Tag)
                {
                    // create the coreobject handle for LimitVAlueTag
                    this.HmiAnalogAlarmLimitAttributes.LimitValueTag = HmiObjectConstants.GetCoreObjectFromObject(value.Tag, true);
                    changeOccured = true;
                }

                // The three parts are written separately, but only one ObjectChanged event is
                // raised, with the Limit as it was before the call.
                if (changeOccured)
                {
                    this.OnObjectChanged(AffectedCategories.ObjectValue, "LimitValue", oldValue);
                }
                // Siblings are notified even when nothing changed, so they revalidate against this
                // limit's current value on every assignment.
                this.UpdateLimitValueForSiblingAnalogAlarmLimits(false);
            }
        }

        private void UpdateLimitValueForSiblingAnalogAlarmLimits(bool duringDelete)
        {
            // this limit has been changed. Let all other limits know that they have to check the constant for validity
            using (ICoreObjectCollection coreObjects = this.AnalogAlarmLimitsOfRelatedTriggerTag)
            {
                if (coreObjects != null)
                {
                    foreach (ICoreObject coreObject in coreObjects)
                    {
                        // The collection can contain this limit's own core object. It is skipped
                        // by reference so that only the other limits are told to revalidate.
                        if (!object.ReferenceEquals(coreObject, this.CoreObject))
                        {
                            HmiAnalogAlarmLimit otherLimit = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObject) as HmiAnalogAlarmLimit;
                            if (otherLimit != null)
                            {
                                // During a delete, the event carries the DeleteContext category,
                                // so receivers can tell a deletion-driven refresh from an ordinary
                                // value change.
                                if (!duringDelete)
                                {
                                    otherLimit.FireObjectChangedEvent("LimitValue", null);
                                }
                                else
                                {
                                    otherLimit.FireObjectChangedEvent(AffectedCategories.DeleteContext, "LimitValue", null);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the hysteresis Mode.
        /// </summary>
        /// <value>Gets or sets value by which effect of hysteresis is handled.</value>
        [Category("Trigger")]
        [Description("Mode of Hysteresis")]
        [Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [DeltaOnlineLoadRelevant]
        public HysteresisModes HysteresisMode
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.HysteresisMode;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.HysteresisMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the hysteresis value.
        /// </summary>
        [Category("Trigger")]
        [Description("Hysteresis")]
        [DeltaOnlineLoadRelevant]
        public int Hysteresis
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.Hysteresis;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.Hysteresis = value;
            }
        }

        /// <summary>
        /// Gets or sets hysteresis in percent.
        /// </summary>
        [DependsOn("HysteresisMode")]
        [Category("Trigger")]
        [Description("Hysteresis in Percent")]
        [Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [DeltaOnlineLoadRelevant]
        public bool HysteresisInPercent
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.HysteresisInPercent;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.HysteresisInPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets limit alarm suppression.
        /// </summary>
        [Category("Trigger")]
        [Description("Suppression")]
        [Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [DeltaOnlineLoadRelevant]
        public bool Suppression
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.Suppression;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.Suppression = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the limit follows a synchronized limit.
        /// </summary>
        [Browsable(false)]
        public SyncModes SyncMode
        {
            get
            {
                return this.HmiAnalogAlarmLimitAttributes.SyncMode;
            }
            set
            {
                this.HmiAnalogAlarmLimitAttributes.SyncMode = value;
            }
        }

        #endregion

        #region IHmiAnalogAlarmLimit member overrides

        /// <summary>
        /// Gets the id of the parent analog alarm.
        /// </summary>
        /// <value>The id (number) of this analog alarm.</value>
        [Category("General")]
        [Description("Alarm number of the associated analog alarm")]
        public int Id
        {
            get
            {
                // The parent is assumed to be an analog alarm. Id is always the parent alarm's
                // number, never the limit's own.
                IHmiAlarm alarm = this.Parent.GetHmiBaseObject() as IHmiAnalogAlarm;
                return alarm.Id;
            }
        }
        #endregion

        #region ILimitsService Members
        /// <summary>
        /// Does IHmiObject.DoGetLimitsServiceLimits.
        /// </summary>
        /// <param name="propertyName">The name of the property for which the limits are needed.</param>
        /// <returns>The limits-object.</returns>
        protected virtual Limits DoGetLimitsServiceLimits(string propertyName)
        {
            Limits limits = Limits.Empty;
            if (propertyName != null)
            {
                // A percent hysteresis is bounded to 0..100. This takes precedence over any range
                // the device reports.
                if (propertyName.Equals("Hysteresis") && this.HysteresisInPercent)
                {
                    limits = new Limits(0, 100);
                }

                // try to get limit from device if no special api call was expected above
                if (limits.Equals(Limits.Empty) &&
                    this.Proxy != null)
                {
                    IHmiDeviceProxy deviceProxy = this.Proxy as IHmiDeviceProxy;
                    if (deviceProxy != null)
                    {
                        IRangeAttribute rangeAttribute = deviceProxy.GetRangeValues(propertyName);

                        // is a PLC API call to limits service implemented
                        // if not abort and asume limits service call failed
                        if (rangeAttribute != null && rangeAttribute != RangeAttribute.Empty)
                        {
                            // The reported bounds are cast to int before the Limits object is
                            // built.
                            limits = new Limits((int)rangeAttribute.MinValue, (int)rangeAttribute.MaxValue);
                        }
                    }
                }
            }

            return limits;
        }

        /// <summary>
        /// Gets the min and max values as a range for a property.
        /// </summary>
        /// <param name="pd">The property descriptor for which the minimum and maximum values required.</param>
        /// <returns>Minimum and maximum values of a property as a range, throws Exception if property descriptor is not matching.</returns>
        [Browsable(false)]
        [NotScan()]
        public virtual Limits this[PropertyDescriptor pd]
        {
            get
            {
                // Only the descriptor's name is used. A null descriptor throws.
                return this.DoGetLimitsServiceLimits(pd.Name);
            }
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        [Browsable(false)]
        [NotScan]
        public int Maximum
        {
            // Fixed bounds. The setters of Maximum, Minimum and Increment discard every value.
            get
            {
                // maximum should have a big value
                return Int32.MaxValue;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        [Browsable(false), NotScan()]
        public int Minimum
        {
            get
            {
                // minimum shoud be 0
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the increment value.
        /// </summary>
        /// <see cref="Siemens.Welrator.Hmi.Utah.Common.Base.Limits.Increment"/>
        [Browsable(false), NotScan()]
        public int Increment
        {
            get
            {
                // increment should be 1
                return 1;
            }
            set
            {
                // ignore an implicit call to the set method
            }
        }
        #endregion
    }
}
