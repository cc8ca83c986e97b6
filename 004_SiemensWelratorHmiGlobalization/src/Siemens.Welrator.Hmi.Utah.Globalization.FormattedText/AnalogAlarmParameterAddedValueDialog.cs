using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Workspace;
using Siemens.Welrator.Hmi.Utah.Common.Workspace.Attributes;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Format control settings for controlling the format of the HmiProcessValue 
    /// as the disply format of the AlarmTextBlock "ProcessValue1", "ProcessValue2" or "ProcessValue3"
    /// </summary>
    [DialogDescriptor(DialogId = "{08331E70-2C9E-481c-908C-AE82E5F6C931}")]
    public class AnalogAlarmParameterAddedValueDialog
        : HMIFieldInfoDialog
    {
        #region members
        /// <summary>
        /// the name of the control in which the reference is
        /// </summary>
        protected const string s_ControlNameParameterCombo = "AnalogParameterCombo";
        /// <summary>
        /// the helpId to show anyother user help topic if no reference is given.
        /// </summary>
        protected const string s_AnalogParameterHelpKey = "ANALOGPARAMETER";

        private ResourceManager m_ResourceManager;
        private Siemens.Automation.UI.Controls.Label m_ProcessValueLabel;
        private Siemens.Automation.UI.Controls.ComboBox m_ProcessValueCombo;
        private IHmiOnlyAlarm m_RelatedHmiAlarm;
        private Siemens.Automation.UI.Controls.GroupBox m_ParameterPanel;
        #endregion members

        #region properties
        /// <summary>
        /// Get the related HmiAlarm
        /// </summary>
        public IHmiOnlyAlarm RelatedHmiAlarm
        {
            get
            {
                if (m_RelatedHmiAlarm == null)
                {
                    // This is resolved once and cached. PropertyOwner must be an IHmiObject whose
                    // BaseHmiObject is an IHmiOnlyAlarm, otherwise the cast throws.
                    m_RelatedHmiAlarm = (IHmiOnlyAlarm)((IHmiObject)PropertyOwner).BaseHmiObject;
                }
                return m_RelatedHmiAlarm;
            }
        }
        #endregion properties


        #region construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="propertyOwner"></param>
        /// <param name="coreTextObject"></param>
        public AnalogAlarmParameterAddedValueDialog(IContext context, IFieldInfo fieldInfo, object propertyOwner, ICoreObject coreTextObject)
            : base(context, fieldInfo, propertyOwner, coreTextObject)
        {
            // These ranges limit the field length to 1..253 characters and the precision to 0..99
            // digits.
            LengthControl.Minimum = 1;
            LengthControl.Maximum = 253;
            PrecisionControl.Minimum = 0;
            PrecisionControl.Maximum = 99;

            // It runs before the handlers below are attached, so the initial adjustment does not
            // reach them.
            AdjustControls();

            this.AlignmentControl.SelectedIndexChanged += new System.EventHandler(AlignmentControl_SelectedIndexChanged);
            this.ZeroPaddingControl.CheckedChanged += new EventHandler(ZeroPaddingControl_CheckedChanged);
        }
        #endregion construction

        #region CreateReferenceLinkListControls
        /// <summary>
        /// Create the controls for the referenced objects.
        /// </summary>
        /// <param name="attr"></param>
        protected override void CreateReferenceLinkListControls(IFieldInfo attr)
        {
            // A subreference is processed only when a main reference exists.
            if ((attr.Link != null)
                && (attr.Link.Reference != null))
            {
                CreateLinkControls(attr.Link.Reference, false);
                if (attr.Link.Subreference != null)
                {
                    CreateLinkControls(attr.Link.Subreference, true);
                }
            }
        }

        /// <summary>
        /// Creates the display objects to show the property value
        /// </summary>
        /// <param name="reference">The etk model reference that is used to show the object</param>
        /// <param name="isSubReference">Indicates if the reference is the first or the sub reference</param>
        protected void CreateLinkControls(IReference reference, bool isSubReference)
        {
            string objectType = GetReferencedObjectType(reference, isSubReference);
            string objectId = GetReferencedObjectId(reference, isSubReference);
            // Only process value references get the process value selector. Other reference types
            // create no controls here.
            if (objectType == ".Alarm.HmiProcessValue")
            {
                CreateAdditionalControlsBeforeTag(objectId);
            }
        }

        /// <summary>
        /// Creates additional controls which are shown before the controls for the
        /// referenced item.
        /// </summary>
        private void CreateAdditionalControlsBeforeTag(string objectId)
        {
            // GetHelpString also reads its tooltip text from this manager.
            m_ResourceManager = new ResourceManager(GetType());

            // ProcessValue1 is the default when no block's process value matches objectId.
            AlarmTextBlockIds selectedProcessValueId = AlarmTextBlockIds.ProcessValue1;

            // Create the group box for surrounding the parameter combo
            m_ParameterPanel = new Siemens.Automation.UI.Controls.GroupBox();
            m_ParameterPanel.TabStop = false;
            DialogAreaPanel.Controls.Add(m_ParameterPanel);

            // Create the ProcessValue choice part
            m_ProcessValueLabel = new Siemens.Automation.UI.Controls.Label();
            m_ProcessValueLabel.AccessibleDescription = m_ResourceManager.GetString("m_ProcessValueLabel.AccessibleDescription");
            m_ProcessValueLabel.AccessibleName = m_ResourceManager.GetString("m_ProcessValueLabel.AccessibleName");
            m_ProcessValueLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            m_ProcessValueLabel.Name = m_ResourceManager.GetString("m_ProcessValueLabel.Name");
            m_ProcessValueLabel.Text = m_ResourceManager.GetString("m_ProcessValueLabel.Text");
            m_ProcessValueLabel.Size = GetLabelSize(m_ProcessValueLabel);
            m_ProcessValueLabel.Visible = true;
            m_ProcessValueLabel.Enabled = true;
            m_ProcessValueLabel.TextAlign = ContentAlignment.MiddleRight;
            m_ParameterPanel.Controls.Add(m_ProcessValueLabel);

            m_ProcessValueCombo = new Siemens.Automation.UI.Controls.ComboBox();
            m_ProcessValueCombo.AccessibleDescription = m_ResourceManager.GetString("m_ProcessValueCombo.AccessibleDescription");
            m_ProcessValueCombo.AccessibleName = m_ResourceManager.GetString("m_ProcessValueCombo.AccessibleName");
            m_ProcessValueCombo.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            m_ProcessValueCombo.Name = s_ControlNameParameterCombo;
            m_ProcessValueCombo.Size = new System.Drawing.Size(162, 18);
            m_ProcessValueCombo.Visible = true;
            m_ProcessValueCombo.Enabled = true;
            // DropDownList allows only the listed blocks to be chosen. Unsorted keeps the order
            // the service returns.
            m_ProcessValueCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ProcessValueCombo.Sorted = false;
            // Makes this dialog the help provider for the combo, so GetHelpKey and GetHelpString
            // are asked for it.
            HelpService.RegisterHelpInterface(this, m_ProcessValueCombo);

            // add control to the panel
            m_ParameterPanel.Controls.Add(m_ProcessValueCombo);

            // add items to process value combo
            ICoreObject targetCoreObject = ((IHmiObject)PropertyOwner).Target;
            // Without a target object the combo stays empty and nothing is selected.
            if (targetCoreObject != null)
            {
                IAlarmFormattedTextService alarmFormattedTextService = RelatedHmiAlarm.GetService(typeof(IAlarmFormattedTextService)) as IAlarmFormattedTextService;
                IHmiObjectCollection alarmTextBlockCollection = alarmFormattedTextService.GetAlarmTextBlocks(Context, targetCoreObject, "ProcessValueBlock");
                foreach (IHmiObject hmiObj in alarmTextBlockCollection)
                {
                    IHmiAlarmTextBlock processValueBlock = (IHmiAlarmTextBlock)hmiObj.BaseHmiObject;
                    // Only the three process value blocks are offered. Other blocks in the
                    // collection are skipped.
                    if ((processValueBlock.Id == AlarmTextBlockIds.ProcessValue1)
                        || (processValueBlock.Id == AlarmTextBlockIds.ProcessValue2)
                        || (processValueBlock.Id == AlarmTextBlockIds.ProcessValue3))
                    {
                        // add possibility to select the process value block
                        ProcessValueComboBoxElement element = new ProcessValueComboBoxElement(processValueBlock);
                        m_ProcessValueCombo.Items.Add(element);

                        ICoreObject processValueCoreObject = GetProcessValueOfRelatedHmiAlarm(processValueBlock.Id);
                        if (processValueCoreObject != null && !string.IsNullOrEmpty(objectId))
                        {
                            // The block whose process value has the referenced id is preselected.
                            // If several match, the last one wins.
                            if (processValueCoreObject.Id.ToString().Equals(objectId))
                            {
                                selectedProcessValueId = processValueBlock.Id;
                            }
                        }
                    }
                }
            }

            //// by default, select ProcessValue 1
            int selectedProcessValue1IndexInCombo = 0;
            // The loop runs to the end, so the last match is kept. If there is no match, index 0
            // is used.
            for (int i = 0; i < m_ProcessValueCombo.Items.Count; i++)
            {
                if (((ProcessValueComboBoxElement)m_ProcessValueCombo.Items[i]).ProcessValueBlock.Id == selectedProcessValueId)
                {
                    selectedProcessValue1IndexInCombo = i;
                }
            }
            // Index 0 is out of range for an empty list, so the selection is set only when there
            // are items.
            if (m_ProcessValueCombo.Items.Count > 0)
            {
                m_ProcessValueCombo.SelectedIndex = selectedProcessValue1IndexInCombo;
            }
        }
        #endregion CreateReferenceLinkListControls

        #region RedistributeControls
        /// <summary>
        /// Re-arranges the dynamic created controls and adds additional controls before
        /// the standard controls.
        /// </summary>
        protected override void RedistributeControls()
        {
            // add the process value controls
            this.ReferenceControls.Add(new ControlRow(m_ProcessValueLabel, m_ProcessValueCombo));

            // The process value row is added before the base layout, so it is arranged with the
            // other reference rows.
            base.RedistributeControls();
        }

        protected override void PostCreateDynamicControls(IFieldInfo fieldInfo)
        {
            // remove controls which are not visible to the user
            this.ReferenceControls.RemoveAt(this.ReferenceControls.Count - 1);

            // hide the reference panel
            this.ReferencePanel.Visible = false;

            // correct top coordinates and sizes
            m_ProcessValueCombo.Top = 12;
            m_ProcessValueLabel.Top = 12;

            // correct position and size of the process value panel
            m_ParameterPanel.Top = 12;
            m_ParameterPanel.Left = 12;
            // The panel takes the width of the format panel, so both line up.
            m_ParameterPanel.Size = new Size(FormatPanel.Width, 42);

            // correct position and size of the format panel
            this.FormatPanel.Top = m_ParameterPanel.Bottom + 12;

            // The height loses the hidden reference panel and gains the parameter panel. For
            // example, 400 - 120 + 42 = 322.
            this.Size = new Size(this.Width, this.Height - ReferencePanel.Height + m_ParameterPanel.Height);
        }
        #endregion RedistributeControls

        #region GetCoreObjectToRead
        /// <summary>
        /// Gets the core object whose information should be used to update the controls.
        /// </summary>
        /// <param name="objectType">The type of the referenced object (taken from the reference)</param>
        /// <param name="fieldInfo">the field info which is processed</param>
        /// <returns>the object which should be used for for reading values</returns>
        protected override ICoreObject GetCoreObjectToRead(string objectType, IFieldInfo fieldInfo)
        {
            ICoreObject readCoreObject = null;
            if (objectType == ".Alarm.HmiProcessValue")
            {
                // The object read follows the current combo selection. For any other object type
                // the result is null.
                ProcessValueComboBoxElement processValue = m_ProcessValueCombo.SelectedItem as ProcessValueComboBoxElement;
                if (processValue != null)
                {
                    IHmiAlarmTextBlock processValueBlock = processValue.ProcessValueBlock;
                    if (processValueBlock != null)
                    {
                        readCoreObject = GetProcessValueOfRelatedHmiAlarm(processValueBlock.Id);
                        // If the alarm has no process value for this block yet, one is created and
                        // stored on the alarm. Reading therefore changes the alarm.
                        if (readCoreObject == null)
                        {
                            IAlarmFormattedTextService alarmFormattedTextService = RelatedHmiAlarm.GetService(typeof(IAlarmFormattedTextService)) as IAlarmFormattedTextService;
                            readCoreObject = alarmFormattedTextService.CreateHmiProcessValueObject(Context.PeCoreContext, RelatedHmiAlarm.CoreObject, alarmFormattedTextService.GetProcessValuePropertyNameFromBlockId(processValueBlock.Id));
                            SetProcessValueOfRelatedHmiAlarm(processValueBlock.Id, readCoreObject);
                        }
                    }
                }
            }
            return readCoreObject;
        }
        #endregion GetCoreObjectToRead

        #region GetSupportedDisplayTypes
        /// <summary>
        /// Gets the supported DisplayType when controlling the format of this dialog type.
        /// </summary>
        /// <returns>The supported DisplayType when controlling the format of this dialog type.</returns>
        protected override DisplayType GetSupportedDisplayTypes()
        {
            // all DisplayTypes, apart from Press and Release Bit  and ControlRef.
            return DisplayType.NumOnly | DisplayType.ASCIIOnly | DisplayType.UnicodeOnly | DisplayType.BitOnly;
        }
        #endregion GetSupportedDisplayTypes

        #region GetHelpKey
        /// <summary>
        /// Returns the most specific help key.
        /// </summary>
        /// <param name="sender">the object for which the helpId is requested</param>
        /// <param name="eventArgs">
        /// Information about actually requested help topic.
        /// This parameter helps identifying the requested help topic for nested controls.
        /// </param>
        /// <returns>Returns the most specific help key</returns>
        public override string GetHelpKey(object sender, ToolTipInfoEventArgs eventArgs)
        {
            Control control = sender as Control;
            if (control != null)
            {
                // The dynamic prefix is stripped, so the name matches the plain control constant.
                string controlId = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
                switch (controlId)
                {
                    case s_ControlNameParameterCombo:
                        return GetHelpKeyById(s_AnalogParameterHelpKey);
                }
            }
            return base.GetHelpKey(sender, eventArgs);
        }
        #endregion GetHelpKey

        #region GetHelpString
        /// <summary>
        /// Returns the most specific help string.
        /// </summary>
        /// <param name="sender">the object for which the help string is requested</param>
        /// <param name="eventArgs">
        /// Information about actually requested help topic.
        /// This parameter helps identifying the requested help topic for nested controls.
        /// </param>
        /// <returns>Returns the most specific help string</returns>
        public override string GetHelpString(object sender, ToolTipInfoEventArgs eventArgs)
        {
            Control control = sender as Control;
            if (control != null)
            {
                string controlId = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
                string resxId = GetToolTipResxIdById(controlId);
                switch (controlId)
                {
                    case s_ControlNameParameterCombo:
                        return m_ResourceManager.GetString(resxId);
                }
            }
            return base.GetHelpString(sender, eventArgs);
        }
        #endregion GetHelpString

        protected void AlignmentControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Alignment currentAlignment = GetCurrentAlignment();

            // Unchanged alignment cannot be combined with zero padding.
            if (currentAlignment.Equals(Alignment.Unchanged))
            {
                ZeroPaddingControl.Checked = false;
            }
        }
        protected void ZeroPaddingControl_CheckedChanged(object sender, EventArgs e)
        {
            bool checkValue = ZeroPaddingControl.Checked;

            // Turning zero padding on forces Right alignment. Turning it off leaves the alignment
            // as it is.
            if (checkValue == true)
            {
                // Find right Alignment;
                bool changed = false;
                // The loop stops at the first item that parses to Right.
                for (int index = 0; index < AlignmentControl.Items.Count && changed == false; index++)
                {
                    // The item text is parsed case-insensitively. A string that is not an
                    // Alignment name makes Enum.Parse throw. "RightAligned" also gives Right.
                    Alignment checkAlignment = (Alignment)Enum.Parse(typeof(Alignment), ((EnumComboBoxItem)AlignmentControl.Items[index]).EnumValue, true);
                    if (checkAlignment.Equals(Alignment.Right))
                    {
                        AlignmentControl.SelectedIndex = index;
                        changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// This method gets the current process value object selected to display the alarm text.
        /// After that the method gets the value of the process value.
        /// </summary>
        /// <param name="processValueBlockId">the selected process value block (AlarmTextBlockIds.ProcessValue1-3)</param>
        /// <returns>the core object of the process value block with number. Can be null if process value object is not instanced.</returns>
        private ICoreObject GetProcessValueOfRelatedHmiAlarm(AlarmTextBlockIds processValueBlockId)
        {
            ICoreObject processValueCoreObject = null;
            HmiObjectHandle processValueObjectHandle = HmiObjectHandle.Empty;
            // Any id other than the three process value blocks leaves the handle empty, and the
            // method returns null.
            if (processValueBlockId == AlarmTextBlockIds.ProcessValue1)
            {
                processValueObjectHandle = RelatedHmiAlarm.ProcessValue1;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue2)
            {
                processValueObjectHandle = RelatedHmiAlarm.ProcessValue2;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue3)
            {
                processValueObjectHandle = RelatedHmiAlarm.ProcessValue3;
            }

            if (!HmiObjectHandle.IsNullOrEmpty(processValueObjectHandle))
            {
                processValueCoreObject = processValueObjectHandle.CoreObject;
            }
            return processValueCoreObject;
        }

        /// <summary>
        /// This method sets the given process value object as the process value
        /// of the related alarm for the selected process value block.
        /// </summary>
        /// <param name="processValueBlockId">the selected process value block (AlarmTextBlockIds.ProcessValue1-3)</param>
        /// <param name="processValue">the process value object to set</param>
        private void SetProcessValueOfRelatedHmiAlarm(AlarmTextBlockIds processValueBlockId, ICoreObject processValue)
        {
            // A null object cannot be turned into a handle, so it is rejected up front.
            if (processValue == null)
            {
                throw new ArgumentNullException("processValue");
            }

            // For an id other than the three process value blocks, the handle is computed but not
            // assigned.
            HmiObjectHandle processValueHandle = HmiObjectConstants.GetHmiObjectHandleFromObject(processValue);
            if (processValueBlockId == AlarmTextBlockIds.ProcessValue1)
            {
                RelatedHmiAlarm.ProcessValue1 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue2)
            {
                RelatedHmiAlarm.ProcessValue2 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue3)
            {
                RelatedHmiAlarm.ProcessValue3 = processValueHandle;
            }
        }


        #region AdjustControls
        /// <summary>
        /// Sets the correct enabled and check settings of dependent controls.
        /// </summary>
        protected override void AdjustControls()
        {
            Alignment currentAlignment = GetCurrentAlignment();

            // This keeps the initial state consistent with the same rule the alignment handler
            // applies.
            if (currentAlignment.Equals(Alignment.Unchanged))
            {
                ZeroPaddingControl.Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// Element of the process value combo box holding a process value block.
        /// </summary>
        private class ProcessValueComboBoxElement
        {
            #region members
            private readonly IHmiAlarmTextBlock m_ProcessValueBlock;
            private ResourceManager m_AlarmTextBlockResourceManager;
            #endregion members

            #region construction
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="processValueBlock"></param>
            public ProcessValueComboBoxElement(IHmiAlarmTextBlock processValueBlock)
            {
                // A null block is rejected here, so ProcessValueBlock is never null afterwards.
                if (processValueBlock == null)
                {
                    throw new ArgumentNullException("processValueBlock");
                }
                m_ProcessValueBlock = processValueBlock;
            }
            #endregion construction

            /// <summary>
            /// Gets the process value block which is hold by this element.
            /// </summary>
            public IHmiAlarmTextBlock ProcessValueBlock
            {
                get
                {
                    return m_ProcessValueBlock;
                }
            }

            /// <summary>
            /// Resource manager for the resources of the AlarmTextBlock.
            /// This resource manager is used to get the display text of the the ProcessValue.
            /// </summary>
            public ResourceManager AlarmTextBlockResourceManager
            {
                get
                {
                    if (m_AlarmTextBlockResourceManager == null)
                    {
                        // The type is resolved by name on first use, and the manager is reused for
                        // later calls.
                        Type t = TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmTextBlock");
                        m_AlarmTextBlockResourceManager = new ResourceManager(t);
                    }
                    return m_AlarmTextBlockResourceManager;
                }
            }

            /// <summary>
            /// Overrides the ToString.
            /// </summary>
            /// <returns>a string which is locale specific returned from the value of ProcessValueBlock.ToString()</returns>
            public override string ToString()
            {
                string displayText = "";
                if (m_ProcessValueBlock != null)
                {
                    // The resource key is the enum name plus "_ValueToDisplay". For example,
                    // ProcessValue2 gives "ProcessValue2_ValueToDisplay".
                    displayText = AlarmTextBlockResourceManager.GetString(Enum.GetName(typeof(AlarmTextBlockIds), m_ProcessValueBlock.Id) + "_ValueToDisplay");
                }
                return displayText;
            }
        }
    }
}
