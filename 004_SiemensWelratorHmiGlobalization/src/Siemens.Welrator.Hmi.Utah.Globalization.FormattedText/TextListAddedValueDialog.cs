/*
 * Edits an added value that refers to a text list and an index tag. The nested TextListAddedValue
 * extends base validation so the text-list reference must be a live handle. It also limits the tag
 * picker to valid index data types and rejects array elements and deleted tags. The dialog
 * installs this object before the base builds its controls, refreshes the OK button after creation
 * and on each change, and supplies tooltips and help text for its two object pickers.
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
    public class TextListAddedValueDialog : HMIFieldInfoDialog
    {
        #region Added value implementation class

        private class TextListAddedValue : HMIFieldInfoDialog.AddedValue
        {
            private readonly TextListAddedValueDialog m_AddedValueDialog;

            public TextListAddedValue(TextListAddedValueDialog addedValueDialog)
                : base(addedValueDialog)
            {
                // Added value dialog (AddedValueDialog) must not be null
                if (addedValueDialog == null)
                {
                    throw new ArgumentNullException("addedValueDialog");
                }

                m_AddedValueDialog = addedValueDialog;
            }

            public TextListAddedValueDialog AddedValueDialog
            {
                get
                {
                    return m_AddedValueDialog;
                }
            }

            /// <summary>
            /// Base validation runs first. Only if it passes is the "TextlistObject" property
            /// checked further, and a handle that is null, empty or deleted then fails.
            /// </summary>
            public override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
            {
                bool retVal = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

                if (retVal && !string.IsNullOrEmpty(propertyName) && propertyName.Equals("TextlistObject"))
                {
                    HmiObjectHandle handle;

                    if (valueToValidate == null)
                    {
                        // A null value means the current TextlistObject is checked instead.
                        handle = TextlistObject;
                    }
                    else
                    {
                        // A value that is not an HmiObjectHandle becomes null here, so the base
                        // result stands.
                        handle = valueToValidate as HmiObjectHandle;
                    }

                    if (handle != null)
                    {
                        retVal = !(HmiObjectHandle.IsNullOrEmpty(handle) || handle.IsDeleted);
                    }
                }

                return retVal;
            }

            public override IHmiObjectMemberSelector AdditionalFilter(string propertyName, Type applicableType)
            {
                IHmiObjectMemberSelector filter = null;

                if (!string.IsNullOrEmpty(propertyName)
                    && propertyName.Equals("TagObject")
                    && applicableType == TypeResolver.Tag
                    && TagManager != null)
                {
                    IHmiObject hmiObject = AddedValueDialog.PropertyOwner as IHmiObject;

                    // One selector built from the text-list tag data types, with the four display
                    // flags combined into a uint as its fourth argument.
                    filter = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, hmiObject,
                        TextListFieldInfo.ValidDataTypesForTag,
                        (uint)(DisplayType.Decimal | DisplayType.HexaDecimal | DisplayType.Binary | DisplayType.Text), false);
                }

                return
                    filter;
            }

            public override bool ValidateTag(HmiObjectHandle tagHandleToValidate)
            {
                bool retVal = false;
                // Null, empty and deleted handles fail at once.
                if (!HmiObjectHandle.IsNullOrEmpty(tagHandleToValidate) && !tagHandleToValidate.IsDeleted)
                {
                    // The base object is cast to a tag without a type check. Array elements are
                    // rejected before the data type is checked.
                    retVal = !((Siemens.Welrator.Hmi.Utah.Tag.IHmiTag)tagHandleToValidate.GetHmiBaseObject()).IsArrayElement;
                    if (retVal)
                    {
                        retVal = AlarmDataTypeHelper.IsMasterDataTypeValid(
                            tagHandleToValidate,
                            TextListFieldInfo.ValidDataTypesForTag);
                    }
                }
                return retVal;
            }
        }

        #endregion

        #region Constructors

        public TextListAddedValueDialog(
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

        #region Protected virtual methods

        protected override void CreateDynamicControls(IFieldInfo fieldInfo)
        {
            // Installed before the base call so the dynamic controls are built around the
            // text-list added value.
            AddedValueObject = new TextListAddedValue(this);
            base.CreateDynamicControls(fieldInfo);
            this.SetOkButton();
        }

        protected override void m_AddedValueObject_ValueChanged()
        {
            this.SetOkButton();
        }

        #endregion

        protected override void ConfigureObjectPickerToolTip(ToolTipInfoEventArgs e, int objectPickerId)
        {
            switch (objectPickerId)
            {
                // Picker 0 is the referenced text list and picker 1 the index tag; any other id
                // leaves the tooltip unchanged.
                case 0:
                    e.ToolTipText = new MultiLanguageString(s_ReferencedTextListDescriptionResxId, typeof(HMIFieldInfoDialog));
                    // The help key for the picker is turned into a help id, and the topic text for
                    // that id becomes the tooltip's extra text.
                    long topicId = HelpManager.FindHelpID(GetHelpKeyById(s_ReferencedTextListHelpKey));
                    e.CascadeText = (MultiLanguageString)HelpManager.GetTopicTextFromMapId(topicId, s_HelpFileId); 
                    break;
                case 1:
                    e.ToolTipText = new MultiLanguageString(s_ReferencedIndexTagDescriptionResxId, typeof(HMIFieldInfoDialog));
                    long topicIdSecond = HelpManager.FindHelpID(GetHelpKeyById(s_ReferencedIndexTagHelpKey));
                    e.CascadeText = (MultiLanguageString)HelpManager.GetTopicTextFromMapId(topicIdSecond, s_HelpFileId); 

                    break;
            }
        }
    }
}
