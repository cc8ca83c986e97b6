/*
 * Dialog for tag display formats. It installs a plain TagAddedValue with no filter or validation
 * overrides, so the base rules apply. Length is limited to 1 through 254. The OK button is
 * refreshed once after the dynamic controls are built and again after each added-value change.
 */
using System;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices.HMI;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    public class TagDisplayFormatDialog : DisplayFormatFieldInfoDialogBase
    {
        #region Private subclasses

        /// <summary>
        /// Only stores its owning dialog; all filtering and validation come from the base
        /// AddedValue.
        /// </summary>
        private class TagAddedValue : HMIFieldInfoDialog.AddedValue
        {
            private readonly TagDisplayFormatDialog m_AddedValueDialog;

            public TagAddedValue(TagDisplayFormatDialog addedValueDialog)
                : base(addedValueDialog)
            {
                // Added value dialog (TagDisplayFormatDialog) must not be null
                if (addedValueDialog == null)
                {
                    throw new ArgumentNullException("addedValueDialog");
                }

                m_AddedValueDialog = addedValueDialog;
            }

            public TagDisplayFormatDialog AddedValueDialog
            {
                get
                {
                    return m_AddedValueDialog;
                }
            }
        }

        #endregion

        #region Constructors

        public TagDisplayFormatDialog(Siemens.Welrator.Hmi.Utah.Common.Base.IContext context,
            IFieldInfo fieldInfo,
            object propertyOwner,
            ICoreObject coreTextObject)
            : base(context, fieldInfo, propertyOwner, coreTextObject)
        {

            this.LengthControl.Minimum = 1;
            this.LengthControl.Maximum = 254;
        }

        #endregion

        #region Protected overrides

        protected override void CreateDynamicControls(IFieldInfo fieldInfo)
        {
            // Set before the base builds the dynamic controls, so the base works with this
            // instance.
            AddedValueObject = new TagAddedValue(this);
            base.CreateDynamicControls(fieldInfo);

            // Sets the OK button for the initial values once the controls exist.
            SetOkButton();
        }

        protected override void m_AddedValueObject_ValueChanged()
        {
            // The base handling runs first, then the OK state is recomputed from the updated
            // value.
            base.m_AddedValueObject_ValueChanged();
            SetOkButton();
        }

        #endregion
    }
}
