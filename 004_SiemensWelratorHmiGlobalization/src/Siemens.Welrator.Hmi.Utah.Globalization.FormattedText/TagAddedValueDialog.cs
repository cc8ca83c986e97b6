/*
 * Edits an added value that refers to a tag. The nested TagAddedValue limits the tag picker to
 * data types that fit the chosen display format and rejects tags that do not fit. UpdateAddedValue
 * loads an existing process value by object id, keeps it in m_EditedProcessValue and shows its
 * tag. GetCoreObjectToRead later binds the picked tag. It writes the tag into that process value
 * if one was loaded, and otherwise hands it to the alarm's formatted-text service.
 * CreateDynamicControls installs TagAddedValue before the base builds its controls.
 */
using System;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    public class TagAddedValueDialog : HMIFieldInfoDialog
    {
        #region Added value implementation class

        /// <summary>
        /// Tag-specific added value whose filter and validation both depend on the display format
        /// selected in the owning dialog.
        /// </summary>
        private class TagAddedValue : HMIFieldInfoDialog.AddedValue
        {
            private readonly TagAddedValueDialog m_AddedValueDialog;

            public TagAddedValue(TagAddedValueDialog addedValueDialog) : base(addedValueDialog)
            {
                // Added value dialog (TagAddedValueDialog) must not be null
                if (addedValueDialog == null)
                {
                    throw new ArgumentNullException("addedValueDialog");
                }

                m_AddedValueDialog = addedValueDialog;
            }

            public TagAddedValueDialog AddedValueDialog
            {
                get
                {
                    return m_AddedValueDialog;
                }
            }

            /// <summary>
            /// A filter is built only for the "TagObject" property of tag type when a TagManager
            /// exists. It stays null if the dialog has no display format control or the format is
            /// none of the four handled cases.
            /// </summary>
            public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectMemberSelector AdditionalFilter(string propertyName, Type applicableType)
            {
                IHmiObjectMemberSelector filter = null;

                if (!string.IsNullOrEmpty(propertyName)
                    && propertyName.Equals("TagObject")
                    && applicableType == TypeResolver.Tag
                    && TagManager != null)
                {
                    IHmiObject hmiObject = AddedValueDialog.PropertyOwner as IHmiObject;

                    if (AddedValueDialog.DisplayFormatControl != null)
                    {
                        DisplayType displayType = AddedValueDialog.GetCurrentDisplayFormat();

                        switch (displayType)
                        {
                            case DisplayType.Decimal:
                                // Decimal, hexadecimal and binary each use their own data-type
                                // list with the same 285u argument and false.
                                filter = AlarmDataTypeHelper.BuildMasterDataTypeSelector(
                                    TagManager,
                                    hmiObject,
                                    TagFieldInfo.ValidDataTypesForTagDecimal,
                                    285u,
                                    false);
                                break;
                            case DisplayType.HexaDecimal:
                                filter = AlarmDataTypeHelper.BuildMasterDataTypeSelector(
                                    TagManager,
                                    hmiObject,
                                    TagFieldInfo.ValidDataTypesForTagHexaDecimal,
                                    285u,
                                    false);
                                break;
                            case DisplayType.Binary:
                                filter = AlarmDataTypeHelper.BuildMasterDataTypeSelector(
                                    TagManager,
                                    hmiObject,
                                    TagFieldInfo.ValidDataTypesForTagBinary,
                                    285u,
                                    false);
                                break;
                            case DisplayType.Text:
                                // Text builds two selectors with 25u: one from the plain text
                                // data-type list with false, and one from the array list with
                                // true.
                                IHmiObjectMemberSelector dataTypeSelector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(
                                    TagManager,
                                    hmiObject,
                                    TagFieldInfo.ValidDataTypesForTagText,
                                    25u,
                                    false);
                                IHmiObjectMemberSelector dataTypeSelectorArray = AlarmDataTypeHelper.BuildMasterDataTypeSelector(
                                    TagManager,
                                    hmiObject,
                                    TagFieldInfo.ValidArrayDataTypesForTagText,
                                    25u,
                                    true);

                                // Both text selectors are added to one MemberSelector, which is
                                // returned as the filter.
                                filter = new MemberSelector();
                                filter.AddFilter((IMemberSelectorFilter)dataTypeSelector);
                                filter.AddFilter((IMemberSelectorFilter)dataTypeSelectorArray);
                                break;
                        }
                    }
                }

                return
                    filter;
            }

            /// <summary>
            /// Returns false for a null or empty handle, a core object marked IsTRef, a null tag or
            /// an array element. A non-array tag passes outright when there is no display format
            /// control. Otherwise its data type is checked against the list for the current format.
            /// </summary>
            public override bool ValidateTag(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle tagHandleToValidate)
            {
                bool retVal = false;
                if (!HmiObjectHandle.IsNullOrEmpty(tagHandleToValidate) && !tagHandleToValidate.CoreObject.IsTRef)
                {
                    Siemens.Welrator.Hmi.Utah.Tag.IHmiTag tag = (Siemens.Welrator.Hmi.Utah.Tag.IHmiTag)tagHandleToValidate.GetHmiBaseObject();
                    if (tag != null)
                    {
                        // Array elements are refused before any data-type check; a non-array tag
                        // leaves retVal true for the checks below.
                        retVal = !tag.IsArrayElement;
                        if(retVal && AddedValueDialog.DisplayFormatControl != null)
                        {
                            // First check if data type matches displaytype
                            DisplayType displayType = AddedValueDialog.GetCurrentDisplayFormat();

                            switch (displayType)
                            {
                                case DisplayType.Decimal:
                                    retVal = AlarmDataTypeHelper.IsMasterDataTypeValid(
                                        tagHandleToValidate,
                                        TagFieldInfo.ValidDataTypesForTagDecimal,
                                        false);
                                    break;
                                case DisplayType.HexaDecimal:
                                    retVal = AlarmDataTypeHelper.IsMasterDataTypeValid(
                                        tagHandleToValidate,
                                        TagFieldInfo.ValidDataTypesForTagHexaDecimal,
                                        false);
                                    break;
                                case DisplayType.Binary:
                                    retVal = AlarmDataTypeHelper.IsMasterDataTypeValid(
                                        tagHandleToValidate,
                                        TagFieldInfo.ValidDataTypesForTagBinary,
                                        false);
                                    break;
                                // Text and any other display value fall here, using the
                                // two-argument check with the text data-type list.
                                default:
                                    retVal = AlarmDataTypeHelper.IsMasterDataTypeValid(
                                        tagHandleToValidate,
                                        TagFieldInfo.ValidDataTypesForTagText);
                                    break;
                            }
                        }
                    }
                }
                return retVal;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Flag set of the four formats this dialog offers; the same four are the cases handled by
        /// the filter.
        /// </summary>
        private const DisplayType s_SupportedDisplayTypes =
            DisplayType.Decimal |
            DisplayType.HexaDecimal |
            DisplayType.Binary |
            DisplayType.Text;

        /// <summary>
        /// Null until UpdateAddedValue loads a process value. Its presence decides which
        /// BindReferencedObject overload GetCoreObjectToRead ends up using.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Alarm.IHmiProcessValue m_EditedProcessValue;

        #endregion

        #region Constructors

        public TagAddedValueDialog(
            IContext context,
            IFieldInfo fieldInfo,
            object propertyOwner,
            ICoreObject coreTextObject)
            : base(context, fieldInfo, propertyOwner, coreTextObject)
        {

            // Length is limited to 1 through 254.
            this.LengthControl.Minimum = 1;
            this.LengthControl.Maximum = 254;
        }

        #endregion

        #region Public static methods

        /// <summary>
        /// With a loaded process value, the tag handle is written into it and its own core object
        /// is returned. Without one, binding goes through the alarm service instead.
        /// </summary>
        public static ICoreObject BindReferencedObject(ICoreObject referencedObject,
            object propertyOwner,
            IHmiProcessValue editedProcessValue,
            IFieldInfo fieldInfo)
        {
            if (editedProcessValue == null)
            {
                return BindReferencedObject(referencedObject, propertyOwner, fieldInfo);
            }
            else
            {
                editedProcessValue.ProcessValueTag = HmiObjectConstants.GetHandleFromCoreObject(referencedObject);
                return ((ICachedObject)editedProcessValue).CoreObject;
            }
        }

        public static ICoreObject BindReferencedObject(ICoreObject referencedObject, 
            object propertyOwner, 
            IFieldInfo fieldInfo)
        {
            // propertyOwner must be an IHmiObject whose BaseHmiObject is an alarm; otherwise these
            // casts throw InvalidCastException.
            Siemens.Welrator.Hmi.Utah.Alarm.IHmiOnlyAlarm alarm = 
                (Siemens.Welrator.Hmi.Utah.Alarm.IHmiOnlyAlarm)((IHmiObject)propertyOwner).BaseHmiObject;

            Siemens.Welrator.Hmi.Utah.Alarm.IAlarmFormattedTextService service = ((IServiceProvider)alarm).GetService(
                    typeof(Siemens.Welrator.Hmi.Utah.Alarm.IAlarmFormattedTextService)) as
                    Siemens.Welrator.Hmi.Utah.Alarm.IAlarmFormattedTextService;

            return service.BindReferencedObject(referencedObject, alarm);
        }

        #endregion

        #region Protected virtual methods

        protected override void CreateDynamicControls(IFieldInfo attr)
        {
            // Assigned before the base call, so whatever the base does with AddedValueObject sees
            // the tag-specific instance.
            AddedValueObject = new TagAddedValue(this);
            base.CreateDynamicControls(attr);
        }

        protected override ICoreObject GetCoreObjectToRead(string objectType, IFieldInfo fieldInfo)
        {
            ICoreObject retVal = null;
            // Only the ".Tag.HmiTag" type is bound; any other type returns null.
            if (objectType == ".Tag.HmiTag")
            {
                retVal = BindReferencedObject(AddedValueObject.TagObject.CoreObject, PropertyOwner, m_EditedProcessValue, fieldInfo);
            }
            return retVal;
        }

        protected override void UpdateAddedValue(string objectId, string objectType)
        {
            // The id is parsed and looked up in the project context; nothing changes if no object
            // is found or the type is not ".Tag.HmiTag".
            ICoreObject coreArchive = Context.PeCoreContext.LookupInstance(Siemens.Automation.ObjectFrame.ObjectId.Parse(objectId));
            if (coreArchive != null && objectType == ".Tag.HmiTag")
            {
                Siemens.Welrator.Hmi.Utah.Alarm.IHmiProcessValue processValue =
                    (Siemens.Welrator.Hmi.Utah.Alarm.IHmiProcessValue)(HmiObjectConstants.GetHmiObjectFromCoreObject(coreArchive));

                // Kept so a later GetCoreObjectToRead writes the picked tag back into this same
                // process value.
                m_EditedProcessValue = processValue;

                HmiObjectHandle handle = processValue.ProcessValueTag;
                AddedValueObject.TagObject = handle;
            }
        }

        protected override void m_AddedValueObject_ValueChanged()
        {
            // The OK button state is refreshed on every added-value change.
            this.SetOkButton();
        }

        #endregion

        #region Protected overriden members

        protected override DisplayType GetSupportedDisplayTypes()
        {
            return 
                s_SupportedDisplayTypes;
        }

        #endregion
    }
}
