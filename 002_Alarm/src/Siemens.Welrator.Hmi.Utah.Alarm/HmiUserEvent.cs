/*
 * Defines a user event, an HMI-only alarm whose engineering behaviour is tailored through
 * overridden base hooks. Tag pickers for the acknowledgement and status tags get integer data type
 * groups from DoInitData and data-type selectors from DoAdditionalFilterEx, while the alarm group
 * picker is narrowed by target and attribute filters. DoIsValid layers tag and alarm class checks
 * on top of the base result, and DoGetDependentProperties names the properties to refresh after a
 * change. At creation, DoInitializeForCreateOnly applies caller-supplied values, falls back to a
 * default alarm class and then hands over to the base. AlarmText and the ten numbered texts are
 * re-declared only to attach editor and category metadata.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Siemens.Automation.ObjectFrame;
using IHmiObject=Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject;
using ValidationScenario=Siemens.Welrator.Hmi.Utah.Common.Base.ValidationScenario;
using NonLocalizedCategoryAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.NonLocalizedCategoryAttribute;
using MultiLanguageString=Siemens.Automation.Basics.MultiLanguageString;
using TextCategoryAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute;
using PropertyMappingName = Siemens.Welrator.Hmi.Utah.Common.Base.PropertyMappingNameAttribute;
using ApplicableType = Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypeAttribute;
using PropertyAdapterAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute;
using HmiObjectEnhancer = Siemens.Welrator.Hmi.Utah.Alarm.HmiObjectEnhancer;
using Siemens.Automation.Basics;
using TypeResolver = Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver;
using HmiObjectHandle = Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
using IMemberSelectorFilter = Siemens.Welrator.Hmi.Utah.Common.Base.IMemberSelectorFilter;
using TargetFilter = Siemens.Welrator.Hmi.Utah.Common.Base.TargetFilter;
using IHmiObjectMemberSelector = Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectMemberSelector;
using MemberSelector = Siemens.Welrator.Hmi.Utah.Common.Base.MemberSelector;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Attaches LocalizableTypeConverter, so TypeDescriptor-based consumers such as property grids
    /// convert this type through it.
    /// </summary>
    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    public class HmiUserEvent : HmiOnlyAlarm
    {
        #region Construction

        /// <summary>
        /// Construction is limited to derived types and the internal factory below, which
        /// UserEventManager calls when it creates the business logic.
        /// </summary>
        protected HmiUserEvent()
        {
        }

        internal static HmiUserEvent CreateHmiUserEvent()
        {
            return new HmiUserEvent();
        }

        #endregion

        #region Predefined interface

        /// <summary>
        /// Supplies initialization data when a tag is created from a picker. For AcknowledgementTag
        /// and StatusTag it returns a table whose DataTypeGroup comes from the integer data type
        /// helper; every other type or property gets null. propertyName is only read when the type
        /// is Tag.
        /// </summary>
        protected override IDictionary DoInitData(Type typeToCreate, string propertyName, string filter)
        {
            Hashtable obj = null;
            if (typeToCreate == TypeResolver.Tag)
            {
                if (propertyName.Equals("AcknowledgementTag") || propertyName.Equals("StatusTag"))
                {
                    obj = new Hashtable();  
                    obj["DataTypeGroup"] = TagManager.DataTypeGroupHelper.GetIntegerDataTypes(34);
                }
            }
            return obj;
        }

        /// <summary>
        /// Runs the base validation first and adds checks only when it passes. A value the base
        /// rejects therefore stays invalid with the base's reason, and the extra checks can only
        /// turn a valid result into an invalid one.
        /// </summary>
        protected override bool DoIsValid(string propertyName,
                                          object valueToValidate,
                                          out MultiLanguageString invalidReason,
                                          ValidationScenario reason)
        {
            string reasonText = String.Empty;

            bool isInvalidReasonSet = (reason & ValidationScenario.PassingInvalidReasonRequired) != 0;

            bool isValid = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

            if (isValid)
            {
                if (propertyName.Equals("AcknowledgementTag"))
                {
                    // The tag check applies only to a non-empty handle on a non-SCADA device.
                    // Otherwise, or when the handle resolves to no object or to something that is
                    // not a tag, the base result stands.
                    if (valueToValidate is HmiObjectHandle &&
                        !HmiObjectHandle.IsNullOrEmpty((HmiObjectHandle)valueToValidate) &&
                        !IsScadaDevice)
                    {
                        // Resolves the handle to its object. BaseHmiObject is then tested for the
                        // tag interface rather than cast, so non-tag targets fall through.
                        IHmiObject obj = ((HmiObjectHandle)valueToValidate).GetHmiObject();

                        if (obj != null)
                        {
                            Siemens.Welrator.Hmi.Utah.Tag.IHmiTag theTagObject = obj.BaseHmiObject as Siemens.Welrator.Hmi.Utah.Tag.IHmiTag;
                            if (theTagObject != null)
                            {
                                // An acknowledgement tag passes only when its area pointer is
                                // valid and it is neither multiplexed nor an array element.
                                isValid = theTagObject.AreaPointerValid &&
                                          !theTagObject.UseMultiplexing &&
                                          !theTagObject.IsArrayElement;
                            } 
                        }
                    }
                }
                else if (propertyName.Equals("AlarmClass"))
                {
                    // Starts invalid and becomes valid only for a value resolving to an
                    // IHmiAlarmClass whose Id is neither 3 nor 4. The value is cast directly to
                    // HmiObjectHandle before it is resolved.
                    isValid = false;

                    var alarmClass = ((HmiObjectHandle)valueToValidate).GetHmiObject().BaseHmiObject as IHmiAlarmClass;
                    if ((alarmClass != null) && (alarmClass.Id != 3) && (alarmClass.Id != 4))
                    {
                        isValid = true;
                    }
                }
            }

            if (!isValid && (reasonText != null) && (reasonText != string.Empty))
            {
                if (isInvalidReasonSet)
                {
                    invalidReason = new MultiLanguageString(reasonText, HmiType);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Reports true only for AcknowledgementTag and false for every other property name.
        /// </summary>
        protected override bool DoValidateReadOnlyProperty(string propertyName)
        {
            bool result = false;

            if (propertyName.Equals("AcknowledgementTag"))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Maps a changed property to the properties whose notifications must follow it; an empty
        /// or unlisted name yields null. For example, a change to AlarmClass lists
        /// SingleAcknowledge, AcknowledgementTag, AcknowledgementBitNumber, AlarmGroup and
        /// DisplaySuppressionMask.
        /// </summary>
        protected override HmiObjectEnhancer.PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            HmiObjectEnhancer.PropertyNotificationInfo[] retVal = null;

            if (!string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    // Both identifier properties feed the single Id notification.
                    case "AlarmId":
                    case "UniqueId":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[] { 
                                new HmiObjectEnhancer.PropertyNotificationInfo("Id") };
                        break;
                    case "AlarmClass":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[] { 
                                new HmiObjectEnhancer.PropertyNotificationInfo("SingleAcknowledge"), 
                                new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementTag"),
                                new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"),
                                new HmiObjectEnhancer.PropertyNotificationInfo("AlarmGroup"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("DisplaySuppressionMask")
                            };
                        break;
                    // Changing either tag refreshes both bit numbers, and the two bit numbers name
                    // each other, so a change on the acknowledgement or status side reaches both.
                    case "AcknowledgementTag":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[] { 
                                new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"),
                                new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber")
                            };
                        break;
                    case "AcknowledgementBitNumber":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[] {
                                new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber")
                            };
                        break;
                    case "StatusTag":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[]
                            {
                                new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"),
                                new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber")
                            };
                        break;
                    case "StatusBitNumber":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[] {
                                new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber")
                            };
                        break;
                        // An alarm group change refreshes only DisplaySuppressionMask.
                        case "AlarmGroup":
                        retVal = new HmiObjectEnhancer.PropertyNotificationInfo[]
                                                         {
                                                             new HmiObjectEnhancer.PropertyNotificationInfo("DisplaySuppressionMask")
                                                         };
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the shared static array itself, not a copy, so every caller gets the same
        /// instance.
        /// </summary>
        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            return s_PropertiesRespondingToLinkedObjectChanges;
        }

        /// <summary>
        /// Builds the member selector that limits what a property's picker offers; any property not
        /// handled here gets null.
        /// </summary>
        protected override IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName,  Type applicableType)
        {
            IHmiObjectMemberSelector selector = null;
            
            if(propertyName == "AcknowledgementTag" || propertyName == "StatusTag")
            {
                AlarmDataTypes[] cmTypes;
                // The allowed data types depend on this alarm and the property. When the helper
                // returns null, no selector is built and null is returned.
                cmTypes = Helper.GetAllowedDataTypesForProperty(this,propertyName,false);
                if(cmTypes != null)
                {
                    const uint areaPointerCapability = 9;
                    selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager,(IHmiObject)this,cmTypes,areaPointerCapability,false);
                }
            }
            else
            {
                // Any property whose name starts with ProcessValueTag uses the data type list
                // defined on HmiDiscreteAlarm.
                if(propertyName.StartsWith("ProcessValueTag"))
                {
                    const uint areaPointerCapability = 9;
                    selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager,(IHmiObject)this,HmiDiscreteAlarm.s_ValidDataTypesForProcessValueTags,areaPointerCapability,false);
                }
                else if(propertyName == "AlarmGroup")
                {
                    // Two filters are added: one keeps members of this alarm's Target, the other
                    // applies the is_set operation to the UserDefined attribute over Subtype
                    // through ICoreAttributes.
                    selector = new MemberSelector();
                    selector.AddFilter(new TargetFilter(Target));
                    selector.AddFilter(new Siemens.Welrator.Hmi.Utah.Common.Base.AttributeFilter("UserDefined", Siemens.Welrator.Hmi.Utah.Common.Base.BaseAttributeFilter.Operation.is_set,"Subtype",typeof(ICoreAttributes)));
                } 
            }

            return selector;
        }

        /// <summary>
        /// Returns the Id of a RuntimeObject to determine
        /// if between two configured objects is some differences.
        /// </summary>
        /// <value>The interger id, that is used during runtime
        /// <see cref="IRuntimeObject.RuntimeId">IRuntimeObject.RuntimeId</see> property.</value>
        /// <remarks>
        /// The implementation of this property has to be as small as possible, 
        /// because this could be called very often.
        /// </remarks>
        public override int RuntimeId
        {
            // The value used as the runtime id is the alarm's own Id.
            get { return Id; }
        }

        /// <summary>
        /// Applies creation-time values and only then delegates to the base, so the base
        /// initialization sees the values set here.
        /// </summary>
        protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
            // A null initParams or null CustomInitializer skips the optional values but still
            // reaches the default alarm class step and the base call.
            if (initParams != null)
            {
                if (initParams.CustomInitializer != null)
                {
                    // CustomInitializer must be an IDictionary. Each recognised key is applied
                    // only when present, and a value of the wrong type throws InvalidCastException
                    // from its cast.
                    IDictionary optionalParameters = (IDictionary)initParams.CustomInitializer;

                    // AlarmClass is applied first, ahead of the group, tag and bit number values
                    // that DoGetDependentProperties lists as depending on it.
                    if (optionalParameters.Contains("AlarmClass"))
                    {
                        AlarmClass = (HmiObjectHandle)optionalParameters["AlarmClass"];
                    }
                    if (optionalParameters.Contains("AlarmGroup"))
                    {
                        AlarmGroup = (HmiObjectHandle)optionalParameters["AlarmGroup"];
                    }

                    if (optionalParameters.Contains("AcknowledgementTag"))
                    {
                        AcknowledgementTag = (HmiObjectHandle)optionalParameters["AcknowledgementTag"];
                    }
                    if (optionalParameters.Contains("AcknowledgementBitNumber"))
                    {
                        AcknowledgementBitNumber = (int)optionalParameters["AcknowledgementBitNumber"];
                    }

                    if (optionalParameters.Contains("StatusTag"))
                    {
                        StatusTag = (HmiObjectHandle)optionalParameters["StatusTag"];
                    }
                    if (optionalParameters.Contains("StatusBitNumber"))
                    {
                        StatusBitNumber = (int)optionalParameters["StatusBitNumber"];
                    }

                    if (optionalParameters.Contains("Priority"))
                    {
                        Priority = (int)optionalParameters["Priority"];
                    }
                    if (optionalParameters.Contains("Report"))
                    {
                        Report = (bool)optionalParameters["Report"];
                    }
                    if (optionalParameters.Contains("SingleAcknowledge"))
                    {
                        SingleAcknowledge = (bool)optionalParameters["SingleAcknowledge"];
                    }
                }
            }

            // When no alarm class was supplied and the alarm belongs to a device, the class with
            // id 1 for that device is taken from the alarm class manager.
            if (AlarmClass == HmiObjectHandle.Empty && Device != null)
            {
                // The manager is looked up on ManagerHost by the HmiAlarmClass type and used
                // through IAlarmClassManager.
                var aclsMgr = ManagerHost[typeof(HmiAlarmClass)] as IAlarmClassManager;

                AlarmClass = aclsMgr.GetAlarmClassFromId(Device, 1);
            }


            base.DoInitializeForCreateOnly(initParams);
        }

        #endregion predefined interface

        #region Properties

        /// <summary>
        /// AlarmText and the ten numbered texts below all map onto the same core Texts collection
        /// and use the multiline drop-down text editor. AlarmText alone is shown under the General
        /// category.
        /// </summary>
        [Category("General")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        public override HmiObjectHandle AlarmText
        {
            get { return base.AlarmText; }
            set { base.AlarmText = value; }
        }

        /// <summary>
        /// AlarmText1 to AlarmText10 only forward to the base and share identical metadata, grouped
        /// under the non-localized Text category.
        /// </summary>
        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        [NonLocalizedCategory("Text")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [ApplicableType(".Globalization.HmiText",
                            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
                            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "AlarmTC_DiscreteAlarmText")]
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

        #endregion

        #region Constants

        /// <summary>
        /// Names the linked-object properties that respond to changes: the alarm class, the alarm
        /// group and both tags.
        /// </summary>
        private static string[] s_PropertiesRespondingToLinkedObjectChanges =
            new string[] { "AlarmClass", "AlarmGroup", "AcknowledgementTag", "StatusTag" };

        #endregion
    }
}
