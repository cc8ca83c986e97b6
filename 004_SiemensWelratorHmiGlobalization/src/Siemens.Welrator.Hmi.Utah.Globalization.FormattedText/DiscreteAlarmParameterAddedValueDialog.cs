/*
 * Provides the editor dialog for a formatted-text field that shows one process value of the alarm
 * owning the text. CreateDynamicControls fills a combo box with the alarm's process value text
 * blocks and preselects the block whose process value object the field already references.
 * Selecting a block loads that process value's tag into AddedValueObject.TagObject.
 * GetCoreObjectToRead then writes the chosen tag back, either into the existing process value
 * object or into a new one that it attaches to the alarm slot. The nested ParameterAddedValue
 * limits tag filtering and validation to the data types allowed for the current display format.
 * RedistributeControls and PostCreateDynamicControls must run in that order, because the first
 * adds a temporary layout row and the second removes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Utilities;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Globalization.Utilities;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.UI.TempEditor;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Extension of <c>HMIFieldInfoDialog</c> for editing references.
    /// </summary>
    /// <remarks>
    /// This class represents the editor for Discrete Alarm Parameter FormattedText Fields which are bound to an HmiAlarm based formatted text.
    /// </remarks>
    public class DiscreteAlarmParameterAddedValueDialog : HMIFieldInfoDialog
    {
        /// <summary>
        /// Name of the control representing the parameters process value text blocks.
        /// </summary>
        protected const string s_ControlNameParameterCombo = "DiscreteParameterCombo";

        /// <summary>
        /// The help key for the parameter process value combo box.
        /// </summary>
        protected const string s_DiscreteParameterHelpKey = "DISCRETEPARAMETER";

        /// <summary>
        /// Label for the combo box for selecting the process value.
        /// </summary>
        private Siemens.Automation.UI.Controls.Label m_ProcessValueLabel;

        /// <summary>
        /// Hmi alarm object on which the parameter formatted text is based on.
        /// </summary>
        private IHmiOnlyAlarm m_RelatedHmiAlarm;

        /// <summary>
        /// Combo box to select the process value a discrete parameter is based on.
        /// </summary>
        private Siemens.Automation.UI.Controls.ComboBox m_ProcessValueCombo;

        /// <summary>
        /// Panel holding the process value selection.
        /// </summary>
        private Siemens.Automation.UI.Controls.GroupBox m_ParameterPanel;

        /// <summary>
        /// The resource manager.
        /// </summary>
        private ResourceManager m_ResourceManager = null;

        /// <summary>
        /// The related hmi alarm the parameter is based on.
        /// </summary>
        public IHmiOnlyAlarm RelatedHmiAlarm
        {
            get
            {
                // The alarm is resolved on first access from PropertyOwner's BaseHmiObject and
                // then cached. A null result is not cached, so it is looked up again on the next
                // call. The direct casts throw if the owner is not an IHmiObject or its base
                // object is not an IHmiOnlyAlarm.
                if (m_RelatedHmiAlarm == null)
                {
                    m_RelatedHmiAlarm = (IHmiOnlyAlarm)((IHmiObject)PropertyOwner).BaseHmiObject;
                }

                return m_RelatedHmiAlarm;
            }
        }

        #region AddedValue impl
        /// <summary>
        /// Extension of <c>HMIFieldInfoDialog.AddedValue</c>.
        /// </summary>
        private class ParameterAddedValue : AddedValue
        {
            /// <summary>
            /// Back reference to the owning dialog. AdditionalFilter and ValidateTag use it to read
            /// the display format currently chosen and the property owner.
            /// </summary>
            private readonly DiscreteAlarmParameterAddedValueDialog m_AddedValueDialog;

            public ParameterAddedValue(DiscreteAlarmParameterAddedValueDialog addedValueDialog)
                : base(addedValueDialog)
            {
                // The base constructor has already received the argument before this check runs,
                // so the guard only protects this class's own field.
                if (addedValueDialog == null)
                {
                    throw new ArgumentNullException("addedValueDialog");
                }

                m_AddedValueDialog = addedValueDialog;
            }

            public DiscreteAlarmParameterAddedValueDialog AddedValueDialog
            {
                get
                {
                    return m_AddedValueDialog;
                }
            }

            /// <summary>
            /// Additional filter method for the hmi process value property that is instantiated for user members.
            /// </summary>
            public override IHmiObjectMemberSelector AdditionalFilter(string propertyName, Type applicableType)
            {
                // A selector is built only for the "TagObject" property when the requested type is
                // the tag type. In every other case the method returns null, including a null or
                // empty name, a missing TagManager and a missing display-format control.
                IHmiObjectMemberSelector selector = null;
                if (!string.IsNullOrEmpty(propertyName))
                {
                    if (propertyName.Equals("TagObject") && applicableType == Utah.Common.Base.TypeResolver.Tag)
                    {
                        // Tagmanager can be null for specific users (Template Editor for instance)
                        if (TagManager != null)
                        {
                            // Uses an "as" cast, so owner is null when PropertyOwner is not an
                            // IHmiObject, and that null is passed on to the selector builder.
                            var owner = this.AddedValueDialog.PropertyOwner as IHmiObject;
                            if (AddedValueDialog.DisplayFormatControl != null)
                            {
                                // The display format picks which valid-type list is passed. For
                                // example, Binary uses ValidDataTypesForTagBinary, and any format
                                // not listed, such as Text, falls to the text list. The other two
                                // arguments are identical in every branch.
                                DisplayType currentDisplayFormat = AddedValueDialog.GetCurrentDisplayFormat();
                                switch (currentDisplayFormat)
                                {
                                    case DisplayType.Binary:
                                        {
                                            selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, owner, ParameterFieldInfo.ValidDataTypesForTagBinary, 9, false);
                                            break;
                                        }
                                    case DisplayType.Decimal:
                                        {
                                            selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, owner, ParameterFieldInfo.ValidDataTypesForTagDecimal, 9, false);
                                            break;
                                        }
                                    case DisplayType.FloatingPoint:
                                        {
                                            selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, owner, ParameterFieldInfo.ValidDataTypesForTagFloatingPoint, 9, false);
                                            break;
                                        }
                                    case DisplayType.Hexadecimal:
                                        {
                                            selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, owner, ParameterFieldInfo.ValidDataTypesForTagHexaDecimal, 9, false);
                                            break;
                                        }
                                    case DisplayType.Octal:
                                        {
                                            selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, owner, ParameterFieldInfo.ValidDataTypesForTagOctal, 9, false);
                                            break;
                                        }
                                    default:
                                        {
                                            selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(TagManager, owner, ParameterFieldInfo.ValidDataTypesForTagText, 9, false);
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }

                return selector;
            }

            /// <summary>
            /// Validator method to check whether the selected tag matches the needed properties.
            /// </summary>
            public override bool ValidateTag(HmiObjectHandle tagHandleToValidate)
            {
                // A handle that points at a process value object is replaced by the handle of that
                // object's tag. As a result the data type check below always runs against a tag.
                tagHandleToValidate = GetTagHandleFromProcessValue(tagHandleToValidate);
                bool valid = false;

                // Empty handles and core objects with IsTRef set are rejected. valid also stays
                // false when there is no display-format control, because the switch is skipped.
                if (!HmiObjectHandle.IsNullOrEmpty(tagHandleToValidate) && tagHandleToValidate.CoreObject.IsTRef == false)
                {
                    if (AddedValueDialog.DisplayFormatControl != null)
                    {
                        DisplayType currentDisplayFormat = AddedValueDialog.GetCurrentDisplayFormat();
                        // Each case passes the same valid-type list that AdditionalFilter uses for
                        // that format, so a tag offered by the filter is also accepted here.
                        switch (currentDisplayFormat)
                        {
                            case DisplayType.Binary:
                                {
                                    valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandleToValidate, ParameterFieldInfo.ValidDataTypesForTagBinary);
                                    break;
                                }
                            case DisplayType.Decimal:
                                {
                                    valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandleToValidate, ParameterFieldInfo.ValidDataTypesForTagDecimal);
                                    break;
                                }
                            case DisplayType.FloatingPoint:
                                {
                                    valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandleToValidate, ParameterFieldInfo.ValidDataTypesForTagFloatingPoint);
                                    break;
                                }
                            case DisplayType.Hexadecimal:
                                {
                                    valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandleToValidate, ParameterFieldInfo.ValidDataTypesForTagHexaDecimal);
                                    break;
                                }
                            case DisplayType.Octal:
                                {
                                    valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandleToValidate, ParameterFieldInfo.ValidDataTypesForTagOctal);
                                    break;
                                }
                            default:
                                {
                                    valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandleToValidate, ParameterFieldInfo.ValidDataTypesForTagText);
                                    break;
                                }
                        }
                    }
                }

                return valid;
            }

            /// <summary>
            /// Gets the tag handle from a process value tag.
            /// </summary>
            /// <param name="handle">process value tag.</param>
            /// <returns>tag handle.</returns>
            private HmiObjectHandle GetTagHandleFromProcessValue(HmiObjectHandle handle)
            {
                // Returns the input unchanged (null included) unless it resolves to an
                // IHmiProcessValue. In that case it returns the handle of the cached base object
                // behind that process value's ProcessValueTag.
                if (handle != null)
                {
                    IHmiProcessValue hmiProcessValue = handle.GetHmiBaseObject() as IHmiProcessValue;
                    if (hmiProcessValue != null)
                    {
                        HmiObjectHandle processValueHandle = hmiProcessValue.ProcessValueTag;
                        handle = ((ICachedObject)HmiObjectConstants.GetHmiBaseObjectFromCoreObject(processValueHandle.CoreObject)).Handle;
                    }
                }

                return handle;
            }
        }

        #endregion // AddedValue impl

        /// <summary>
        /// Constructor.
        /// </summary>
        public DiscreteAlarmParameterAddedValueDialog(IContext context, IFieldInfo fieldInfo, object propertyOwner, ICoreObject coreTextObject)
            : base(context, fieldInfo, propertyOwner, coreTextObject)
        {
            // Limits the length field to 1..253 and the precision field to 0..99. These controls
            // already exist at this point, because the base constructor has finished.
            LengthControl.Minimum = 1;
            LengthControl.Maximum = 253;

            PrecisionControl.Minimum = 0;
            PrecisionControl.Maximum = 99;

            // Runs once before the handlers are attached, so the initial enabled and checked state
            // comes from the starting display format and alignment.
            this.AdjustControls();
            // The format handler re-runs AdjustControls. The alignment and zero-padding handlers
            // keep the two settings consistent: alignment None clears padding, and checking
            // padding selects Right.
            DisplayFormatControl.SelectedIndexChanged += new EventHandler(DisplayFormatControl_SelectedIndexChanged);
            AlignmentControl.SelectedIndexChanged += new EventHandler(AlignmentControl_SelectedIndexChanged);
            ZeroPaddingControl.CheckedChanged += new EventHandler(ZeroPaddingControl_CheckedChanged);
        }

        /// <summary>
        /// Creates a reference object that is bound to an existing Hmi Alarm.
        /// </summary>
        /// <param name="referencedObject">Tag referenced as default in the attribute.</param>
        /// <param name="propertyOwner">Owner of the property to return to.</param>
        /// <param name="fieldInfo">Field info object of the edited property.</param>
        /// <returns></returns>
        public static ICoreObject BindReferencedObject(ICoreObject referencedObject, object propertyOwner, IFieldInfo fieldInfo)
        {
            // Works without any dialog instance. propertyOwner must be an IHmiObject whose base
            // object is an IHmiOnlyAlarm, and referencedObject must not be null because its Id is
            // compared below.
            ICoreObject referenceObject = null;
            IHmiOnlyAlarm relatedHmiAlarm = (propertyOwner as IHmiObject).BaseHmiObject as IHmiOnlyAlarm;
            using (ICoreObjectCollection processValues = relatedHmiAlarm.GetProcessValueCollection())
            {
                // try to find a process value block to use
                for (int i = 0; referenceObject == null && i < processValues.Count; i++)
                {
                    // The loop stops at the first process value whose tag is unset or already
                    // equals referencedObject. For example, with [PV1 tag A, PV2 no tag, PV3 tag
                    // B] and referencedObject B, PV2 is returned, because the empty slot comes
                    // first.
                    ICoreObject processValue = processValues[i];
                    IHmiProcessValueAttributes hmiProcessValueAttribs = processValue.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                    ICoreObject prValTag = hmiProcessValueAttribs.ProcessValueTag;
                    if (prValTag == null || prValTag.Id == referencedObject.Id)
                    {
                        referenceObject = processValue;
                    }
                }

                // create a process value block if neither the referencedObject nor an empty process value block was found
                // and the maximum number of process values was not exceeded yet
                IAlarmFormattedTextService textService = (relatedHmiAlarm as IServiceProvider).GetService(typeof(IAlarmFormattedTextService)) as IAlarmFormattedTextService;
                // A new process value is created only when no slot matched and the alarm holds
                // fewer than MaxNumberOfProcessValues. When the collection is already full, the
                // method returns null.
                if (referenceObject == null && processValues.Count < textService.MaxNumberOfProcessValues)
                {
                    // The property name is taken for the index equal to the current count, which
                    // is the next free position. With three existing process values, index 3 is
                    // requested.
                    string processValueName = textService.GetProcessValuePropertyName(processValues.Count);
                    referenceObject = textService.CreateHmiProcessValueObject(relatedHmiAlarm.CoreObject.Context, relatedHmiAlarm.CoreObject, processValueName);
                    IHmiProcessValueAttributes hmiProcessValueAttribs = referenceObject.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                    hmiProcessValueAttribs.ProcessValueTag = referencedObject;
                    // The alarm property is found by name on the runtime type, so the new object's
                    // handle is stored in the slot whose name the service just produced.
                    System.Reflection.PropertyInfo pi = relatedHmiAlarm.GetType().GetProperty(processValueName);
                    pi.SetValue(relatedHmiAlarm, HmiObjectConstants.GetHandleFromCoreObject(referenceObject), null);
                }
            }

            return referenceObject;
        }

        #region creating and adjusting UI

        /// <summary>
        /// Create the dynamic dialog controls.
        /// </summary>
        /// <param name="attr">Field info object of the edited property.</param>
        protected override void CreateDynamicControls(IFieldInfo attr)
        {
            // The parameter-specific AddedValue is assigned ahead of the base call at the end of
            // this method. Any base code that reads AddedValueObject during that call therefore
            // sees this instance.
            AddedValueObject = new ParameterAddedValue(this);
            // This resource manager supplies the label and combo texts here and the combo tooltip
            // in GetHelpString.
            this.m_ResourceManager = new ResourceManager(this.GetType());
            // This block is selected when no block's process value matches the field's current
            // reference.
            AlarmTextBlockIds processValueTextBlockToSelect = AlarmTextBlockIds.ProcessValue1; // default process value

            // create panel for parameters process value field
            m_ParameterPanel = new Siemens.Automation.UI.Controls.GroupBox();
            m_ParameterPanel.TabStop = false;
            this.DialogAreaPanel.Controls.Add(m_ParameterPanel);

            // create the process value label
            m_ProcessValueLabel = new Siemens.Automation.UI.Controls.Label();
            m_ProcessValueLabel.AccessibleDescription = m_ResourceManager.GetString("m_ProcessValueLabel.AccessibleDescription");
            m_ProcessValueLabel.AccessibleName = m_ResourceManager.GetString("m_ProcessValueLabel.AccessibleName");
            m_ProcessValueLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            m_ProcessValueLabel.Name = m_ResourceManager.GetString("m_ProcessValueLabel.Name");
            m_ProcessValueLabel.Text = m_ResourceManager.GetString("m_ProcessValueLabel.Text");
            m_ProcessValueLabel.Size = GetLabelSize(m_ProcessValueLabel);
            // The label is placed so that its right edge sits at x=150. A label 80 wide gets Left
            // 70, leaving a 6-pixel gap before the combo at x=156.
            m_ProcessValueLabel.Location = new Point(150 - m_ProcessValueLabel.Width, 12);
            m_ProcessValueLabel.Visible = true;
            m_ProcessValueLabel.Enabled = true;
            m_ProcessValueLabel.TextAlign = ContentAlignment.MiddleRight;
            m_ParameterPanel.Controls.Add(m_ProcessValueLabel);

            // create process value selection
            m_ProcessValueCombo = new Siemens.Automation.UI.Controls.ComboBox();
            m_ProcessValueCombo.AccessibleDescription = m_ResourceManager.GetString("m_ProcessValueCombo.AccessibleDescription");
            m_ProcessValueCombo.AccessibleName = m_ResourceManager.GetString("m_ProcessValueCombo.AccessibleName");
            m_ProcessValueCombo.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            m_ProcessValueCombo.Name = s_ControlNameParameterCombo;
            // The initial Y follows the base row pitch. For example, ControlRowCount 3 gives 12 +
            // 72 = 84. PostCreateDynamicControls later moves the combo to Top 12 inside its own
            // panel.
            m_ProcessValueCombo.Location = new Point(156, 12 + 24 * ControlRowCount);
            m_ProcessValueCombo.Size = new Size(162, 18);
            m_ProcessValueCombo.Visible = true;
            m_ProcessValueCombo.Enabled = true;
            
            // enable less dangerous mode (editing not allowed directly, just selecting)
            m_ProcessValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;

            // sort all entries alphabetically
            m_ProcessValueCombo.Sorted = true;

            // Because Sorted is set, item positions follow display text, not insertion order. The
            // selection loop further down therefore searches by block id instead of assuming
            // positions.
            m_ParameterPanel.Controls.Add(m_ProcessValueCombo);

            // register help handler
            HelpService.RegisterHelpInterface(this, m_ProcessValueCombo);

            // fill selection with process value blocks
            ICoreObject propertyOwnerCoreObject = ((IHmiObject)PropertyOwner).Target;
            // With no target object the combo stays empty, and the guard at the end of this method
            // then leaves it unselected.
            if (propertyOwnerCoreObject != null)
            {
                IAlarmFormattedTextService alarmFormattedTextSvc = (RelatedHmiAlarm as IServiceProvider).GetService(typeof(IAlarmFormattedTextService)) as IAlarmFormattedTextService;
                // The service returns the alarm text blocks of the "ProcessValueBlock" kind for
                // this owner. Each becomes one combo entry.
                IHmiObjectCollection cachedProcessValueBlocks = alarmFormattedTextSvc.GetAlarmTextBlocks(Context, propertyOwnerCoreObject, "ProcessValueBlock");
                foreach (IHmiObject tmp in cachedProcessValueBlocks)
                {
                    // The item keeps the block itself, so the block Id stays available after the
                    // list is sorted by display name.
                    IHmiAlarmTextBlock procValueBlock = (IHmiAlarmTextBlock)tmp.BaseHmiObject; 

                    // a nicely formatted string for the user is used for the display text of the combo entry, the Id is mapped in the process value block
                    ProcessValueComboBoxElement item = new ProcessValueComboBoxElement(procValueBlock);
                    m_ProcessValueCombo.Items.Add(item);

                    // For each block, the process value object in the alarm slot with the same
                    // number is compared against the field's current reference id. If
                    // ProcessValue2's object Id string matches, ProcessValue2 becomes the
                    // preselection. When several match, the last one wins.
                    ICoreObject processValueTag = GetProcessValueOfRelatedHmiAlarm(procValueBlock.Id);
                    GetReferencedObjectType(attr.Link.Reference, false);
                    string currentProcessValueId = GetReferencedObjectId(attr.Link.Reference, false);
                    if (null != processValueTag && !string.IsNullOrEmpty(currentProcessValueId))
                    {
                        if (processValueTag.Id.ToString().Equals(currentProcessValueId))
                        {
                            processValueTextBlockToSelect = procValueBlock.Id;
                        }
                    }
                }
            }

            // The handler is attached before SelectedIndex is set below, so the initial selection
            // raises it once and loads the tag of the preselected block into AddedValueObject.
            m_ProcessValueCombo.SelectedIndexChanged += new EventHandler(this.OnProcessValueComboSelectedIndexChanged);

            // create all other controls
            base.CreateDynamicControls(attr);

            // select the current process value in selection
            int selectionIndex = 0;
            // Finds the position of the preselected block after sorting. If that block is not in
            // the list, index 0 is used, which is the alphabetically first entry.
            for (int i = 0; i < m_ProcessValueCombo.Items.Count; i++)
            {
                if (((ProcessValueComboBoxElement)m_ProcessValueCombo.Items[i]).ProcessValueBlock.Id == processValueTextBlockToSelect)
                {
                    selectionIndex = i;
                }
            }

            // With an empty combo, 0 is not less than 0, so no selection is made and the tag stays
            // empty.
            if (selectionIndex < m_ProcessValueCombo.Items.Count)
            {
                m_ProcessValueCombo.SelectedIndex = selectionIndex;
            }
        }

        /// <summary>
        /// Appends the label and combo as one extra row, so the base layout accounts for it.
        /// PostCreateDynamicControls removes the last row again, so nothing else may be appended
        /// between the two calls.
        /// </summary>
        protected override void RedistributeControls()
        {
            // we can use the reference control row parameters, because we added only one additional control
            ReferenceControls.Add(new ControlRow(m_ProcessValueLabel, m_ProcessValueCombo));
            // The base layout runs after the row has been added, so its positioning includes the
            // process value row.
            base.RedistributeControls();
        }

        protected override void PostCreateDynamicControls(IFieldInfo fieldInfo)
        {
            // realloc the combo box to the first line
            ReferenceControls.RemoveAt(ReferenceControls.Count - 1);
            // After the temporary row is dropped, the label and combo sit at the top of their own
            // group box instead of in the reference panel.
            m_ProcessValueCombo.Top = 12;
            m_ProcessValueLabel.Top = 12;

            // resize the parameter panel and adjust the reference controls
            m_ParameterPanel.Top = 12;
            m_ParameterPanel.Left = 12;
            // The parameter panel takes the reference panel's width and a height of 42. The
            // reference panel loses one 24-pixel row and moves below it, and the format panel
            // follows 12 pixels lower.
            m_ParameterPanel.Size = new Size(ReferencePanel.Width, 42);
            ReferencePanel.Size = new Size(ReferencePanel.Width, ReferencePanel.Height - 24);  
            ReferencePanel.Top = m_ParameterPanel.Bottom;
            FormatPanel.Top = ReferencePanel.Bottom + 12;
            // The form grows by the panel height minus the row that was removed. For example, 42 -
            // 24 = 18, so a height of 400 becomes 418.
            Size = new Size(Width, Height + m_ParameterPanel.Height - 24);
        }

        /// <summary>
        /// This is not read-only. For the tag object type it changes the alarm model by retargeting
        /// or creating the process value behind the selected block. Every other object type returns
        /// null.
        /// </summary>
        protected override ICoreObject GetCoreObjectToRead(string objectType, IFieldInfo fieldInfo)
        {
            ICoreObject result = null;

            if (objectType == ".Tag.HmiTag")
            {
                // the corresponding HmiAlarmTextBlock is taken from the process value combo box
                ProcessValueComboBoxElement processValueBlockItem = m_ProcessValueCombo.SelectedItem as ProcessValueComboBoxElement;
                // Nothing is written unless a tag has been picked and a combo entry is selected.
                // Otherwise the result stays null.
                if (!HmiObjectHandle.IsNullOrEmpty(AddedValueObject.TagObject) && processValueBlockItem != null)
                {
                    IHmiAlarmTextBlock currentProcessValue = processValueBlockItem.ProcessValueBlock;
                    if (currentProcessValue != null)
                    {
                        result = GetProcessValueOfRelatedHmiAlarm(currentProcessValue.Id);

                        // we have found an existing process value block, e.g. ProcessValue2, so we need to change the process value tag reference
                        if (result != null)
                        {
                            // The existing process value object is kept and only its tag is
                            // replaced, so the alarm slot itself does not change.
                            IHmiProcessValueAttributes hmiProcessValueAttribs = result.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                            hmiProcessValueAttribs.ProcessValueTag = AddedValueObject.TagObject.CoreObject;
                        }
                        else
                        {
                            // we didn't find an existing process value block, so we have to create a new one, e.g. ProcessValue2, for the alarm
                            IAlarmFormattedTextService textService = (RelatedHmiAlarm as IServiceProvider).GetService(typeof(IAlarmFormattedTextService)) as IAlarmFormattedTextService;
                            // The new object is named after the selected block's id, gets the
                            // picked tag, and is then stored in the alarm's numbered slot. Without
                            // that last step the alarm would not reference the new object.
                            result = textService.CreateHmiProcessValueObject(RelatedHmiAlarm.CoreObject.Context, RelatedHmiAlarm.CoreObject, textService.GetProcessValuePropertyNameFromBlockId(currentProcessValue.Id));
                            IHmiProcessValueAttributes hmiProcessValueAttribs = result.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                            hmiProcessValueAttribs.ProcessValueTag = AddedValueObject.TagObject.CoreObject;
                            SetProcessValueOfRelatedHmiAlarm(currentProcessValue.Id, result);
                        }
                    }
                }
            }

            return result;
        }

        #endregion // creating and adjusting UI

        #region public event handler

        /// <summary>
        /// Call to adjust authorized controls and enable ok button.
        /// </summary>
        protected override void m_AddedValueObject_ValueChanged()
        {
            // Only the OK button state is refreshed when the added value changes. No other
            // controls are adjusted here.
            this.SetOkButton();
        }

        #endregion // public event handler

        /// <summary>
        /// Gets supported display types by this kind of referenced formatted textfield.
        /// </summary>
        /// <returns>The available display types.</returns>
        protected override DisplayType GetSupportedDisplayTypes()
        {
            // These are all six formats that the type switches in ParameterAddedValue handle. Text
            // reaches their default branch.
            return DisplayType.Hexadecimal | DisplayType.Octal | DisplayType.Binary | DisplayType.Text | DisplayType.Decimal | DisplayType.FloatingPoint;
        }

        #region helpHandling

        /// <summary>
        /// Gets the help key.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="Siemens.Automation.UI.Controls.ToolTipInfoEventArgs"/> instance containing the event data.</param>
        /// <returns>Help key.</returns>
        public override string GetHelpKey(object sender, ToolTipInfoEventArgs eventArgs)
        {
            Control control = sender as Control;

            if (control != null)
            {
                // Dynamically added controls may carry a name prefix. Stripping it lets the
                // combo's name match s_ControlNameParameterCombo. Every other control falls
                // through to the base help key.
                string name = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
                switch (name)
                {
                    case s_ControlNameParameterCombo:
                        return GetHelpKeyById(s_DiscreteParameterHelpKey);

                    default:
                        break;
                }
            }

            return base.GetHelpKey(sender, eventArgs);
        }

        /// <summary>
        /// Gets the help string.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="Siemens.Automation.UI.Controls.ToolTipInfoEventArgs"/> instance containing the event data.</param>
        /// <returns>Help string.</returns>
        public override string GetHelpString(object sender, ToolTipInfoEventArgs eventArgs)
        {
            Control control = sender as Control;

            if (control != null)
            {
                string name = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
                // The tooltip resource id comes from the stripped name, but it is looked up in
                // this type's resources only for the combo. Other controls use the base text.
                string toolTipResourceId = GetToolTipResxIdById(name);

                switch (name)
                {
                    case s_ControlNameParameterCombo:
                        return m_ResourceManager.GetString(toolTipResourceId);

                    default:
                        break;
                }
            }

            return base.GetHelpString(sender, eventArgs);
        }

        #endregion // helpHandling

        #region event handler

        /// <summary>
        /// Call to get all UI-Elements to a correct state.
        /// </summary>
        /// <param name="sender">Event handler</param>
        /// <param name="e">Event arguments</param>
        protected void OnProcessValueComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // reset linked tag object
            AddedValueObject.TagObject = HmiObjectHandle.Empty;
            // The tag was cleared first, so a block with no process value object, or a process
            // value with no tag, leaves the selection empty instead of keeping the previous
            // block's tag.
            ProcessValueComboBoxElement selectedProcessValueBlockItem = m_ProcessValueCombo.SelectedItem as ProcessValueComboBoxElement;
            if (selectedProcessValueBlockItem != null)
            {
                IHmiAlarmTextBlock currentProcessValue = selectedProcessValueBlockItem.ProcessValueBlock;
                if (currentProcessValue != null)
                {
                    ICoreObject processValueObject = GetProcessValueOfRelatedHmiAlarm(currentProcessValue.Id);

                    if (processValueObject != null)
                    {
                        IHmiProcessValueAttributes hmiProcessValueAttribs = processValueObject.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                        ICoreObject processValueTag = hmiProcessValueAttribs.ProcessValueTag;
                        if (processValueTag != null)
                        {
                            // The handle is built from the process value's tag core object, so
                            // AddedValueObject holds the tag itself, not the process value object.
                            AddedValueObject.TagObject = HmiObjectConstants.GetHandleFromCoreObject(processValueTag);
                        }
                    }
                }
            }
            
            if (AddedValueObject.TagObjectUITypeControl != null)
            {
                // The tag picker control is refreshed only if it exists, so it shows the tag just
                // loaded or cleared.
                AddedValueObject.TagObjectUITypeControl.RefreshContent();
            }

            // The OK button is re-evaluated after every block switch, because the tag may have
            // become empty.
            this.SetOkButton();
        }

        #endregion // event handling

        /// <summary>
        /// Eventhandler for display format dropdown changes.
        /// </summary>
        protected void DisplayFormatControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the format can switch precision and zero padding between enabled and
            // disabled, and it changes which tag types ParameterAddedValue accepts.
            this.AdjustControls();
        }

        /// <summary>
        /// Eventhandler for alignment dropdown changes
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        protected void AlignmentControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Alignment alignment = this.GetCurrentAlignment();
            // Clearing the checkbox raises the padding handler with Checked false, which does
            // nothing. The two handlers therefore cannot trigger each other endlessly.
            if (alignment.Equals(Alignment.None))
            {
                ZeroPaddingControl.Checked = false;
            }
        }

        /// <summary>
        /// Eventhandler for the zero padding checkbox.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void ZeroPaddingControl_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking acts. Unchecking leaves the alignment as it is.
            bool isChecked = ZeroPaddingControl.Checked;
            if (isChecked)
            {
                bool found = false;
                for (int i = 0; i < AlignmentControl.Items.Count && !found; i++)
                {
                    // Each item's EnumValue string is parsed case-insensitively. The first item
                    // that parses to Right is selected. If there is no Right item, the alignment
                    // stays unchanged. Selecting Right raises the alignment handler, which acts
                    // only on None.
                    Alignment alignment = (Alignment)Enum.Parse(typeof(Alignment), (AlignmentControl.Items[i] as EnumComboBoxItem).EnumValue, true);
                    if (alignment.Equals(Alignment.Right))
                    {
                        AlignmentControl.SelectedIndex = i;
                        found = true;
                    }
                }
            }
        }

        #region helper

        /// <summary>
        /// The relationship between the combo box process value block and the hmi alarm process value.
        /// </summary>
        /// <param name="processValueBlockId">The id of the process value block.</param>
        /// <returns>The associated process value object.</returns>
        private ICoreObject GetProcessValueOfRelatedHmiAlarm(AlarmTextBlockIds processValueBlockId)
        {
            // Maps block ids ProcessValue1..ProcessValue10 to the alarm property with the same
            // number. Any other id leaves the handle empty.
            ICoreObject processValue = null;
            HmiObjectHandle processValueHandle = HmiObjectHandle.Empty;

            if (processValueBlockId == AlarmTextBlockIds.ProcessValue1)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue1;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue2)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue2;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue3)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue3;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue4)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue4;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue5)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue5;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue6)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue6;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue7)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue7;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue8)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue8;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue9)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue9;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue10)
            {
                processValueHandle = RelatedHmiAlarm.ProcessValue10;
            }

            // Both an unset slot and an unknown id give null. Callers use null to mean that no
            // process value object exists yet.
            if (!HmiObjectHandle.IsNullOrEmpty(processValueHandle))
            {
                processValue = processValueHandle.CoreObject;
            }

            return processValue;
        }

        /// <summary>
        /// Sets the related hmi alarm for a process value combo box element.
        /// </summary>
        /// <param name="processValueBlockId">The id of the process value block.</param>
        /// <param name="processValue">The process value to set.</param>
        private void SetProcessValueOfRelatedHmiAlarm(AlarmTextBlockIds processValueBlockId, ICoreObject processValue)
        {
            // A null object is rejected before any slot is touched.
            if (processValue == null)
            {
                throw new ArgumentNullException("processValue");
            }

            // The handle is derived from the object itself, which matches the form that
            // GetProcessValueOfRelatedHmiAlarm reads back through CoreObject.
            HmiObjectHandle processValueHandle = HmiObjectConstants.GetHmiObjectHandleFromObject(processValue);

            // Ids outside ProcessValue1..ProcessValue10 match no branch, so nothing is stored and
            // no error is raised.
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
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue4)
            {
                RelatedHmiAlarm.ProcessValue4 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue5)
            {
                RelatedHmiAlarm.ProcessValue5 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue6)
            {
                RelatedHmiAlarm.ProcessValue6 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue7)
            {
                RelatedHmiAlarm.ProcessValue7 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue8)
            {
                RelatedHmiAlarm.ProcessValue8 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue9)
            {
                RelatedHmiAlarm.ProcessValue9 = processValueHandle;
            }
            else if (processValueBlockId == AlarmTextBlockIds.ProcessValue10)
            {
                RelatedHmiAlarm.ProcessValue10 = processValueHandle;
            }
        }

        /// <summary>
        /// Adjusts the enabled state of the format controls.
        /// </summary>
        protected override void AdjustControls()
        {
            // Called from the constructor and on every format change. Text disables zero padding
            // and precision, and every other format enables them.
            DisplayType displayFormat = this.GetCurrentDisplayFormat();
            Alignment alignment = this.GetCurrentAlignment();
            ZeroPaddingControl.Enabled = PrecisionControl.Enabled = !displayFormat.Equals(DisplayType.Text);
            // Alignment None always clears zero padding, the same rule the alignment handler
            // enforces.
            if (alignment.Equals(Alignment.None))
            {
                ZeroPaddingControl.Checked = false;
            }

            // The template editor host is updated before the OK button, so the OK state is
            // computed after the enabled states have changed.
            TemplateUIEditorHost.UpdateEnableControls();
            this.SetOkButton();
        }

        #endregion // helper

        /// <summary>
        /// Extension for combo box items, enables the editor to query and use an additional service from the combo box selected item
        /// </summary>
        private class ProcessValueComboBoxElement
        {
            /// <summary>
            /// Set only in the constructor, which rejects null.
            /// </summary>
            private IHmiAlarmTextBlock m_ProcessValueBlock;

            public ProcessValueComboBoxElement(IHmiAlarmTextBlock processValueBlock)
            {
                if (processValueBlock == null)
                {
                    throw new ArgumentNullException("processValueBlock");
                }

                m_ProcessValueBlock = processValueBlock;
            }

            public IHmiAlarmTextBlock ProcessValueBlock
            {
                get
                {
                    return m_ProcessValueBlock;
                }
            }

            /// <summary>
            /// The combo uses this text both for display and for its alphabetical sorting. The text
            /// is read from the block's DisplayName object each time it is requested.
            /// </summary>
            public override string ToString()
            {
                string result = "";
                if (m_ProcessValueBlock != null)
                {
                    result = ((IHmiText)m_ProcessValueBlock.DisplayName.GetHmiBaseObject()).Text;
                }
                
                return result;
            }
        }
    };
} // Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
