/*
 * Models a discrete alarm whose stored state lives in an IHmiDiscreteAlarmAttributes set on the
 * underlying core object. That state is exposed as tag handles and bit numbers for the trigger and
 * PLC acknowledgement, and the set is fetched lazily and cached. Setters, OnObjectChanged and the
 * validity-state hooks keep TagBitCombinationHelper in step: whenever a trigger or PLC
 * acknowledgement tag or its bit changes, the old tag/bit pair is released before the new pair is
 * registered. The framework overrides decide which tags the picker offers, which properties are
 * editable, which values validate, which properties refresh together and which bit ranges are
 * allowed. These decisions mostly turn on three things: whether the device is SCADA, whether the
 * trigger tag has a connection, and whether the alarm class uses acknowledgement. Creation goes
 * through CreateHmiDiscreteAlarm, then DoInitializeForCreateOnly copies values from a custom
 * initializer dictionary and falls back to a default alarm class.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;
    using Siemens.Welrator.Hmi.Utah.Communication;
    using Siemens.Welrator.Hmi.Utah.Tag;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Extends HmiOnlyAlarm with the trigger and PLC acknowledgement tag/bit properties. The HMI
    /// acknowledgement, status and process value tags that it filters and validates are inherited
    /// members, reached through this.
    /// </summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    public class HmiDiscreteAlarm : HmiOnlyAlarm, IHmiDiscreteAlarm
    {
        /// <summary>
        /// Names of the 16 properties that refer to other objects (tags, alarm class, alarm group).
        /// DoGetPropertiesRespondingToLinkedObjectChanges returns this same array instance, so any
        /// name added here is reported as reacting to changes of the linked object.
        /// </summary>
        private static string[] s_PropertiesRespondingToLinkedObjectChanges = new string[] { "TriggerTag", "AcknowledgementTag", "PlcAcknowledgementTag", "AlarmClass", "AlarmGroup", "StatusTag", "ProcessValueTag1", "ProcessValueTag2", "ProcessValueTag3", "ProcessValueTag4", "ProcessValueTag5", "ProcessValueTag6", "ProcessValueTag7", "ProcessValueTag8", "ProcessValueTag9", "ProcessValueTag10" };
        /// <summary>
        /// The 11 data types offered by the picker for every ProcessValueTagN property. Unlike the
        /// trigger, acknowledgement and status tags, this list is fixed and is not looked up per
        /// property through Helper.GetAllowedDataTypesForProperty. It is internal, so other code in
        /// the assembly reads the same list.
        /// </summary>
        internal static AlarmDataTypes[] s_ValidDataTypesForProcessValueTags = new AlarmDataTypes[] { 
            AlarmDataTypes.Bool, AlarmDataTypes.SInt, AlarmDataTypes.Int, AlarmDataTypes.DInt, AlarmDataTypes.USInt, AlarmDataTypes.UInt, AlarmDataTypes.UDInt, AlarmDataTypes.Byte, AlarmDataTypes.Word, AlarmDataTypes.DWord, AlarmDataTypes.Real
         };
        /// <summary>
        /// Cache filled on the first read of DiscreteAlarmAttributes. DoClearAllAttributeSets sets
        /// it back to null so that the next read fetches it from the core object again.
        /// </summary>
        private IHmiDiscreteAlarmAttributes discreteAlarmAttributes;

        /// <summary>
        /// Protected, so instances come from CreateHmiDiscreteAlarm or from a derived type.
        /// </summary>
        protected HmiDiscreteAlarm()
        {
        }

        internal static HmiDiscreteAlarm CreateHmiDiscreteAlarm()
        {
            // Returns a bare object with no attribute set cached yet; values are applied
            // separately through the initialisation overrides.
            return new HmiDiscreteAlarm();
        }

        protected override void DoClearAllAttributeSets()
        {
            // Dropping the cached reference before the base clears its sets means the next
            // DiscreteAlarmAttributes read goes back to CoreObject instead of using a stale set.
            this.discreteAlarmAttributes = null;
            base.DoClearAllAttributeSets();
        }

        /// <summary>
        /// Builds the member selector that narrows what the object picker offers for one property.
        /// It returns null when no extra filtering applies: for any property not handled below, or
        /// when a tag property's allowed-type lookup returns null.
        /// </summary>
        protected override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
        {
            Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectMemberSelector selector = null;
            // Read once and used by every branch. SCADA devices get the plain flag word and no
            // trigger-tag exclusion.
            bool isScadaDevice = this.IsScadaDevice;
            if (propertyName == "PlcAcknowledgementTag")
            {
                // For the PLC acknowledgement tag, objects whose Name equals the trigger tag's
                // name are filtered out. With no trigger tag, the compared name is the empty
                // string.
                selector = new MemberSelector();
                AttributeFilter filter = new AttributeFilter(this.TriggerTag.IsEmpty ? string.Empty : this.TriggerTag.ObjName, Siemens.Welrator.Hmi.Utah.Common.Base.AttributeFilter.Operation.NotEqual, "Name", typeof(ICoreAttributes));
                selector.AddFilter(filter);
            }
            else if (propertyName == "TriggerTag")
            {
                // A null type list leaves selector null, so the picker gets no extra filter for
                // the trigger tag.
                AlarmDataTypes[] validDataTypesForProperty = Helper.GetAllowedDataTypesForProperty(this, propertyName, false);
                if (validDataTypesForProperty != null)
                {
                    // Flag word for BuildMasterDataTypeSelector: 9 on SCADA devices, otherwise 9 |
                    // 0x114 = 0x11D. The last argument is likewise true only for non-SCADA
                    // devices.
                    uint num2 = 9;
                    if (!isScadaDevice)
                    {
                        num2 |= 0x114;
                    }
                    selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(this.TagManager, this, validDataTypesForProperty, num2, !isScadaDevice);
                }
            }
            else if ((propertyName == "AcknowledgementTag") || (propertyName == "StatusTag"))
            {
                // The acknowledgement and status tags share this branch, each with its own allowed
                // types. On a SCADA device the selector is returned at once, with flag word 9,
                // false as the last argument and no trigger-tag filter.
                AlarmDataTypes[] types2 = Helper.GetAllowedDataTypesForProperty(this, propertyName, false);
                if (types2 != null)
                {
                    uint num3 = 9;
                    if (isScadaDevice)
                    {
                        selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(this.TagManager, this, types2, num3, false);
                        return selector;
                    }
                    // Non-SCADA path: the same 0x11D flag word as the trigger tag, with true as
                    // the last argument.
                    num3 |= 0x114;
                    selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(this.TagManager, this, types2, num3, true);
                    // When a trigger tag is set, the not-equal-to-trigger-name filter is wrapped
                    // in a NotFilter before it is added. The PLC acknowledgement branch, by
                    // contrast, adds the not-equal filter directly.
                    if (!this.TriggerTag.IsEmpty)
                    {
                        NotFilter filter2 = new NotFilter(new AttributeFilter(this.TriggerTag.ObjName, Siemens.Welrator.Hmi.Utah.Common.Base.AttributeFilter.Operation.NotEqual, "Name", typeof(ICoreAttributes)));
                        selector.AddFilter(filter2);
                    }
                }
            }
            else if (propertyName.StartsWith("ProcessValueTag"))
            {
                // Matches ProcessValueTag1 to ProcessValueTag10 by prefix. These always get the
                // fixed 11-type list, flag word 9 and false as the last argument, whatever the
                // device type.
                uint num4 = 9;
                selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(this.TagManager, this, s_ValidDataTypesForProcessValueTags, num4, false);
            }
            else if (propertyName == "AlarmGroup")
            {
                // Alarm groups are limited to this object's Target and to objects whose Subtype is
                // not "UserDefined"; both filters are added to the same selector.
                selector = new MemberSelector();
                selector.AddFilter(new TargetFilter(this.Target));
                selector.AddFilter(new AttributeFilter("UserDefined", Siemens.Welrator.Hmi.Utah.Common.Base.AttributeFilter.Operation.NotEqual, "Subtype", typeof(ICoreAttributes)));
            }
            return selector;
        }

        /// <summary>
        /// Supplies preset values for a tag that is created from the trigger, acknowledgement or
        /// status tag property. The result is a table whose DataTypeGroup entry comes from
        /// TagManager.DataTypeGroupHelper. Any other type to create, or any other property name,
        /// gets null, meaning no preset data.
        /// </summary>
        protected override IDictionary DoInitData(Type typeToCreate, string propertyName, string filter)
        {
            Hashtable hashtable = null;
            if ((typeToCreate == TypeResolver.Tag) && (propertyName.Equals("TriggerTag") || propertyName.Equals("AcknowledgementTag") || propertyName.Equals("StatusTag")))
            {
                hashtable = new Hashtable();
                hashtable["DataTypeGroup"] = TagManager.DataTypeGroupHelper.GetIntegerDataTypes(34u);
            }
            return hashtable;
        }

        /// <summary>
        /// Applies values from the creation parameters. CustomInitializer must be an IDictionary or
        /// the cast throws. Each key that is present must hold exactly the type it is cast to,
        /// because unboxing an int or bool stored as another type throws InvalidCastException.
        /// Absent keys leave the property at its current value.
        /// </summary>
        protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
            if ((initParams != null) && (initParams.CustomInitializer != null))
            {
                IDictionary customInitializer = (IDictionary)initParams.CustomInitializer;
                // The alarm class is applied first, so it is already in place when the
                // acknowledgement tags and bit numbers below are assigned through their setters.
                if (customInitializer.Contains("AlarmClass"))
                {
                    this.AlarmClass = (HmiObjectHandle)customInitializer["AlarmClass"];
                }
                if (customInitializer.Contains("AlarmGroup"))
                {
                    this.AlarmGroup = (HmiObjectHandle)customInitializer["AlarmGroup"];
                }
                // The trigger bit number is assigned before the trigger tag. Its setter registers
                // the pair with whatever trigger tag is current at that moment. The TriggerTag
                // setter then releases and re-registers with the new tag and this bit, and for an
                // Empty handle it can reset the bit to Minimum.
                if (customInitializer.Contains("TriggerBitNumber"))
                {
                    this.TriggerBitNumber = (int)customInitializer["TriggerBitNumber"];
                }
                if (customInitializer.Contains("TriggerTag"))
                {
                    this.TriggerTag = (HmiObjectHandle)customInitializer["TriggerTag"];
                }
                if (customInitializer.Contains("AcknowledgementBitNumber"))
                {
                    this.AcknowledgementBitNumber = (int)customInitializer["AcknowledgementBitNumber"];
                }
                if (customInitializer.Contains("AcknowledgementTag"))
                {
                    this.AcknowledgementTag = (HmiObjectHandle)customInitializer["AcknowledgementTag"];
                }
                if (customInitializer.Contains("StatusBitNumber"))
                {
                    this.StatusBitNumber = (int)customInitializer["StatusBitNumber"];
                }
                if (customInitializer.Contains("StatusTag"))
                {
                    this.StatusTag = (HmiObjectHandle)customInitializer["StatusTag"];
                }
                // Same order for the PLC acknowledgement: bit number first, then the tag, whose
                // setter can likewise reset the bit to Minimum for an Empty handle.
                if (customInitializer.Contains("PlcAcknowledgementBitNumber"))
                {
                    this.PlcAcknowledgementBitNumber = (int)customInitializer["PlcAcknowledgementBitNumber"];
                }
                if (customInitializer.Contains("PlcAcknowledgementTag"))
                {
                    this.PlcAcknowledgementTag = (HmiObjectHandle)customInitializer["PlcAcknowledgementTag"];
                }
                if (customInitializer.Contains("Priority"))
                {
                    this.Priority = (int)customInitializer["Priority"];
                }
                if (customInitializer.Contains("Report"))
                {
                    this.Report = (bool)customInitializer["Report"];
                }
                if (customInitializer.Contains("SingleAcknowledge"))
                {
                    this.SingleAcknowledge = (bool)customInitializer["SingleAcknowledge"];
                }
                if (customInitializer.Contains("TriggerMode"))
                {
                    this.TriggerMode = (TriggerModes)customInitializer["TriggerMode"];
                }
                if (customInitializer.Contains("CpuNumber"))
                {
                    this.CpuNumber = (int)customInitializer["CpuNumber"];
                }
                if (customInitializer.Contains("PlcNumber"))
                {
                    this.PlcNumber = (int)customInitializer["PlcNumber"];
                }
                if (customInitializer.Contains("DisplaySuppressionMask"))
                {
                    this.DisplaySuppressionMask = (int)customInitializer["DisplaySuppressionMask"];
                }
                if (customInitializer.Contains("AlarmAlert"))
                {
                    this.AlarmAlert = (bool)customInitializer["AlarmAlert"];
                }
                // The ten process value tags are plain handle assignments, with no bit number of
                // their own in this class.
                if (customInitializer.Contains("ProcessValueTag1"))
                {
                    this.ProcessValueTag1 = (HmiObjectHandle)customInitializer["ProcessValueTag1"];
                }
                if (customInitializer.Contains("ProcessValueTag2"))
                {
                    this.ProcessValueTag2 = (HmiObjectHandle)customInitializer["ProcessValueTag2"];
                }
                if (customInitializer.Contains("ProcessValueTag3"))
                {
                    this.ProcessValueTag3 = (HmiObjectHandle)customInitializer["ProcessValueTag3"];
                }
                if (customInitializer.Contains("ProcessValueTag4"))
                {
                    this.ProcessValueTag4 = (HmiObjectHandle)customInitializer["ProcessValueTag4"];
                }
                if (customInitializer.Contains("ProcessValueTag5"))
                {
                    this.ProcessValueTag5 = (HmiObjectHandle)customInitializer["ProcessValueTag5"];
                }
                if (customInitializer.Contains("ProcessValueTag6"))
                {
                    this.ProcessValueTag6 = (HmiObjectHandle)customInitializer["ProcessValueTag6"];
                }
                if (customInitializer.Contains("ProcessValueTag7"))
                {
                    this.ProcessValueTag7 = (HmiObjectHandle)customInitializer["ProcessValueTag7"];
                }
                if (customInitializer.Contains("ProcessValueTag8"))
                {
                    this.ProcessValueTag8 = (HmiObjectHandle)customInitializer["ProcessValueTag8"];
                }
                if (customInitializer.Contains("ProcessValueTag9"))
                {
                    this.ProcessValueTag9 = (HmiObjectHandle)customInitializer["ProcessValueTag9"];
                }
                if (customInitializer.Contains("ProcessValueTag10"))
                {
                    this.ProcessValueTag10 = (HmiObjectHandle)customInitializer["ProcessValueTag10"];
                }
                // Id is applied last, after every tag and class value.
                if (customInitializer.Contains("Id"))
                {
                    this.Id = (int)customInitializer["Id"];
                }
            }
            // Fallback when no alarm class was supplied, or an Empty one was. If a device is
            // present, the class with id 1 is fetched from the alarm class manager; without a
            // device the class stays Empty.
            if ((this.AlarmClass == HmiObjectHandle.Empty) && (base.Device != null))
            {
                IAlarmClassManager manager = base.ManagerHost[typeof(HmiAlarmClass)] as IAlarmClassManager;
                this.AlarmClass = manager.GetAlarmClassFromId(base.Device, 1);
            }
            // Base initialisation runs only after this class has set its own values.
            base.DoInitializeForCreateOnly(initParams);
        }

        /// <summary>
        /// Editability on top of the base rules. Anything the base marks read-only stays read-only,
        /// and the checks below can only add restrictions, for five properties.
        /// </summary>
        protected override bool DoIsReadonly(string propertyName)
        {
            bool flag = base.DoIsReadonly(propertyName);
            if (flag)
            {
                return flag;
            }
            // On non-SCADA devices, the HMI acknowledgement tag and bit are locked when the
            // trigger tag has no connection. On SCADA devices this rule never locks them.
            if (propertyName.Equals("AcknowledgementTag") || propertyName.Equals("AcknowledgementBitNumber"))
            {
                return (!this.IsScadaDevice && this.IsInternalTriggerTag);
            }
            if (propertyName.Equals("PlcAcknowledgementTag"))
            {
                // The PLC acknowledgement tag is locked when the trigger tag has no connection or
                // when the alarm class is not one with acknowledgement.
                return (this.IsInternalTriggerTag || !this.IsAlarmClassWithAcknowledgement);
            }
            if (propertyName.Equals("PlcAcknowledgementBitNumber"))
            {
                // The PLC acknowledgement bit has the same two conditions plus one more: it is
                // also locked while no PLC acknowledgement tag is chosen.
                return (this.IsInternalTriggerTag || (this.PlcAcknowledgementTag.IsEmpty || !this.IsAlarmClassWithAcknowledgement));
            }
            if (propertyName.Equals("TriggerBitNumber"))
            {
                // Without a trigger tag there is no bit to choose, so the bit number is locked.
                return this.TriggerTag.IsEmpty;
            }
            return flag;
        }

        /// <summary>
        /// Maps a changed property to the properties that must be refreshed with it. It returns
        /// null for a null or empty name and for names not listed. Example: a change to TriggerTag
        /// yields five entries, among them TriggerBitAddress, which is recomputed from tag and bit
        /// on every read.
        /// </summary>
        protected override HmiObjectEnhancer.PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            HmiObjectEnhancer.PropertyNotificationInfo[] infoArray = null;
            if (!string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    // Both identifier names map to Id, which RuntimeId also returns.
                    case "AlarmId":
                    case "UniqueId":
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("Id") };
                        break;
                    case "AlarmClass":
                        // The alarm class feeds the acknowledgement rules in DoIsReadonly and
                        // DoIsValid. Every acknowledgement tag and bit is therefore listed, along
                        // with SingleAcknowledge, AlarmGroup and DisplaySuppressionMask.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("SingleAcknowledge"), new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementTag"), new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementTag"), new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("AlarmGroup"), new HmiObjectEnhancer.PropertyNotificationInfo("DisplaySuppressionMask") };
                        break;
                    case "AcknowledgementTag":
                        // Changing the HMI acknowledgement tag refreshes its bit and address as
                        // well as the status and trigger bit numbers.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitAddress"), new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber") };
                        break;
                    case "AcknowledgementBitNumber":
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitAddress"), new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber") };
                        break;
                    case "PlcAcknowledgementTag":
                        // The PLC acknowledgement tag refreshes its bit and address plus the
                        // trigger bit number.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementBitAddress"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber") };
                        break;
                    case "PlcAcknowledgementBitNumber":
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementBitAddress"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber") };
                        break;
                    case "TriggerTag":
                        // A new trigger tag changes the trigger bit range and address. Through
                        // IsInternalTriggerTag it can also flip the editability of both
                        // acknowledgement bit numbers, and the status bit is refreshed too.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitAddress"), new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber") };
                        break;
                    case "TriggerBitNumber":
                        // A trigger bit change refreshes the trigger address and the other three
                        // bit numbers, but not the trigger tag.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("PlcAcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitAddress"), new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber") };
                        break;
                    case "StatusTag":
                        // The status tag refreshes its own bit number and the acknowledgement and
                        // trigger bit numbers.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber") };
                        break;
                    case "StatusBitNumber":
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"), new HmiObjectEnhancer.PropertyNotificationInfo("TriggerBitNumber") };
                        break;
                    case "AlarmGroup":
                        // AlarmGroup affects only DisplaySuppressionMask.
                        infoArray = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("DisplaySuppressionMask") };
                        break;
                }
            }
            return infoArray;
        }

        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            // Returns the static array itself, so every caller gets the same 16-name instance.
            return s_PropertiesRespondingToLinkedObjectChanges;
        }

        protected override void DoInitializeValidityStates()
        {
            // Base registrations come first. Then the trigger tag/bit and PLC acknowledgement
            // tag/bit pairs are registered with a null property name; DoUninitializeValidityStates
            // releases the same two pairs. The HMI acknowledgement and status tags are not
            // registered here.
            base.DoInitializeValidityStates();
            TagBitCombinationHelper.SetValidityStates(this, null, this.DiscreteAlarmAttributes.TriggerTag, this.TriggerBitNumber);
            TagBitCombinationHelper.SetValidityStates(this, null, this.DiscreteAlarmAttributes.PlcAcknowledgementTag, this.PlcAcknowledgementBitNumber);
        }

        /// <summary>
        /// Validates a proposed value for one property. The base check runs first, and every rule
        /// below sits inside if (flag2), so these rules can only turn a passing value into a
        /// failing one. Properties not named below keep the base result.
        /// </summary>
        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            string strInvalidReason = string.Empty;
            // True when the scenario includes Creation; only then is a custom invalid reason
            // written at the end.
            bool flag = (reason & ValidationScenario.Creation) != ValidationScenario.None;
            bool flag2 = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
            if (flag2)
            {
                if (propertyName.Equals("TriggerTag"))
                {
                    // Trigger tag on a non-SCADA device: a value that resolves to an IHmiTag is
                    // valid only if its AreaPointerValid is true. Null or empty handles, handles
                    // without an object, and non-tag objects keep the base result.
                    if ((valueToValidate is HmiObjectHandle) && !HmiObjectHandle.IsNullOrEmpty((HmiObjectHandle) valueToValidate))
                    {
                        IHmiObject hmiObject = ((HmiObjectHandle) valueToValidate).GetHmiObject();
                        if (!this.IsScadaDevice && (hmiObject != null))
                        {
                            IHmiTag baseHmiObject = hmiObject.BaseHmiObject as IHmiTag;
                            if (baseHmiObject != null)
                            {
                                flag2 = baseHmiObject.AreaPointerValid;
                            }
                        }
                    }
                }
                else if (propertyName.Equals("AcknowledgementTag"))
                {
                    // HMI acknowledgement tag, non-SCADA devices only. The tag must have a valid
                    // area pointer, must not use multiplexing, and must be neither an array
                    // element nor a structure element.
                    if ((valueToValidate is HmiObjectHandle) && !HmiObjectHandle.IsNullOrEmpty((HmiObjectHandle) valueToValidate))
                    {
                        IHmiObject obj3 = ((HmiObjectHandle) valueToValidate).GetHmiObject();
                        if (!this.IsScadaDevice && (obj3 != null))
                        {
                            IHmiTag tag2 = obj3.BaseHmiObject as IHmiTag;
                            if (tag2 != null)
                            {
                                flag2 = ((tag2.AreaPointerValid && !tag2.UseMultiplexing) && !tag2.IsArrayElement) && !tag2.IsStructureElement;
                                // With an acknowledging alarm class and a connected trigger tag,
                                // the acknowledgement tag must be a different object from the
                                // trigger tag. A failure records the
                                // TriggerTagForAcknowledgementTagErrorId key.
                                if ((flag2 && this.IsAlarmClassWithAcknowledgement) && (!HmiObjectHandle.IsNullOrEmpty(this.TriggerTag) && !this.IsInternalTriggerTag))
                                {
                                    flag2 = obj3.Handle != this.TriggerTag;
                                    if (!flag2)
                                    {
                                        strInvalidReason = "TriggerTagForAcknowledgementTagErrorId";
                                    }
                                }
                                // Final check: the acknowledgement tag's address must not overlap
                                // the trigger tag's address. A failure records the
                                // AcknowledgementTagOverlapErrorId key.
                                if (flag2)
                                {
                                    flag2 = !this.IsAddressOverlapAcknowledgementTagWithTriggerTag(tag2);
                                    if (!flag2)
                                    {
                                        strInvalidReason = "AcknowledgementTagOverlapErrorId";
                                    }
                                }
                            }
                        }
                    }
                }
                else if (propertyName.Equals("PlcAcknowledgementTag"))
                {
                    // The PLC acknowledgement tag starts out invalid and is checked on every
                    // device type. Only an HmiObjectHandle value can pass, and a null or empty
                    // handle is accepted as "no PLC acknowledgement".
                    flag2 = false;
                    if (valueToValidate is HmiObjectHandle)
                    {
                        HmiObjectHandle handle = (HmiObjectHandle) valueToValidate;
                        if (HmiObjectHandle.IsNullOrEmpty(handle))
                        {
                            flag2 = true;
                        }
                        else
                        {
                            IHmiObject obj4 = handle.GetHmiObject();
                            if (obj4 != null)
                            {
                                IHmiTag tag3 = obj4.BaseHmiObject as IHmiTag;
                                if (tag3 != null)
                                {
                                    // Same tag-shape rules as the HMI acknowledgement tag. With an
                                    // acknowledging alarm class a trigger tag must exist, and when
                                    // that trigger tag is connected, the PLC acknowledgement tag
                                    // must be that very tag. For an unconnected trigger tag, the
                                    // shape rules alone decide. A handle whose object is missing
                                    // or is not a tag stays invalid.
                                    flag2 = ((tag3.AreaPointerValid && !tag3.UseMultiplexing) && !tag3.IsArrayElement) && !tag3.IsStructureElement;
                                    if (flag2 && this.IsAlarmClassWithAcknowledgement)
                                    {
                                        if (!HmiObjectHandle.IsNullOrEmpty(this.TriggerTag))
                                        {
                                            if (!this.IsInternalTriggerTag)
                                            {
                                                flag2 = obj4.Handle == this.TriggerTag;
                                            }
                                        }
                                        else
                                        {
                                            flag2 = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (propertyName.Equals("AlarmClass"))
                {
                    flag2 = false;
                    // The value is cast to a handle and resolved with no null checks. It is valid
                    // only when the handle resolves to an IHmiAlarmClass whose Id is neither 3 nor
                    // 4.
                    IHmiAlarmClass alarmClass = ((HmiObjectHandle) valueToValidate).GetHmiObject().BaseHmiObject as IHmiAlarmClass;
                    if ((alarmClass != null) && ((alarmClass.Id != 3) && (alarmClass.Id != 4)))
                    {
                        flag2 = true;
                    }
                }
                else if (propertyName.Equals("TriggerBitNumber"))
                {
                    // Fails while the NoTriggerBitNumber invalid flag is set for this scenario.
                    // With a trigger tag present, IsBitNumberValid then checks the value against
                    // that tag. The value must be a boxed int, since it is cast directly.
                    flag2 = !base.IsInvalidFlagSet(HmiAlarmInvalidFlags.NoTriggerBitNumber, reason);
                    if (flag2 && !HmiObjectHandle.IsNullOrEmpty(this.TriggerTag))
                    {
                        flag2 = this.IsBitNumberValid(propertyName, this.TriggerTag, (int) valueToValidate);
                    }
                }
                else if (propertyName.Equals("PlcAcknowledgementBitNumber"))
                {
                    // Same pattern for the PLC acknowledgement bit, checked against the PLC
                    // acknowledgement tag.
                    flag2 = !base.IsInvalidFlagSet(HmiAlarmInvalidFlags.NoPlcAcknowledgementBitNumber, reason);
                    if (flag2 && !HmiObjectHandle.IsNullOrEmpty(this.PlcAcknowledgementTag))
                    {
                        flag2 = this.IsBitNumberValid(propertyName, this.PlcAcknowledgementTag, (int) valueToValidate);
                    }
                }
            }
            // Replaces invalidReason only when three things hold: the value failed, a reason key
            // was set above (only the HMI acknowledgement branch sets one), and the scenario
            // includes Creation. Otherwise the reason from the base check is returned unchanged.
            // Example: at creation, an acknowledgement tag equal to a connected trigger tag
            // returns false with the TriggerTagForAcknowledgementTagErrorId text.
            if (!(flag2 || ((strInvalidReason == null) || (strInvalidReason == string.Empty))) && flag)
            {
                invalidReason = new MultiLanguageString(strInvalidReason, this.HmiType);
            }
            return flag2;
        }

        protected override void DoUninitializeValidityStates()
        {
            // Mirrors DoInitializeValidityStates: base first, then the trigger and PLC
            // acknowledgement pairs built from the current attribute values are released.
            base.DoUninitializeValidityStates();
            TagBitCombinationHelper.ResetValidityStates(this, this.DiscreteAlarmAttributes.TriggerTag, this.TriggerBitNumber);
            TagBitCombinationHelper.ResetValidityStates(this, this.DiscreteAlarmAttributes.PlcAcknowledgementTag, this.PlcAcknowledgementBitNumber);
        }

        /// <summary>
        /// Returns true only for the two acknowledgement tag properties and false for every other
        /// name.
        /// </summary>
        protected override bool DoValidateReadOnlyProperty(string propertyName)
        {
            bool flag = false;
            if (propertyName.Equals("AcknowledgementTag") || propertyName.Equals("PlcAcknowledgementTag"))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// After the base handling, keeps the validity registrations in step when the trigger or
        /// PLC acknowledgement tag has changed. Nothing happens when coreArgs is null or when the
        /// change was created during undo.
        /// </summary>
        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);
            if ((coreArgs != null) && !coreArgs.CreatedDuringUndo)
            {
                if (propertyName.Equals("TriggerTag"))
                {
                    // The old value is resolved to a core object, or null when oldValue is null.
                    // Only if it differs from the stored tag is the old pair, with the current bit
                    // number, released and the new pair registered.
                    ICoreObject coreObject = (oldValue != null) ? HmiObjectConstants.GetCoreObjectFromObject(oldValue, true) : null;
                    ICoreObject triggerTag = this.DiscreteAlarmAttributes.TriggerTag;
                    if (triggerTag != coreObject)
                    {
                        TagBitCombinationHelper.ResetValidityStates(this, coreObject, this.TriggerBitNumber);
                        TagBitCombinationHelper.SetValidityStates(this, propertyName, triggerTag, this.TriggerBitNumber);
                    }
                }
                else if (propertyName.Equals("PlcAcknowledgementTag"))
                {
                    ICoreObject obj3 = (oldValue != null) ? HmiObjectConstants.GetCoreObjectFromObject(oldValue, true) : null;
                    ICoreObject plcAcknowledgementTag = this.DiscreteAlarmAttributes.PlcAcknowledgementTag;
                    if (plcAcknowledgementTag != obj3)
                    {
                        TagBitCombinationHelper.ResetValidityStates(this, obj3, this.PlcAcknowledgementBitNumber);
                        TagBitCombinationHelper.SetValidityStates(this, propertyName, plcAcknowledgementTag, this.PlcAcknowledgementBitNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Handle to the tag whose bit raises the alarm. It is stored as a core object in the
        /// attribute set, and each read converts it back into a handle.
        /// </summary>
        [ApplicableType(".Tag.HmiTag", ValidationStyle=ValidationStyle.Attribute), Category("Trigger"), Description("Trigger Tag"), TypeConverter(typeof(AdvancedTagTypeConverter)), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public HmiObjectHandle TriggerTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(this.DiscreteAlarmAttributes.TriggerTag);
            }
            set
            {
                // Assigning the same core object does nothing. Otherwise the old pair is released
                // while the attribute still holds the old tag, and then the new tag is stored.
                ICoreObject coreObjectFromObject = HmiObjectConstants.GetCoreObjectFromObject(value, true);
                ICoreObject triggerTag = this.DiscreteAlarmAttributes.TriggerTag;
                if (coreObjectFromObject != triggerTag)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, triggerTag, this.TriggerBitNumber);
                    this.DiscreteAlarmAttributes.TriggerTag = coreObjectFromObject;
                    if (value == HmiObjectHandle.Empty)
                    {
                        // This goes through the TriggerBitNumber setter after the new tag is
                        // stored, so that setter's release and register calls already see the new
                        // tag.
                        this.TriggerBitNumber = this.Minimum;
                    }
                    if (!this.IsScadaDevice)
                    {
                        // Non-SCADA devices pass the new handle to ModifyTagForAlarmTrigger before
                        // the final registration; SCADA devices skip it.
                        this.ModifyTagForAlarmTrigger(value);
                    }
                    // Registration uses whatever bit number is current at this point, which is
                    // Minimum if the handle was Empty.
                    TagBitCombinationHelper.SetValidityStates(this, "TriggerTag", coreObjectFromObject, this.TriggerBitNumber);
                }
            }
        }

        /// <summary>
        /// Core-object view of TriggerTag, hidden from the property grid. Setting it goes through
        /// the TriggerTag setter, so all validity bookkeeping and the non-SCADA tag adjustment
        /// still apply.
        /// </summary>
        [Browsable(false), NotScan]
        public ICoreObject TriggerTag_CoreObject
        {
            get
            {
                return this.TriggerTag.CoreObject;
            }
            set
            {
                this.TriggerTag = HmiObjectConstants.GetHandleFromCoreObject(value);
            }
        }

        /// <summary>
        /// True only when the trigger tag resolves to an IHmiTag whose Connection is Empty. It is
        /// false when there is no trigger tag or when the object is not a tag. DoIsReadonly and
        /// DoIsValid both branch on it.
        /// </summary>
        private bool IsInternalTriggerTag
        {
            get
            {
                bool flag = false;
                IHmiObject hmiObject = this.TriggerTag.GetHmiObject();
                if (hmiObject != null)
                {
                    IHmiTag baseHmiObject = hmiObject.BaseHmiObject as IHmiTag;
                    if ((baseHmiObject != null) && (baseHmiObject.Connection == HmiObjectHandle.Empty))
                    {
                        flag = true;
                    }
                }
                return flag;
            }
        }

        /// <summary>
        /// Bit within the trigger tag; its range comes from the limits indexer. Setting the current
        /// value does nothing.
        /// </summary>
        [Category("Trigger"), Description("Bitnumber of trigger bit"), TypeConverter(typeof(IntegerTypeConverter)), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), MergableProperty(false)]
        public int TriggerBitNumber
        {
            get
            {
                return this.DiscreteAlarmAttributes.TriggerBitNumber;
            }
            set
            {
                int triggerBitNumber = this.DiscreteAlarmAttributes.TriggerBitNumber;
                if (value != triggerBitNumber)
                {
                    // The old pair is released with the old bit before the new bit is stored; then
                    // the same tag is registered with the new bit.
                    TagBitCombinationHelper.ResetValidityStates(this, this.DiscreteAlarmAttributes.TriggerTag, triggerBitNumber);
                    this.DiscreteAlarmAttributes.TriggerBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "TriggerBitNumber", this.DiscreteAlarmAttributes.TriggerTag, value);
                }
            }
        }

        /// <summary>
        /// Written straight into the attribute set, with no validity bookkeeping and no
        /// dependent-property entry in this class.
        /// </summary>
        [Description("Trigger mode"), TypeConverter(typeof(UIEnumTypeConverter)), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Category("Trigger")]
        public TriggerModes TriggerMode
        {
            get
            {
                return this.DiscreteAlarmAttributes.TriggerMode;
            }
            set
            {
                this.DiscreteAlarmAttributes.TriggerMode = value;
            }
        }

        /// <summary>
        /// Computed on each read by Helper.GetAbsolutePlcAddress from the trigger tag and bit and
        /// never stored. DoGetDependentProperties lists it under TriggerTag and TriggerBitNumber so
        /// that views refresh it.
        /// </summary>
        [Description("Address of the trigger bit in PLC notation"), Category("Trigger")]
        public string TriggerBitAddress
        {
            get
            {
                return Helper.GetAbsolutePlcAddress(this.TriggerTag, this.TriggerBitNumber);
            }
        }

        /// <summary>
        /// PLC tag used for acknowledgement. It follows the same release, store,
        /// reset-to-Minimum-on-Empty and register sequence as TriggerTag, but makes no
        /// device-dependent tag adjustment.
        /// </summary>
        [Category("Acknowledgement"), ApplicableType(".Tag.HmiTag", ObjectPickerInfo=(ObjectPickerInfo.ShowFB | ObjectPickerInfo.ShowSFC), ValidationStyle=ValidationStyle.Attribute), Description("Tag in PLC to be used for acknowledgement"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(AdvancedTagTypeConverter))]
        public HmiObjectHandle PlcAcknowledgementTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(this.DiscreteAlarmAttributes.PlcAcknowledgementTag);
            }
            set
            {
                ICoreObject coreObjectFromObject = HmiObjectConstants.GetCoreObjectFromObject(value, false);
                ICoreObject plcAcknowledgementTag = this.DiscreteAlarmAttributes.PlcAcknowledgementTag;
                // Only a change of core object triggers the bookkeeping; re-assigning the current
                // tag is a no-op.
                if (coreObjectFromObject != plcAcknowledgementTag)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, plcAcknowledgementTag, this.PlcAcknowledgementBitNumber);
                    this.DiscreteAlarmAttributes.PlcAcknowledgementTag = coreObjectFromObject;
                    if (value == HmiObjectHandle.Empty)
                    {
                        this.PlcAcknowledgementBitNumber = this.Minimum;
                    }
                    TagBitCombinationHelper.SetValidityStates(this, "PlcAcknowledgementTag", coreObjectFromObject, this.PlcAcknowledgementBitNumber);
                }
            }
        }

        /// <summary>
        /// Core-object view of PlcAcknowledgementTag. Setting it goes through the handle setter and
        /// its validity bookkeeping.
        /// </summary>
        [NotScan, Browsable(false)]
        public ICoreObject PlcAcknowledgementTag_CoreObject
        {
            get
            {
                return this.PlcAcknowledgementTag.CoreObject;
            }
            set
            {
                this.PlcAcknowledgementTag = HmiObjectConstants.GetHandleFromCoreObject(value);
            }
        }

        /// <summary>
        /// Bit within the PLC acknowledgement tag, with the same release/store/register order as
        /// TriggerBitNumber. Its range comes from the limits indexer.
        /// </summary>
        [TypeConverter(typeof(IntegerTypeConverter)), MergableProperty(false), Description("Acknowledgment PLC bit number"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Category("Acknowledgement")]
        public int PlcAcknowledgementBitNumber
        {
            get
            {
                return this.DiscreteAlarmAttributes.PlcAcknowledgementBitNumber;
            }
            set
            {
                int plcAcknowledgementBitNumber = this.DiscreteAlarmAttributes.PlcAcknowledgementBitNumber;
                if (value != plcAcknowledgementBitNumber)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, this.DiscreteAlarmAttributes.PlcAcknowledgementTag, plcAcknowledgementBitNumber);
                    this.DiscreteAlarmAttributes.PlcAcknowledgementBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "PlcAcknowledgementBitNumber", this.DiscreteAlarmAttributes.PlcAcknowledgementTag, value);
                }
            }
        }

        /// <summary>
        /// Recomputed on each read from the PLC acknowledgement tag and bit; listed as a dependent
        /// of both.
        /// </summary>
        [Description("Address of the PLC acknowledgement bit in PLC notation"), Category("Acknowledgement")]
        public string PlcAcknowledgementBitAddress
        {
            get
            {
                return Helper.GetAbsolutePlcAddress(this.PlcAcknowledgementTag, this.PlcAcknowledgementBitNumber);
            }
        }

        /// <summary>
        /// Combines the inherited AcknowledgementTag and AcknowledgementBitNumber into an address
        /// on each read.
        /// </summary>
        [Category("Acknowledgement"), Description("Address of the HMI acknowledgement bit in PLC notation")]
        public string AcknowledgementBitAddress
        {
            get
            {
                return Helper.GetAbsolutePlcAddress(this.AcknowledgementTag, this.AcknowledgementBitNumber);
            }
        }

        /// <summary>
        /// The text overrides only change property-grid metadata and delegate storage to the base.
        /// AlarmText sits under the General category, while AlarmText1 to AlarmText10 use a
        /// non-localized Text category. All of them share the AlarmTC_DiscreteAlarmText text
        /// category and the same mapping name.
        /// </summary>
        [Category("General"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI")]
        public override HmiObjectHandle AlarmText
        {
            get
            {
                return base.AlarmText;
            }
            set
            {
                base.AlarmText = value;
            }
        }

        /// <summary>
        /// Same base delegation and text metadata as the other numbered alarm texts; only the
        /// attribute order differs between them.
        /// </summary>
        [NonLocalizedCategory("Text"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI")]
        public override HmiObjectHandle AlarmText1
        {
            get
            {
                return base.AlarmText1;
            }
            set
            {
                base.AlarmText1 = value;
            }
        }

        [NonLocalizedCategory("Text"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText")]
        public override HmiObjectHandle AlarmText2
        {
            get
            {
                return base.AlarmText2;
            }
            set
            {
                base.AlarmText2 = value;
            }
        }

        [NonLocalizedCategory("Text"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI")]
        public override HmiObjectHandle AlarmText3
        {
            get
            {
                return base.AlarmText3;
            }
            set
            {
                base.AlarmText3 = value;
            }
        }

        [ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), NonLocalizedCategory("Text"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        public override HmiObjectHandle AlarmText4
        {
            get
            {
                return base.AlarmText4;
            }
            set
            {
                base.AlarmText4 = value;
            }
        }

        [TextCategory(CategoryName="AlarmTC_DiscreteAlarmText"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), NonLocalizedCategory("Text")]
        public override HmiObjectHandle AlarmText5
        {
            get
            {
                return base.AlarmText5;
            }
            set
            {
                base.AlarmText5 = value;
            }
        }

        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), NonLocalizedCategory("Text"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText")]
        public override HmiObjectHandle AlarmText6
        {
            get
            {
                return base.AlarmText6;
            }
            set
            {
                base.AlarmText6 = value;
            }
        }

        [NonLocalizedCategory("Text"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText")]
        public override HmiObjectHandle AlarmText7
        {
            get
            {
                return base.AlarmText7;
            }
            set
            {
                base.AlarmText7 = value;
            }
        }

        [NonLocalizedCategory("Text"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText")]
        public override HmiObjectHandle AlarmText8
        {
            get
            {
                return base.AlarmText8;
            }
            set
            {
                base.AlarmText8 = value;
            }
        }

        [TextCategory(CategoryName="AlarmTC_DiscreteAlarmText"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), NonLocalizedCategory("Text"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        public override HmiObjectHandle AlarmText9
        {
            get
            {
                return base.AlarmText9;
            }
            set
            {
                base.AlarmText9 = value;
            }
        }

        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts"), ApplicableType(".Globalization.HmiText", TypeConverter="Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI"), PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter"), NonLocalizedCategory("Text"), TextCategory(CategoryName="AlarmTC_DiscreteAlarmText")]
        public override HmiObjectHandle AlarmText10
        {
            get
            {
                return base.AlarmText10;
            }
            set
            {
                base.AlarmText10 = value;
            }
        }

        /// <summary>
        /// The runtime identifier is the base Id; changes to AlarmId or UniqueId are tied to Id in
        /// DoGetDependentProperties.
        /// </summary>
        public override int RuntimeId
        {
            get
            {
                return base.Id;
            }
        }

        /// <summary>
        /// Supplies min/max for the two bit-number spin editors. The range runs from Minimum up to
        /// one less than the value from Helper.GetMaxLengthOfTag, which is given Maximum as its
        /// second argument. Other descriptors use the base limits, and a null descriptor gets
        /// Limits.Empty.
        /// </summary>
        [NotScan, Browsable(false)]
        public override Siemens.Welrator.Hmi.Utah.Common.Base.Limits this[PropertyDescriptor pd]
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.Limits limitsEx = Siemens.Welrator.Hmi.Utah.Common.Base.Limits.Empty;
                if (pd != null)
                {
                    int min = this.Minimum;
                    int max = this.Maximum;
                    switch (pd.Name)
                    {
                        case "TriggerBitNumber":
                            // Example: a returned 16 becomes an upper limit of 15, allowing bits
                            // Minimum..15. A result of 0 or less is used unchanged.
                            max = Helper.GetMaxLengthOfTag(this.TriggerTag, this.Maximum);
                            if (max > 0)
                            {
                                max--;
                            }
                            limitsEx = new Siemens.Welrator.Hmi.Utah.Common.Base.Limits(min, max);
                            break;
                        case "PlcAcknowledgementBitNumber":
                            // Same derivation for the PLC acknowledgement bit, using the PLC
                            // acknowledgement tag.
                            max = Helper.GetMaxLengthOfTag(this.PlcAcknowledgementTag, this.Maximum);
                            if (max > 0)
                            {
                                max--;
                            }
                            limitsEx = new Siemens.Welrator.Hmi.Utah.Common.Base.Limits(min, max);
                            break;
                        default:
                            limitsEx = base[pd];
                            break;
                    }
                }
                return limitsEx;
            }
        }

        /// <summary>
        /// Fetches the attribute set from the core object on first use and caches it. If the core
        /// object lacks the set, the as-cast gives null, nothing is cached, and the next access
        /// tries again.
        /// </summary>
        private IHmiDiscreteAlarmAttributes DiscreteAlarmAttributes
        {
            get
            {
                if (this.discreteAlarmAttributes == null)
                {
                    this.discreteAlarmAttributes = base.CoreObject.GetAttributeSet(typeof(IHmiDiscreteAlarmAttributes)) as IHmiDiscreteAlarmAttributes;
                }
                return this.discreteAlarmAttributes;
            }
        }

        /// <summary>
        /// Loads the address service by name from the context on every read; it returns null when
        /// there is no context.
        /// </summary>
        private IAddressService AddressService
        {
            get
            {
                if (this.Context != null)
                {
                    return base.Context.LoadDlc("Siemens.Automation.DomainServices.AddressService") as IAddressService;
                }
                return null;
            }
        }

        /// <summary>
        /// Builds a short label of the form "&lt;trigger tag name&gt; &lt;bit number&gt;", for
        /// example "Motor_Fault 3". It returns an empty string when no trigger tag is set.
        /// </summary>
        public override string GetInfoText()
        {
            string empty = string.Empty;
            if (this.TriggerTag != HmiObjectHandle.Empty)
            {
                empty = this.TriggerTag.GetHmiObject().Name + " " + this.TriggerBitNumber;
            }
            return empty;
        }

        /// <summary>
        /// Reports overlap only when three conditions hold: the trigger tag is an array, it is on
        /// the same connection as the acknowledgement tag, and that connection's partner subtype is
        /// non-empty and starts with the prefix tested below. Every other combination counts as no
        /// overlap, including a missing trigger or acknowledgement tag.
        /// </summary>
        private bool IsAddressOverlapAcknowledgementTagWithTriggerTag(IHmiTag acknowledgementTag)
        {
            bool flag = false;
            IHmiTag baseHmiObject = this.TriggerTag.GetHmiBaseObject() as IHmiTag;
            if (((acknowledgementTag != null) && (baseHmiObject != null)) && (baseHmiObject.IsArray && (baseHmiObject.Connection == acknowledgementTag.Connection)))
            {
                IHmiConnection connection = baseHmiObject.Connection.GetHmiBaseObject() as IHmiConnection;
                if (((connection != null) && !string.IsNullOrEmpty(connection.PartnerSubtype)) && connection.PartnerSubtype.StartsWith("S7"))
                {
                    // The address comparison itself is delegated to
                    // TagHelper.AreAddressesOverlapping, with the trigger tag passed first.
                    flag = Siemens.Welrator.Hmi.Utah.Tag.TagHelper.AreAddressesOverlapping(baseHmiObject, acknowledgementTag);
                }
            }
            return flag;
        }
    }
}
