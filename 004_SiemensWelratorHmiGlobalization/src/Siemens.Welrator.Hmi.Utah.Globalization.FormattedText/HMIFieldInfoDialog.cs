using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Common.UI.Attributes;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.SchemeEditor;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditor;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorPopup;
using Siemens.Welrator.Hmi.Utah.Common.Utils;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Automation.UI.Theming;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Label = Siemens.Automation.UI.Controls.Label;
using NumericUpDown = Siemens.Automation.UI.Controls.NumericUpDown;
using Panel = Siemens.Automation.UI.Controls.Panel;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using UserControl = Siemens.Automation.UI.Controls.UserControl;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// The dialog window used to edit the properties of a TextField object.
    /// </summary>
    public class HMIFieldInfoDialog : UserControl, IUITypeEditorForm, IHmiHelpObjectSupport
    {
        #region added value class
        /// <summary>
        /// Provides an instance packed with an object as property.
        /// The instance is provided to the ObjectPickerEditor-Dialog 
        /// and the property can be validated via the configured IValidationHandler
        /// of the IUITypeEditorHost service.
        /// </summary>
        public class AddedValue :
            IDeviceProvider,
            IPropertyValid,
            IAdditionalFilter,
            IUtahSite,
            IInitData
        {
            #region Fields
            /// <summary>
            /// Set by CreateReferenceControl for the tag picker only, and cleared in Dispose.
            /// </summary>
            private Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl m_TagObjectUITypeControl = null;
            /// <summary>
            /// Holds the Disposed handlers in place of a delegate field. Dispose calls each of them
            /// in the order they were added.
            /// </summary>
            private readonly ArrayList m_EventList;
            private HMIFieldInfoDialog m_FieldInfoDialog;
            private IHmiTagManager m_TagManager;
            /// <summary>
            /// Both handles start as Empty. CheckObjectReference compares against Empty to decide
            /// whether OK may be enabled.
            /// </summary>
            private HmiObjectHandle m_TagObject = HmiObjectHandle.Empty;
            private HmiObjectHandle m_TextlistObject = HmiObjectHandle.Empty;
            #endregion

            #region Constructor
            public AddedValue(HMIFieldInfoDialog fieldInfoDialog)
            {
                m_EventList = new ArrayList();
                // The dialog provides the property owner, context and display format combo that
                // validation and filtering read.
                m_FieldInfoDialog = fieldInfoDialog;
            }
            #endregion Constructor

            #region Event Delegates

            /// <summary>
            /// Delegate to handle changes of the Value-Property
            /// </summary>
            public delegate void ValueChangedEventHandler();

            #endregion Event Delegates
            #region Events

            /// <summary>
            /// Registers handler for value changes
            /// </summary>
            public event ValueChangedEventHandler ValueChanged;

            /// <summary>
            /// Called when this instance is disposed
            /// </summary>
            public event EventHandler Disposed
            {
                // A handler added twice is called twice. Remove takes out only the first equal
                // entry.
                add { m_EventList.Add(value); }
                remove { m_EventList.Remove(value); }
            }
            #endregion Events

            #region Properties

            /// <summary>
            /// Holds the TagManager if property owner is a HmiObject, else null is returned
            /// </summary>
            protected IHmiTagManager TagManager
            {
                get
                {
                    // The manager is cached once found. While the owner is not an IHmiObject, the
                    // lookup repeats on each access and yields null.
                    if (m_TagManager == null)
                    {
                        if (m_FieldInfoDialog.PropertyOwner != null)
                        {
                            IHmiObject hmiObject = m_FieldInfoDialog.PropertyOwner as IHmiObject;
                            if (hmiObject != null)
                                m_TagManager =
                                    hmiObject.ManagerHost[TypeResolver.Tag] as IHmiTagManager;
                        }
                    }

                    return m_TagManager;
                }
            }

            /// <summary>
            /// Representative for a HmiTagObject.
            /// </summary>
            [ApplicableType(".Tag.HmiTag",
                EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
                TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common",
                ValidationStyle = ValidationStyle.OnFocusChange)]
            public HmiObjectHandle TagObject
            {
                get { return m_TagObject; }
                set
                {
                    m_TagObject = value;

                    // Raised on every set, even if the value is unchanged. The dialog attaches
                    // SetOkButton and UpdateTagInfo here after construction.
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged();
                    }
                }
            }

            /// <summary>
            /// Representative for a HMI Object Picker control
            /// </summary>
            public UITypeControl TagObjectUITypeControl
            {
                get { return m_TagObjectUITypeControl; }
                set { m_TagObjectUITypeControl = value; }
            }

            /// <summary>
            /// Representative for a HMI TextList Object
            /// </summary>
            [ApplicableType(".TextAndGraphicLists.HmiTextList",
                EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
                TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common",
                ValidationStyle = ValidationStyle.OnTyping)]
            public HmiObjectHandle TextlistObject
            {
                get { return m_TextlistObject; }
                set
                {
                    HmiObjectHandle textlist = value;
                    if (textlist != null)
                    {
                        ICoreObject dummy = textlist.CoreObject;
                    }

                    m_TextlistObject = value;

                    // Raised on every set, like TagObject, so picking a text list also
                    // re-evaluates the OK button.
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged();
                    }
                }
            }

            /// <summary>
            /// Holds the property owner
            /// </summary>
            public object PropertyOwner
            {
                get { return m_FieldInfoDialog.PropertyOwner; }
            }

            /// <summary>
            /// Holds the property owner if property owner is a IHmiObject
            /// </summary>
            public IHmiObject HmiObject
            {
                get { return this.PropertyOwner as IHmiObject; }
            }

            #endregion Properties

            #region ISite Members

            public IComponent Component
            {
                get { return null; }
            }

            public IContainer Container
            {
                get { return null; }
            }

            public bool DesignMode
            {
                get { return false; }
            }

            public string Name
            {
                get { return string.Empty; }
                set { }
            }

            #endregion ISite Members

            #region IComponent Members

            /// <summary>
            /// The instance serves as its own site. Assignments are ignored.
            /// </summary>
            public ISite Site
            {
                get { return this; }
                set { }
            }

            #endregion IComponent Members

            #region Tag Type Properties

            /// <summary>
            /// Gets whether the configured tag has an integer data type.
            /// </summary>
            public bool IsIntTag
            {
                get
                {
                    // An empty handle, or an object that is not an IHmiTag, counts as not an
                    // integer tag.
                    if (!HmiObjectHandle.IsNullOrEmpty(TagObject))
                    {
                        IHmiTag hmiTag = TagObject.GetHmiBaseObject() as IHmiTag;
                        if (hmiTag != null)
                        {
                            // The direct cast throws InvalidCastException if the tag's manager is
                            // not an IHmiTagManager.
                            IHmiTagManager tagManager = (IHmiTagManager)hmiTag.Manager;
                            IDataTypeGroup dataTypeGroup = tagManager.DataTypeGroupHelper.GetNumericDataTypes();
                            // Numeric minus floating point leaves the integer types.
                            dataTypeGroup.Subtract(tagManager.DataTypeGroupHelper.GetFloatingPointDataTypes());
                            return tagManager.DataTypeGroupHelper.IsMasterDataTypeValid(hmiTag, dataTypeGroup);
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Gets whether the configured tag has an integer data type with up to 32 bits.
            /// </summary>
            public bool IsUIntTag
            {
                get
                {
                    if (!HmiObjectHandle.IsNullOrEmpty(TagObject))
                    {
                        IHmiTag hmiTag = TagObject.GetHmiBaseObject() as IHmiTag;
                        if (hmiTag != null)
                        {
                            IHmiTagManager tagManager = (IHmiTagManager)hmiTag.Manager;
                            // The 32u argument limits the numeric group to types of up to 32 bits
                            // before floating point is removed.
                            IDataTypeGroup dataTypeGroup = tagManager.DataTypeGroupHelper.GetNumericDataTypes(32u);
                            dataTypeGroup.Subtract(tagManager.DataTypeGroupHelper.GetFloatingPointDataTypes());
                            return tagManager.DataTypeGroupHelper.IsMasterDataTypeValid(hmiTag, dataTypeGroup);
                        }
                    }
                    return false;
                }
            }

            #endregion Tag Type Properties

            #region IDisposable Members

            /// <summary>
            /// Dispose this instance.
            /// Raises EventHandler for Disposed.
            /// </summary>
            public void Dispose()
            {
                m_TagObjectUITypeControl = null;

                // Handlers receive null as EventArgs, not EventArgs.Empty.
                foreach (EventHandler handler in m_EventList)
                    handler(this, null);

                GC.SuppressFinalize(this);
            }

            #endregion

            #region IDeviceProvider Members

            /// <summary>
            /// Gets the property owner's device
            /// </summary>
            public IHmiObject GetDevice()
            {
                // An IHmiObject owner supplies its own device. A bare ICoreObject owner is
                // resolved through HmiObjectConstants. Any other owner gives null.
                if (this.PropertyOwner != null)
                {
                    IHmiObject hmiObject = this.PropertyOwner as IHmiObject;
                    if (hmiObject != null)
                        return hmiObject.Device;
                    else if (this.PropertyOwner is ICoreObject)
                        return HmiObjectConstants.GetHmiDeviceFromCoreObject(this.PropertyOwner as ICoreObject);
                }
                return null;
            }

            #endregion IDeviceProvider Members


            #region IServiceProvider Membe

            public object GetService(Type serviceType)
            {
                // Only IContext is served. The owner's context comes first, then the dialog's.
                // Every other service type gets null.
                if (typeof(IContext) == serviceType)
                {
                    IHmiObject hmiObject = this.HmiObject;
                    return hmiObject != null ? hmiObject.Context : m_FieldInfoDialog.Context;
                }
                return null;
            }

            #endregion

            #region IAdditionalFilter Members

            public IUserInputConstraints GetUserInputConstraints(string propertyName)
            {
                return null;
            }
            #endregion IAdditionalFilter Members

            #region IPropertyValid Members

            /// <summary>
            /// Gets whether the value of the given property is valid.
            /// </summary>
            public bool IsValid(string propertyName)
            {
                MultiLanguageString dummy;
                // Every overload without a scenario validates as Typing.
                return DoIsValid(propertyName, null, out dummy, ValidationScenario.Typing);
            }

            /// <summary>
            /// Gets whether the value of the given property is valid.
            /// </summary>
            public bool IsValid(string propertyName, object valueToValidate)
            {
                MultiLanguageString dummy;
                return DoIsValid(propertyName, valueToValidate, out dummy, ValidationScenario.Typing);
            }

            /// <summary>
            /// Gets whether the value of the given property is valid.
            /// </summary>
            public bool IsValid(string propertyName, out MultiLanguageString invalidReason)
            {
                return DoIsValid(propertyName, null, out invalidReason, ValidationScenario.Typing);
            }

            /// <summary>
            /// Gets whether the value of the given property is valid.
            /// </summary>
            public bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason)
            {
                return DoIsValid(propertyName, valueToValidate, out invalidReason, ValidationScenario.Typing);
            }

            /// <summary>
            /// Gets whether the value of the given property is valid.
            /// </summary>
            public bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason,
                ValidationScenario reason)
            {
                return DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
            }

            /// <summary>
            /// Gets whether the value of the given property is valid.
            /// </summary>
            public bool IsValid(string propertyName, object valueToValidate, out HmiMultiLanguageString invalidReason,
                ValidationScenario reason)
            {
                MultiLanguageString invalidReasonInternal;
                bool isValid = DoIsValid(propertyName, valueToValidate, out invalidReasonInternal, reason);
                // The reason is wrapped only when present, so a valid value yields a null reason.
                invalidReason = (invalidReasonInternal == null)
                    ? null
                    : new HmiMultiLanguageString(invalidReasonInternal);
                return isValid;
            }

            /// <summary>
            /// Gets whether the value of the given property is valid without any filters.
            /// </summary>
            public bool ValidateReadOnlyProperty(string propertyName)
            {
                return false; //do not bypass filtering
            }

            /// <summary>
            /// Gets whether the user may accept the current input
            /// </summary>
            /// <param name="propertyName">Name of the property to be validated</param>
            /// <param name="valueToValidate">Value that should be validated</param>
            /// <param name="noUserInteraction">True: this method is called in an batch process, no user interactions are allowed </param>
            /// <param name="invalidReason">Message why the property value is invalid, null if the value is valid</param>
            /// <param name="validationScenario">Indicates if the value should be validated in the editing context</param>
            /// <returns>True if value is valid, otherwise false</returns>
            public bool CanWrite(string propertyName, object valueToValidate, bool noUserInteraction,  out MultiLanguageString invalidReason, ValidationScenario validationScenario)
            {
                // Writing is never refused, even for an invalid tag. The OK button, through
                // ValidateTag, is what keeps an invalid choice from being stored.
                invalidReason = null;
                return true;
            }

            /// <summary>
            /// Gets whether in case of invalid value the user may accept the input
            /// </summary>
            public bool CanWriteInvalidValue(string propertyName)
            {
                return true;
            }

            /// <summary>
            /// Get additional, additional settings of the property if any exist
            /// </summary>
            /// <param name="propertyName">Name of the property</param>
            /// <param name="propertyState">Specifies the availability</param>
            /// <param name="parameter">The parameter of the property when state is AdditionalSettingsEx</param>
            /// <returns>True if additional settings are available, otherwise false</returns>
            public bool GetPropertyState(string propertyName, PropertyState propertyState, out object parameter)
            {
                return this.DoGetPropertyState(propertyName, propertyState, out parameter);
            }

            /// <summary>
            /// Get additional, additional settings of the property if any exist
            /// </summary>
            /// <param name="propertyName">Name of the property</param>
            /// <param name="propertyState">Specifies the availability</param>
            /// <param name="parameter">The parameter of the property when state is AdditionalSettingsEx</param>
            /// <returns>True if additional settings are available, otherwise false</returns>
            protected virtual bool DoGetPropertyState(string propertyName, PropertyState propertyState, out object parameter)
            {
                bool isAvailable = false;
                // Only InvalidMessage yields a parameter: the invalid reason, with true while the
                // property is invalid. Every other state yields false and null.
                if (PropertyState.InvalidMessage == propertyState)
                {
                    MultiLanguageString invalidReason;
                    isAvailable = !((IPropertyValid)this).IsValid(propertyName, out invalidReason);
                    parameter = invalidReason;
                }
                else
                {
                    parameter = null;
                }
                return isAvailable;
            }

            #endregion IPropertyValid Members

            #region IInitData Members
            /// <summary>
            /// For the tag picker, passes the data types that fit the selected display format under
            /// the key "DataTypeGroup". Anything else gets an empty dictionary.
            /// </summary>
            public IDictionary InitData(Type typeToCreate, string propertyName, string filter)
            {
                Hashtable returnValue = new Hashtable();

                if (typeToCreate == TypeResolver.Tag)
                {
                    if (propertyName == "TagObject")
                    {
                        // Without a DisplayType format row or a tag manager, no data type group is
                        // passed.
                        if (m_FieldInfoDialog.DisplayFormatControl != null && TagManager != null)
                        {
                            DisplayType displayTypeToken = m_FieldInfoDialog.GetCurrentDisplayFormat();
                            IDataTypeGroup dataTypeGroup = FormattedTextTagDataTypeHelper.GetTagDataTypesForDisplayType
                                (TagManager.DataTypeGroupHelper, displayTypeToken);
                            returnValue["DataTypeGroup"] = dataTypeGroup;
                        }
                    }
                }

                return returnValue;
            }
            #endregion IInitData Members

            #region Other methods

            public virtual bool ValidateTag(HmiObjectHandle tagHandleToValidate)
            {
                bool returnValue = false;
                // Precondition for the rule below: an empty or null handle is never valid.
                if (!HmiObjectHandle.IsNullOrEmpty(tagHandleToValidate))
                {
                    // A tag whose core object IsTRef is always rejected, whatever its data type.
                    if (!tagHandleToValidate.CoreObject.IsTRef)
                    {
                        // get current datatyoe of the FFI-Object
                        if (m_FieldInfoDialog.DisplayFormatControl != null)
                        {
                            DisplayType displayTypeToken = m_FieldInfoDialog.GetCurrentDisplayFormat();
                            IHmiTag hmiTag = tagHandleToValidate.GetHmiBaseObject() as IHmiTag;
                            if (hmiTag != null)
                            {
                                IHmiTagManager tagManager = hmiTag.Manager as IHmiTagManager;
                                if (tagManager != null)
                                {
                                    // determine allowed datatypes
                                    IDataTypeGroupHelper tagService = tagManager.DataTypeGroupHelper;
                                    // Example: with Binary selected, a floating point tag fails
                                    // and an integer tag passes.
                                    IDataTypeGroup dataTypeGroup = FormattedTextTagDataTypeHelper.GetTagDataTypesForDisplayType
                                        (tagService, displayTypeToken);
                                    // check allowed datatypes
                                    returnValue = tagService.IsMasterDataTypeValid(hmiTag, dataTypeGroup);
                                }
                            }
                        }
                        else
                        {
                            // Without a display format, any non-empty tag that is not a TRef is
                            // accepted.
                            return true;
                        }
                    }
                }
                return returnValue;
            }

            #endregion Other methods

            #region Protected methods

            /// <summary>
            /// Originally the additional validation was implemented in this.IsValid but did not work if a third
            /// party controller tried to get if the property is valid. Idea was to move the additional validation 
            /// to this method which is called within this.IsValid.
            /// </summary>
            public virtual bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
            {
                bool isValid = true;
                invalidReason = null;

                // Only TagObject is checked. TextlistObject and every other property are always
                // valid.
                if (!string.IsNullOrEmpty(propertyName))
                {
                    if (propertyName.Equals("TagObject"))
                    {
                        HmiObjectHandle hmiHandle;
                        // A null value checks the current TagObject. A value that is not a handle
                        // becomes null and is therefore invalid.
                        if (valueToValidate == null)
                            hmiHandle = TagObject;
                        else
                            hmiHandle = valueToValidate as HmiObjectHandle;

                        isValid = ValidateTag(hmiHandle);
                    }
                }
                return isValid;
            }

            #endregion Protected methods

            #region IAdditionalFilter Members

            /// <summary>
            /// Restricts the tag picker to the data types of the selected display format. Null
            /// means no extra filter.
            /// </summary>
            public virtual IHmiObjectMemberSelector AdditionalFilter(string propertyName, Type applicableType)
            {
                IHmiObjectMemberSelector selector = null;

                if (!string.IsNullOrEmpty(propertyName))
                {
                    if (propertyName.Equals("TagObject"))
                    {
                        if (applicableType == TypeResolver.Tag)
                        {
                            if (TagManager != null)
                            {
                                // Without a display format row, the picker is left unfiltered.
                                if (m_FieldInfoDialog.DisplayFormatControl != null)
                                {
                                    ITagFilterBuilder filterBuilder = TagManager.TagFilterBuilder;
                                    DisplayType displayTypeToken = m_FieldInfoDialog.GetCurrentDisplayFormat();
                                    IDataTypeGroup dataTypeGroup = FormattedTextTagDataTypeHelper.GetTagDataTypesForDisplayType
                                                                        (TagManager.DataTypeGroupHelper, displayTypeToken);

                                    filterBuilder.AddFilterCriterion(dataTypeGroup);
                                    selector = filterBuilder.BuildMasterDataTypeSelector(m_FieldInfoDialog.PropertyOwner as IHmiObject);
                                }
                            }
                        }
                    }
                }
                return selector;
            }

            #endregion
        }
        #endregion added value class

        #region Types

        /// <summary>
        /// Pairs the enum name with its localized text. The combo shows ToString(), and readers
        /// parse EnumValue back with Enum.Parse.
        /// </summary>
        public class EnumComboBoxItem
        {
            private readonly string m_EnumValue;        // Holds the non localized value
            private readonly string m_LocalizedEnumValue;   // Holds the localized value

            /// <summary>
            /// Gets the original enumeration value.
            /// </summary>
            public string EnumValue { get { return m_EnumValue; } }

            /// <summary>
            /// Gets the localized enumeration value.
            /// </summary>
            public string LocalizedEnumValue { get { return m_LocalizedEnumValue; } }

            /// <summary>
            /// Initializes an instance of the EnumMappingItem type.
            /// </summary>
            /// <param name="enumValue">The original enumeration value.</param>
            /// <param name="localizedEnumValue">The localized representation of the enumeration value.</param>
            public EnumComboBoxItem(string enumValue, string localizedEnumValue)
            {
                // EnumValue is later fed to Enum.Parse, so it may not be null. The localized text
                // may be.
                if (enumValue == null)
                    throw new ArgumentNullException("enumValue");

                m_EnumValue = enumValue;
                m_LocalizedEnumValue = localizedEnumValue;
            }

            public override string ToString()
            {
                // A missing localization shows as an empty item, not as the enum name.
                if (this.LocalizedEnumValue != null)
                {
                    return LocalizedEnumValue;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public delegate void RtfDialogForcedClose(object sender);

        #endregion Types


        #region Constants
        /// <summary>
        /// Layout raster: base offset 6, outside offset 12, content height 18. The row pitch
        /// m_ButtonOffsetVertical is 6 + 18 = 24.
        /// </summary>
        protected const int m_RasterBaseOffset = 6;
        protected const int m_RasterOutsideOffset = m_RasterBaseOffset * 2;
        protected const int m_RasterContentBaseSize = 18;
        protected const int m_ButtonOffsetVertical = m_RasterBaseOffset + m_RasterContentBaseSize;

        // height of acknowledge area, same as height of HmiButton
        protected const int m_AcknowledgeAreaHeight = 32;
        protected const int m_ButtonWidth = 20;
        protected const int m_BorderWidth = 1;
        protected const int m_DefaultWindowWidth = 312;
        /// <summary>
        /// Both derive from the raster: extended line space 12, label padding 6.
        /// </summary>
        protected const int m_ExtendedLineSpace = m_RasterOutsideOffset;
        protected const int m_LabelPadding = m_RasterBaseOffset;
        /// <summary>
        /// Value controls are named by this prefix plus the property name, e.g.
        /// "dynamic_added_controlPrecision". Labels use the prefix plus a row number. GetControl,
        /// ReadValueFromDynamicControl and the help lookups all rely on this.
        /// </summary>
        protected const string m_DynamicAddedControlNamePrefix = "dynamic_added_control";

        /// <summary>
        /// Resource key of the undo unit name used by the OK transaction.
        /// </summary>
        private const string s_UndoUnitNameConfiguringFieldInfo = "UUT_ConfigureFieldInfo";
        /// <summary>
        /// These must equal the FormatType names. Controls are named from kvp.Key.ToString(), and
        /// GetHelpKey and GetHelpString switch on these values.
        /// </summary>
        protected const string s_DisplayFormatPropertyName = "DisplayType";
        protected const string s_PrecisionPropertyName = "Precision";
        protected const string s_AlignmentPropertyName = "Alignment";
        protected const string s_ZeroPaddingPropertyName = "ZeroPadding";
        protected const string s_LengthPropertyName = "Length";
        /// <summary>
        /// Tooltip resource ids are "TT_" plus the property name, e.g. "TT_Precision". Help keys
        /// are "TEXT_FIELDINFOEDITOR_" plus the name.
        /// </summary>
        private const string s_ToolTipResxPrefix = "TT_";
        private const string s_HelpKeyPrefix = "TEXT_FIELDINFOEDITOR_";
        protected const string s_ReferencedTagDescriptionResxId = "ReferencedTag_Description";
        protected const string s_ReferencedTagHelpKey = "TAG";
        protected const string s_ReferencedIndexTagDescriptionResxId = "ReferencedIndexTag_Description";
        protected const string s_ReferencedIndexTagHelpKey = "INDEXTAG";
        protected const string s_ReferencedTextListDescriptionResxId = "ReferencedTextList_Description";
        protected const string s_ReferencedTextListHelpKey = "TEXTLIST";
        protected const string s_HelpFileId = "CTHMITEXT";
        #endregion Constants

        #region Fields
        private IconicButton m_OkButton;
        private IconicButton m_CancelButton;
        private Panel m_DialogAreaPanel;
        private Panel m_AcknowledgeAreaPanel;
        /// <summary>
        /// Reference rows and format rows are kept apart. Each list is laid out in its own panel,
        /// with row indexes starting at 0.
        /// </summary>
        private List<ControlRow> m_ReferenceControls = new List<ControlRow>();
        private List<ControlRow> m_FormatControls = new List<ControlRow>();
        private GroupBox m_FormatPanel;
        private GroupBox m_ReferencePanel;
        private TemplateUIEditorHost m_TemplateUIEditorHost;
        /// <summary>
        /// All three are set only when a tag reference exists. UpdateTagInfo does nothing while any
        /// of them is null.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label m_TagPlcTagControl = null;
        private Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label m_TagAddressControl = null;
        private Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label m_TagTypeControl = null;

        private AddedValue m_AddedValueObject;
        private IContext m_Context;
        private readonly IFieldInfo m_FieldInfo;
        private object m_PropertyOwner;
        private ResourceManager m_ResourceManager;
        private readonly ICoreObject m_CoreTextObject;

        /// <summary>
        /// Caches filled on first access by name lookup. While the format has no such attribute,
        /// they stay null and the lookup repeats on each access.
        /// </summary>
        private ComboBox m_DisplayFormatControl;
        private NumericUpDown m_PrecisionControl;
        private ComboBox m_AlignmentControl;
        private CheckBox m_ZeroPaddingControl;
        private NumericUpDown m_LengthControl;
        /// <summary>
        /// Set by OK when a reference was replaced. Cancel clears both flags.
        /// </summary>
        private bool m_isRefModified;
        private bool m_isUpdateNeeded;
        private IHmiHelp m_HelpService;
        private IHmiHelpManager m_HelpManager;
        #endregion Fields

        #region Events

        /// <summary>
        /// Occurs when this instance is closed.
        /// </summary>
        public event EventHandler ControlClosed;

        /// <summary>
        /// Occurs when the object picker  is closed.
        /// </summary>
        public event EventHandler ObjectPickerClosed;

        /// <summary>
        /// Occurs when the object picker is opened.
        /// </summary>
        public event EventHandler ObjectPickerOpening;

        #endregion

        #region Properties

        internal IFieldInfo FieldInfo
        {
            get { return m_FieldInfo; }
        }

        /// <summary>
        /// Used to number new labels, so each label name gets the next free number.
        /// </summary>
        protected int ControlRowCount
        {
            get { return ReferenceControls.Count + this.FormatControls.Count; }
        }

        protected AddedValue AddedValueObject
        {
            get { return m_AddedValueObject; }
            // Moves both handlers from the old instance to the new one, so no instance keeps
            // calling into the dialog.
            set
            {
                if (m_AddedValueObject != null)
                {
                    m_AddedValueObject.ValueChanged -= new AddedValue.ValueChangedEventHandler(m_AddedValueObject_ValueChanged);
                    m_AddedValueObject.ValueChanged -= new AddedValue.ValueChangedEventHandler(UpdateTagInfo);
                }

                m_AddedValueObject = value;

                if (m_AddedValueObject != null)
                {
                    m_AddedValueObject.ValueChanged += new AddedValue.ValueChangedEventHandler(m_AddedValueObject_ValueChanged);
                    m_AddedValueObject.ValueChanged += new AddedValue.ValueChangedEventHandler(UpdateTagInfo);
                }
            }
        }


        protected List<ControlRow> ReferenceControls
        {
            get { return m_ReferenceControls; }
        }

        protected List<ControlRow> FormatControls
        {
            get { return m_FormatControls; }
        }

        protected Panel DialogAreaPanel
        {
            get { return m_DialogAreaPanel; }
        }

        protected IContext Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }

        protected object PropertyOwner
        {
            get { return m_PropertyOwner; }
            set { m_PropertyOwner = value; }
        }

        protected ICoreObject CoreTextObject
        {
            get { return m_CoreTextObject; }
        }

        protected IconicButton OkButton
        {
            get { return m_OkButton; }
            set { m_OkButton = value; }
        }

        protected GroupBox FormatPanel
        {
            get { return m_FormatPanel; }
        }

        protected GroupBox ReferencePanel
        {
            get { return m_ReferencePanel; }
        }

        protected TemplateUIEditorHost TemplateUIEditorHost
        {
            get { return m_TemplateUIEditorHost; }
        }

        protected ComboBox DisplayFormatControl
        {
            get
            {
                if (m_DisplayFormatControl == null)
                {
                    // The cast throws if a control with this name exists but is not a ComboBox.
                    m_DisplayFormatControl = (ComboBox)this.GetControl(m_DynamicAddedControlNamePrefix + s_DisplayFormatPropertyName);
                }
                return m_DisplayFormatControl;
            }
        }

        protected NumericUpDown PrecisionControl
        {
            get
            {
                if (m_PrecisionControl == null)
                {
                    m_PrecisionControl = (NumericUpDown)this.GetControl(m_DynamicAddedControlNamePrefix + s_PrecisionPropertyName);
                }
                return m_PrecisionControl;
            }
        }

        protected ComboBox AlignmentControl
        {
            get
            {
                if (m_AlignmentControl == null)
                {
                    m_AlignmentControl = (ComboBox)this.GetControl(m_DynamicAddedControlNamePrefix + s_AlignmentPropertyName);
                }
                return m_AlignmentControl;
            }
        }

        protected CheckBox ZeroPaddingControl
        {
            get
            {
                if (m_ZeroPaddingControl == null)
                {
                    m_ZeroPaddingControl = (CheckBox)this.GetControl(m_DynamicAddedControlNamePrefix + s_ZeroPaddingPropertyName);
                }
                return m_ZeroPaddingControl;
            }
        }

        protected NumericUpDown LengthControl
        {
            get
            {
                if (m_LengthControl == null)
                {
                    m_LengthControl = (NumericUpDown)this.GetControl(m_DynamicAddedControlNamePrefix + s_LengthPropertyName);
                }
                return m_LengthControl;
            }
        }

        protected IHmiHelp HelpService
        {
            get
            {
                // Stays null while Context is null. A missing IHmiHelp service is looked up again
                // on every access.
                if (m_HelpService == null && m_Context != null)
                {
                    m_HelpService = m_Context.GetService(typeof(IHmiHelp)) as IHmiHelp;
                }

                return m_HelpService;
            }
        }

        protected IHmiHelpManager HelpManager
        {
            get
            {
                if (m_HelpManager == null)
                {
                    // The manager comes from a shared instance. The dialog therefore removes its
                    // tip handler in Dispose.
                    m_HelpManager = HelpIDResolver.GetInstance().Manager;
                }

                return m_HelpManager;
            }
        }
        #endregion

        #region Interface IUITypeEditorForm

        /// <summary>
        /// get the result
        /// </summary>
        public IFieldInfo Result
        {
            // The same instance that was passed in. OK writes format, references and keyword into
            // it in place.
            get { return m_FieldInfo; }
        }

        /// <summary>
        /// Gets or sets the resource manager of the dialog.
        /// </summary>
        public ResourceManager Resources
        {
            get
            {
                return m_ResourceManager;
            }
            set
            {
                m_ResourceManager = value;
            }
        }

        #endregion

        #region Dirty Handling

        /// <summary>
        /// Indicates that editor has modified its value.
        /// </summary>
        public virtual bool ReferenceModified
        {
            get { return m_isRefModified; }
            protected set
            {
                m_isRefModified = value;
            }
        }

        /// <summary>
        /// Indicates that editor was not opened in dialog mode but an refresh is needed.
        /// </summary>
        public virtual bool UpdateNeeded
        {
            get { return m_isUpdateNeeded; }
            protected set
            {
                m_isUpdateNeeded = value;
            }
        }
        #endregion

        #region ctor

        public HMIFieldInfoDialog(IContext context, IFieldInfo fieldInfo, object propertyOwner, ICoreObject coreTextObject)
        {
            this.m_Context = context;
            this.m_FieldInfo = fieldInfo;
            this.m_PropertyOwner = propertyOwner;
            m_CoreTextObject = coreTextObject;
            // The AddedValue and ResourceManager must exist before InitializeComponent. Building
            // the dynamic controls uses both.
            this.m_AddedValueObject = new AddedValue(this);
            this.m_ResourceManager = new ResourceManager(typeof(HMIFieldInfoDialog));

            //so what happens:
            //load the base windows components (resource stuff and this stuff)
            //then use the fieldinfo to load dynamic controls (so the format can read the resourcestuff 
            InitializeComponent();

            // Attached only after the controls are built. The initial values set during creation
            // therefore raise ValueChanged with no handler, which is why CreateReferenceControl
            // calls UpdateTagInfo itself.
            m_AddedValueObject.ValueChanged += new AddedValue.ValueChangedEventHandler(m_AddedValueObject_ValueChanged);
            m_AddedValueObject.ValueChanged += new AddedValue.ValueChangedEventHandler(UpdateTagInfo);

            // OK is evaluated only when a DisplayType format row exists. Otherwise it keeps the
            // state set while building, which is disabled if a reference was missing.
            if (this.DisplayFormatControl != null)
            {
                this.AdjustControls();
                this.DisplayFormatControl.SelectedIndexChanged += new EventHandler(DisplayFormatControl_SelectedIndexChanged);
            }

            if (HelpManager != null)
            {
                // Removed again in Dispose.
                HelpManager.HmiTipInfoRequest += this.OnHmiTipInfoRequest;
            }
        }

        #endregion ctor

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.DisplayFormatControl != null)
                {
                    this.DisplayFormatControl.SelectedIndexChanged -= new EventHandler(DisplayFormatControl_SelectedIndexChanged);
                }

                // The handlers are detached before the AddedValue is disposed and dropped.
                m_AddedValueObject.ValueChanged -= new AddedValue.ValueChangedEventHandler(m_AddedValueObject_ValueChanged);
                m_AddedValueObject.ValueChanged -= new AddedValue.ValueChangedEventHandler(UpdateTagInfo);

                if (HelpManager != null)
                {
                    HelpManager.HmiTipInfoRequest -= this.OnHmiTipInfoRequest;
                }

                // Releases whatever ResourceManager is current, including one assigned through
                // Resources.
                Resources.ReleaseAllResources();

                // Raises the AddedValue's Disposed handlers.
                m_AddedValueObject.Dispose();
                m_AddedValueObject = null;
            }

            base.Dispose(disposing);
        }
        
        #region Help Handling Members
        /// <summary>
        ///  Gets the actual value for the given key; not supported, always null.
        /// </summary>
        public string GetActualValue(object sender, string key)
        {
            return null;
        }

        /// <summary>
        /// Provides the help keyword for the "faceplate" controls that call the Default help topic only.
        /// </summary>
        /// <param name="sender">The control object that has the focus.</param>
        /// <param name="eventArgs"></param>
        /// <comment>
        /// Precondition: None
        /// Postcondition: None
        /// Note:       Similar to the default help support mechanism of the HmiConversationHelp class,
        ///             this method provides help for the leaf control only. Controls that are part of a faceplate
        ///             control are processed in this method instead of requesting and computing help strings from
        ///             the actively selected object. Call Default help.
        /// </comment>
        public virtual string GetHelpKey(object sender, ToolTipInfoEventArgs eventArgs)
        {
            Control control = sender as Control;

            if (control != null)
            {
                // The edit part of a NumericUpDown is the control that gets help registered
                // (Controls[0]). Its parent carries the property name.
                NumericUpDown parentNumeric = control.Parent as NumericUpDown;
                if (parentNumeric != null)
                {
                    control = parentNumeric;
                }

                // Strips the prefix, e.g. "dynamic_added_controlPrecision" becomes "Precision".
                string controlName = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
                string helpKey = this.GetHelpKeyById( controlName);
                switch (controlName)
                {
                    case s_DisplayFormatPropertyName:
                    case s_AlignmentPropertyName:
                    case s_ZeroPaddingPropertyName:
                    case s_PrecisionPropertyName:
                    case s_LengthPropertyName:
                    // The keyword combo's name, as read in m_OkButton_Click.
                    case "SystemParameter":
                        return helpKey;
                    default:
                        break;
                }
            }

            // Labels, pickers and any other controls get no help key.
            return null;
        }

        /// <summary>
        /// Computes the object rectangle from the control selected. Simulates a logical control rectangle.
        /// </summary>
        /// <param name="sender">The control object that has the focus.</param>
        /// <returns>The simulated or determined 'standart' object rectangle</returns>
        public Rectangle GetHelpObjectRectangle(object sender)
        {
            return new Rectangle();
        }

        /// <summary>
        /// Computes the 'enriched' help string from the control selected, The control is part of the faceplate,
        /// Help is queried from 'internal' object and is not depending from an object selection.
        /// </summary>
        /// <param name="sender">The control object that has the focus.</param>
        /// <param name="eventArgs">Additional event arguments</param>
        /// <returns>The szHelpstring</returns>
        public virtual string GetHelpString(object sender, ToolTipInfoEventArgs eventArgs)
        {
            Control control = sender as Control;

            if (control != null)
            {
                NumericUpDown parentNumeric = control.Parent as NumericUpDown;
                if (parentNumeric != null)
                {
                    control = parentNumeric;
                }

                string controlName = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
                string resxId = this.GetToolTipResxIdById (controlName);
                switch (controlName)
                {
                    case s_DisplayFormatPropertyName:
                    case s_AlignmentPropertyName:
                    case s_ZeroPaddingPropertyName:
                    case s_PrecisionPropertyName:
                    case s_LengthPropertyName:
                    case "SystemParameter":
                        // Yields null if the resource set has no "TT_" entry for this name.
                        return m_ResourceManager.GetString(resxId);
                    default:
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Framework hook to query support type of the specific control that is lying over the object/"faceplate"
        /// </summary>
        /// <returns></returns>
        public HelpSupportType GetSupportType()
        {
            return HelpSupportType.ObjectLevel;
        }

        /// <summary>
        /// Framework hook to query help file name. 
        /// </summary>
        public string HelpFile(object sender)
        {
            return null;
        }

        #endregion Help Handling Members

        #region Static methods
        /// <summary>
        /// Not supported by this dialog.
        /// </summary>
        /// <param name="referencedObject">The new configured object</param>
        /// <param name="propertyOwner">The object that holds the FieldInfo object.</param>
        /// <param name="fieldInfo">FieldInfo object that holds FieldFormat, Link and FieldInfodomain information.</param>
        /// <returns>Always null.</returns>
        public static ICoreObject BindReferencedObject(ICoreObject referencedObject, object propertyOwner, IFieldInfo fieldInfo)
        {
            // Always null; nothing is bound.
            return null;
        }
        #endregion

        #region Protected Virtual Methods

        protected virtual void DisplayFormatControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new display format changes which tags are valid, so enable states and OK are
            // re-evaluated.
            this.AdjustControls();
        }

        /// <summary>
        /// Triggered, when the user has finished selecting a value for the text field reference within the object picker
        /// </summary>
        protected virtual void m_AddedValueObject_ValueChanged()
        {
            SetOkButton();
        }

        /// <summary>
        /// Helper method to read a string from a control.
        /// <param name="propName">name of the property</param>
        /// <param name="origValue">is used to check if property is an enum</param>
        /// Control name is a composition of the property name preceeded by "dynamic_added_control".
        /// Name example: "dynamic_added_controlDisplayType", preceeding string is removed.
        /// <returns>the value read as an object</returns>
        /// </summary>
        protected virtual object ReadValueFromDynamicControl(string propName, object origValue)
        {
            object returnValue = null;

            // If the control is missing, null is returned and OK stores null for that attribute.
            Control templateControl = this.GetControl(m_DynamicAddedControlNamePrefix + propName);
            if (templateControl != null)
            {
                // The type of the original value selects the control kind, mirroring
                // CreatePropertyControlRow. A null original value throws NullReferenceException.
                if (origValue.GetType().IsEnum)
                {
                    ComboBox comboBox = (ComboBox)templateControl;
                    // Relies on every enum combo having a selection. CreatePropertyControlRow
                    // always selects one.
                    EnumComboBoxItem comboBoxItem = (EnumComboBoxItem)comboBox.SelectedItem;
                    returnValue = Enum.Parse(origValue.GetType(), comboBoxItem.EnumValue);
                }
                else if (origValue is bool)
                {
                    CheckBox checkBox = (CheckBox)templateControl;
                    returnValue = checkBox.Checked;
                }
                else if (origValue is int)
                {
                    // Converts the control's text. Non-numeric text makes Convert throw
                    // FormatException.
                    returnValue = Convert.ToInt32(templateControl.Text);
                }
                else if (origValue is long)
                {
                    returnValue = Convert.ToInt64(templateControl.Text);
                }
                else
                {
                    // Strings, and any type without a matching branch, are read back as text.
                    returnValue = templateControl.Text;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Delegates the addition of reference controls to <see cref="CreateReferenceLinkListControls"/> and FormatControls to
        /// <see cref="CreateFieldFormatControls"/>
        /// Then the controls are redistributed with calling <see cref="RedistributeControls"/>
        /// </summary>
        /// <param name="attr">The FieldInfo object to configure the template with.</param>
        protected virtual void CreateDynamicControls(IFieldInfo attr)
        {
            //handle links
            CreateReferenceLinkListControls(attr);

            //handle formats
            CreateFieldFormatControls(attr);

            // Layout runs last, because it measures the rows of both lists.
            RedistributeControls();
        }

        /// <summary>
        /// Redistributes the label and control sizes, so the setting's panel's width fits nicely with control labels and controls'.
        /// </summary>
        protected virtual void RedistributeControls()
        {
            int maxLeftWidth = 0;
            int maxRightWidth = 0;
            int minRowWidth = 0;

            // Walks both lists as one sequence, reference rows first.
            for (int i = 0; i < ReferenceControls.Count + FormatControls.Count; i++)
            {
                ControlRow row;

                if (i < ReferenceControls.Count)
                    row = ReferenceControls[i];
                else
                    row = FormatControls[i - ReferenceControls.Count];

                //calculate width for left column
                if (row.LeftControl != null)
                    if (row.LeftControl.Size.Width > maxLeftWidth)
                        maxLeftWidth = row.LeftControl.Size.Width;

                // The widest value control counts only in rows that also have a label. One-sided
                // rows go into minRowWidth instead.
                if ((row.RightControl != null) && (row.LeftControl != null))
                    if (row.RightControl.Size.Width > maxRightWidth)
                        maxRightWidth = row.RightControl.Size.Width;

                if ((row.RightControl == null) && (row.LeftControl != null))
                    if (row.LeftControl.Width > minRowWidth)
                        minRowWidth = row.LeftControl.Width;

                if ((row.RightControl != null) && (row.LeftControl == null))
                    if (row.RightControl.Width > minRowWidth)
                        minRowWidth = row.RightControl.Width;
            }

            // A one-sided row wider than both columns plus padding widens the left column.
            if (minRowWidth > (maxLeftWidth + maxRightWidth + m_LabelPadding))
            {
                // The width of the setting's panel must fit nicely regarding the left(L) and right(R) columns plus some padding (p).
                // |LLLLLL pp RRRRR|
                maxLeftWidth = minRowWidth - maxRightWidth - m_LabelPadding;
            }

            // Snaps the left column to the 24-pixel raster: ((maxLeft - 18) / 24) * 24 + 12 + 18.
            // Example: maxLeft 70 gives 2 * 24 + 30 = 78. Integer division truncates toward zero
            // for widths below 18.
            int widthOfLeftColumn = ((((maxLeftWidth - m_RasterContentBaseSize) / m_ButtonOffsetVertical) * m_ButtonOffsetVertical) + m_ExtendedLineSpace + m_RasterContentBaseSize);

            // enlarge the width of the left column to match raster
            if ((widthOfLeftColumn - maxLeftWidth) < m_ExtendedLineSpace)
            {
                // Use cell size of rows from below.
                widthOfLeftColumn += m_ButtonOffsetVertical;
            }

            // The value column starts 6 pixels right of the left column.
            int widthOfLabelControlPlusPadding = widthOfLeftColumn + m_LabelPadding;
            // Example: left column 102, widest value control 162: 102 + 6 + 162 + 12 = 282.
            int widthOfAllColumns = widthOfLabelControlPlusPadding + maxRightWidth + m_ExtendedLineSpace;

            //enlarge the controls on the right side if needed
            for (int i = 0; i < ReferenceControls.Count + FormatControls.Count; i++)
            {
                ControlRow row;

                if (i < ReferenceControls.Count)
                    row = ReferenceControls[i];
                else
                    row = FormatControls[i - ReferenceControls.Count];

                // Each panel counts its own rows. y is 12 + 18 + 24 * index, so row 0 sits at 30
                // and row 1 at 54.
                int currentIndex = i < ReferenceControls.Count ? i : i - ReferenceControls.Count;

                if (row.LeftControl != null || row.RightControl != null)
                {
                    if (row.LeftControl == null)
                    {
                        //place right control only
                        row.RightControl.Location = new Point((widthOfLabelControlPlusPadding + maxRightWidth) - row.RightControl.Width, m_ExtendedLineSpace + m_RasterContentBaseSize + (m_ButtonOffsetVertical * currentIndex));
                    }
                    else
                    {
                        // Labels are right-aligned against the left column edge.
                        row.LeftControl.Location = new Point(widthOfLeftColumn - row.LeftControl.Size.Width, m_ExtendedLineSpace + m_RasterContentBaseSize + (m_ButtonOffsetVertical * currentIndex));
                        if (row.RightControl != null)
                        {
                            row.RightControl.Location = new Point(widthOfLabelControlPlusPadding, m_ExtendedLineSpace + m_RasterContentBaseSize + (m_ButtonOffsetVertical * currentIndex));
                        }
                    }
                }
            }

            // tag control position
            if (this.m_TagTypeControl != null && this.m_TagPlcTagControl != null && this.m_TagAddressControl != null)
            {
                // The type label has no row of its own. It sits to the right of the address on the
                // same line, and takes no part in the width calculation above.
                this.m_TagTypeControl.Location = new Point(this.m_TagAddressControl.Left + this.m_TagAddressControl.Width + m_LabelPadding, this.m_TagAddressControl.Top);
            }

            // The acknowledge area and the dialog are one raster step (24) wider than the columns.
            m_AcknowledgeAreaPanel.Size = new Size(widthOfAllColumns + m_ButtonOffsetVertical, m_AcknowledgeAreaHeight);

            m_ReferencePanel.Top = m_RasterOutsideOffset;
            m_ReferencePanel.Left = m_RasterOutsideOffset;
            // Height is 12 + 24 + 24 per row. Example: the three tag rows give 36 + 72 = 108.
            m_ReferencePanel.Size = new Size(widthOfAllColumns, (m_RasterOutsideOffset + m_ButtonOffsetVertical) + (ReferenceControls.Count * m_ButtonOffsetVertical));

            // The format panel follows the reference panel with a 12-pixel gap.
            m_FormatPanel.Top = m_RasterOutsideOffset + m_ReferencePanel.Height + m_RasterOutsideOffset;
            m_FormatPanel.Left = m_RasterOutsideOffset;
            m_FormatPanel.Size = new Size(widthOfAllColumns, (m_RasterOutsideOffset + m_ButtonOffsetVertical) + (FormatControls.Count * m_ButtonOffsetVertical));

            // Cancel sits 32 from the right edge. OK sits a button width plus 6 further left, both
            // 26 above the bottom.
            m_OkButton.Location = new Point(m_AcknowledgeAreaPanel.ClientRectangle.Right - m_AcknowledgeAreaHeight - m_ButtonWidth - m_RasterBaseOffset, m_AcknowledgeAreaPanel.ClientRectangle.Bottom - m_ButtonWidth - m_RasterBaseOffset);
            m_CancelButton.Location = new Point(m_AcknowledgeAreaPanel.ClientRectangle.Right - m_AcknowledgeAreaHeight, m_AcknowledgeAreaPanel.ClientRectangle.Bottom - m_ButtonWidth - m_RasterBaseOffset);

            // Total height of both panels, the acknowledge area and 36 of margin.
            // InitializeComponent then subtracts any hidden panel.
            this.Size = new Size(widthOfAllColumns + m_ButtonOffsetVertical, m_ReferencePanel.Height + m_FormatPanel.Height + m_AcknowledgeAreaHeight + ( m_RasterOutsideOffset + m_ButtonOffsetVertical) );
        }

        /// <summary>
        /// Useful for derived classes to inspect fieldInfo
        /// and add some layout stuff based on the content
        /// </summary>
        protected virtual void PostCreateDynamicControls(IFieldInfo fieldInfo)
        {
            //nothing here
        }

        /// <summary>
        /// (1) Creates the label control for the draggable object (TextList and/or Tag)
        /// </summary>
        protected virtual void CreateReferenceControl(IReference reference, bool isSubReference)
        {
            // The type follows the field's domain kind. The id comes from the object the reference
            // currently holds.
            string referenceObjectType = this.GetReferencedObjectType(reference, isSubReference);
            string referenceObjectId = this.GetReferencedObjectId(reference, isSubReference);

            //update the initial dummy id with a real content
            if (!string.IsNullOrEmpty(referenceObjectId))
            {
                // The id is wrapped in braces before ObjectId.Parse reads it in UpdateAddedValue.
                referenceObjectId = string.Format("{{{0}}}", referenceObjectId);
                this.UpdateAddedValue(referenceObjectId, referenceObjectType);
            }
            else if (this.m_OkButton != null)
            {
                //no reference - no ok!
                this.m_OkButton.Enabled = false;
            }

            if (this.ReferenceControls != null)
            {
                foreach (ControlRow controlRow in this.ReferenceControls)
                {
                    if (controlRow.LeftControl != null)
                    {
                        this.m_ReferencePanel.Controls.Add(controlRow.LeftControl);
                    }

                    if (controlRow.RightControl != null)
                    {
                        this.m_ReferencePanel.Controls.Add(controlRow.RightControl);
                    }
                }
            }

            Label label = new Label();
            label.Visible = true;
            label.Enabled = true;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, this.ControlRowCount + 1);

            label.AccessibleName = string.Format("Label_{0}", label.Name);
            label.AccessibleDescription = "#AD.HMI:CommonUILabel;ObjectPickerLabel;RtfAddedValueDialog";
            label.AccessibleRole = AccessibleRole.StaticText;

            UITypeControl uitypeContrl = new UITypeControl();
            uitypeContrl.Size = new Size(162, m_RasterContentBaseSize);
            uitypeContrl.Visible = true;
            object[] param = new object[] { this.m_AddedValueObject };
            // ObjectSelector_0 is the reference picker and ObjectSelector_1 the subreference
            // picker. OnHmiTipInfoRequest reads this last digit as the picker index.
            uitypeContrl.Name = string.Format("ObjectSelector_{0}", isSubReference ? 1 : 0);

            uitypeContrl.AccessibleName = string.Format("UITypeControl_{0}", uitypeContrl.Name);
            uitypeContrl.AccessibleDescription = "#AD.HMI:CommonUIObjectPicker;UITypeControl;RtfAddedValueDialog";
            uitypeContrl.AccessibleRole = AccessibleRole.Window;
            // Both are forwarded to the dialog's own events.
            uitypeContrl.TypeEditorOpening += new EventHandler(OnObjectPickerOpening);
            uitypeContrl.TypeEditorClosed += new EventHandler(OnObjectPickerClosed);

            if (this.ReferenceControls == null)
                return;


            this.ReferenceControls.Add(new ControlRow(label, uitypeContrl));

            this.m_ReferencePanel.Controls.Add(label);
            this.m_ReferencePanel.Controls.Add(uitypeContrl);

            if (referenceObjectType == ".TextAndGraphicLists.HmiTextList")
            {
                label.Text = this.Resources.GetString("TextList");
                // The Tag names the AddedValue property the picker edits, so it must match the
                // property name exactly.
                uitypeContrl.Tag = "TextlistObject";
            }
            else if (referenceObjectType == ".Tag.HmiTag")
            {
                label.Text = this.Resources.GetString("Tag");
                uitypeContrl.Tag = "TagObject";

                // Lets the AddedValue reach the tag picker.
                this.m_AddedValueObject.TagObjectUITypeControl = uitypeContrl;
            }

            label.Size = GetLabelSize(label);

            // The AddedValue is handed to the editor host only while this picker has no property
            // descriptor yet.
            if (uitypeContrl.PropertyDescriptor == null)
            {
                m_TemplateUIEditorHost.SetSelection(this.m_AddedValueObject, param);
            }

            // A tag reference adds two extra rows (PLC tag name, address) and a type label on the
            // address line. Each picker row below gets a number one higher.
            if (referenceObjectType == ".Tag.HmiTag")
            {
                Label lblTagPlcName;

                lblTagPlcName = new Label();
                lblTagPlcName.Visible = true;
                lblTagPlcName.Enabled = true;
                lblTagPlcName.TextAlign = ContentAlignment.MiddleRight;
                lblTagPlcName.Text = this.Resources.GetString("PLC-Tag");
                lblTagPlcName.Size = GetLabelSize(lblTagPlcName);
                lblTagPlcName.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, this.ControlRowCount + 1);

                lblTagPlcName.AccessibleName = string.Format("Label_{0}", label.Name);
                lblTagPlcName.AccessibleDescription = "#AD.HMI:CommonUILabel;Plc_Tag_Label;RtfAddedValueDialog";
                lblTagPlcName.AccessibleRole = AccessibleRole.StaticText;

                this.m_TagPlcTagControl = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
                this.m_TagPlcTagControl.BackColor = Colors.Ro;
                this.m_TagPlcTagControl.AutoSize = false;
                this.m_TagPlcTagControl.Size = new Size(162, m_RasterContentBaseSize);
                this.ReferenceControls.Add(new ControlRow(lblTagPlcName, this.m_TagPlcTagControl));
                this.m_ReferencePanel.Controls.Add(lblTagPlcName);
                this.m_ReferencePanel.Controls.Add(this.m_TagPlcTagControl);

                this.m_TagAddressControl = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();

                Label lblAddress = new Label();
                lblAddress.Visible = true;
                lblAddress.Enabled = true;
                lblAddress.TextAlign = ContentAlignment.MiddleRight;
                lblAddress.Text = this.Resources.GetString("Address");
                lblAddress.Size = GetLabelSize(lblAddress);
                lblAddress.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, this.ControlRowCount + 1);

                lblAddress.AccessibleName = string.Format("Label_{0}", label.Name);
                lblAddress.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;RtfAddedValueDialog";
                lblAddress.AccessibleRole = AccessibleRole.StaticText;

                this.m_TagAddressControl = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
                this.m_TagAddressControl.BackColor = Colors.Ro;
                this.m_TagAddressControl.AutoSize = false;
                this.m_TagAddressControl.Size = new Size(90, m_RasterContentBaseSize);
                this.ReferenceControls.Add(new ControlRow(lblAddress, this.m_TagAddressControl));
                this.m_ReferencePanel.Controls.Add(lblAddress);
                this.m_ReferencePanel.Controls.Add(this.m_TagAddressControl);

                this.m_TagTypeControl = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
                this.m_TagTypeControl.BackColor = Colors.Ro;
                this.m_TagTypeControl.AutoSize = false;
                this.m_TagTypeControl.Size = new Size(66, m_RasterContentBaseSize);
                this.m_ReferencePanel.Controls.Add(this.m_TagTypeControl);

                // The ValueChanged handlers are not attached yet during construction, so the tag
                // labels are filled here.
                this.UpdateTagInfo();
            }
        }

        void OnObjectPickerClosed(object sender, EventArgs e)
        {
            // Raised without a null check. A host must subscribe to ObjectPickerClosed and
            // ObjectPickerOpening before a picker opens.
            ObjectPickerClosed(this, e);
        }

        void OnObjectPickerOpening(object sender, EventArgs e)
        {
            ObjectPickerOpening(this, e);
        }

        /// <summary>
        /// Creates the Reference and subReference controls
        /// </summary>
        /// <param name="attr">the fieldinfo for which the draggable reference controls should be created</param>
        protected virtual void CreateReferenceLinkListControls(IFieldInfo attr)
        {
            // A subreference is considered only when a reference exists. CheckObjectReferences and
            // the OK handler follow the same rule.
            if (attr.Link != null)
                if (attr.Link.Reference != null)
                {
                    this.CreateReferenceControl(attr.Link.Reference, false);
                    if (attr.Link.Subreference != null)
                    {
                        this.CreateReferenceControl(attr.Link.Subreference, true);
                    }
                }
        }

        /// <summary>
        /// Iterates over the configured <see cref="IFieldFormat"/> and creates controls for all known enums.
        /// </summary>
        protected virtual void CreateFieldFormatControls(IFieldInfo attr)
        {
            // One row per format attribute, in the dictionary's enumeration order. Labels use the
            // localized FormatType name.
            foreach (KeyValuePair<FormatType, object> kvp in attr.Format.FormatAttributes)
            {
                this.AddPropertyControlRow(kvp.Key.ToString(), this.GetEnumValueDisplayName(kvp.Key), kvp.Value);
            }
        }

        /// <summary>
        /// Creates the format control row and prepares tooltip help.
        /// Hence is this method a pure convenience method.
        /// </summary>
        protected virtual void AddPropertyControlRow(string propertyName, string propertyDisplayName, object propertyValue)
        {
            ControlRow formatControlRow = this.CreatePropertyControlRow(propertyName, propertyDisplayName, propertyValue);
            // The base implementation never returns null. Overrides may, to suppress a row.
            if (formatControlRow != null)
            {
                this.FormatControls.Add(formatControlRow);

                this.m_FormatPanel.Controls.Add(formatControlRow.LeftControl);
                this.m_FormatPanel.Controls.Add(formatControlRow.RightControl);
            }
        }

        /// <summary>
        /// Creates the control row dependent on type(bool, string, Enum) of the <see cref="IFieldFormat"/> passed.
        /// </summary>
        protected virtual ControlRow CreatePropertyControlRow(string propertyName, string propertyDisplayName, object propertyValue)
        {
            Control labelControl = null;
            Control valueControl = null;

            Label label = new Label();
            label.Text = propertyDisplayName;
            label.Size = GetLabelSize(label);
            label.Visible = true;
            label.Enabled = true;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, this.ControlRowCount + 1);

            label.AccessibleName = string.Format("Label_{0}", label.Name);
            label.AccessibleDescription = "#AD.HMI:CommonUILabel;" + propertyName + ";RtfAddedValueDialog";
            label.AccessibleRole = AccessibleRole.StaticText;

            labelControl = label;

            // The value's type selects the control: string gives a TextBox, int or long a
            // NumericUpDown, enum a ComboBox, bool a CheckBox. Any other type gives a label-only
            // row.
            if (propertyValue is string)
            {
                TextBox control = new TextBox();
                control.Size = new Size(162, m_RasterContentBaseSize);
                control.Visible = true;
                control.Enabled = true;
                control.Text = propertyValue.ToString();
                // The value control is named by property, not by row, so lookups by property name
                // find it.
                control.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, propertyName);

                control.AccessibleName = string.Format("TextBox_{0}", control.Name);
                control.AccessibleDescription = "#AD.HMI:CommonUITextBox;" + propertyName + ";RtfAddedValueDialog";
                control.AccessibleRole = AccessibleRole.Text;

                // HelpService is used without a null check here and below, so the context must
                // supply IHmiHelp.
                HelpService.RegisterHelpInterface(this, control);

                valueControl = control;
            }
            else if (propertyValue is int || propertyValue is long)
            {
                NumericUpDown control = new NumericUpDown();
                control.Size = new Size(66, m_RasterContentBaseSize);
                control.Increment = (propertyValue is long) ? 0.1M : 1;
                control.Visible = true;
                control.Enabled = true;
                control.Maximum = int.MaxValue;
                control.Value = (propertyValue is int) ? (int)propertyValue : (long)propertyValue;
                control.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, propertyName);

                control.AccessibleName = string.Format("NumericUpDown_{0}", control.Name);
                control.AccessibleDescription = "#AD.HMI:CommonUINumericUpDown;" + propertyName + ";RtfAddedValueDialog";
                control.AccessibleRole = AccessibleRole.SpinButton;

                Control c = control.Controls[0];

                // Help is registered on the inner edit part. GetHelpKey and GetHelpString map it
                // back through its parent.
                HelpService.RegisterHelpInterface(this, control.Controls[0]);

                valueControl = control;
            }
            else if (propertyValue.GetType().IsEnum)
            {
                ComboBox control = new ComboBox();
                control.Size = new Size(162, m_RasterContentBaseSize);
                control.Visible = true;
                control.Enabled = true;
                control.DropDownStyle = ComboBoxStyle.DropDownList;
                // Items are ordered by their localized text, not by enum value. The fallback below
                // therefore picks the alphabetically first offered item.
                control.Sorted = true;
                control.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, propertyName);

                control.AccessibleName = string.Format("ComboBox_{0}", control.Name);
                control.AccessibleDescription = "#AD.HMI:CommonUIComboBox;" + propertyName + ";RtfAddedValueDialog";
                control.AccessibleRole = AccessibleRole.ComboBox;

                HelpService.RegisterHelpInterface(this, control);

                valueControl = control;

                bool isItemSelected = false;

                Type enumType = propertyValue.GetType();
                // DisplayType and Keyword values are filtered through the Get...Supported...
                // hooks. The base returns 0, so derived dialogs must override them to offer any of
                // these values.
                bool isDisplayType = typeof(DisplayType).Equals(enumType);
                bool isKeyword = typeof(Keyword).Equals(enumType);

                foreach (string enumName in Enum.GetNames(enumType))
                {
                    if (isDisplayType)
                    {
                        DisplayType displayType = (DisplayType)Enum.Parse(enumType, enumName);

                        if (!IsDisplayTypeSupported(displayType))
                        {
                            continue;
                        }
                    }
                    
                    if (isKeyword)
                    {
                        Keyword keyword = (Keyword)Enum.Parse(enumType, enumName);

                        if (!IsKeywordSupported(keyword))
                        {
                            continue;
                        }
                    }

                    string localizedValue = StringLocalizer.GetString(propertyValue.GetType(), enumName);
                    EnumComboBoxItem item = new EnumComboBoxItem(enumName, localizedValue);
                    control.Items.Add(item);

                    // Compared by name. A value that is not a single defined name has no name from
                    // Enum.GetName and so matches no item.
                    if (enumName.Equals(Enum.GetName(propertyValue.GetType(), propertyValue)))
                    {
                        isItemSelected = true;
                        control.SelectedItem = item;
                    }
                }

                // if propertyValue is not incorporated by items select first item as control's current value
                if (!isItemSelected)
                {
                    control.SelectedIndex = 0;
                }
            }
            else if (propertyValue is bool)
            {
                CheckBox control = new CheckBox();
                control.Visible = true;
                control.Enabled = true;
                control.Text = String.Empty;
                control.Checked = (bool)propertyValue;
                control.Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, propertyName);

                control.AccessibleName = string.Format("CheckBox_{0}", control.Name);
                control.AccessibleDescription = "#AD.HMI:CommonUICheckBox;" + propertyName + ";RtfAddedValueDialog";
                control.AccessibleRole = AccessibleRole.CheckButton;

                HelpService.RegisterHelpInterface(this, control);

                valueControl = control;
            }

            // RightControl is null for unsupported value types. Layout treats such a row as
            // label-only.
            return new ControlRow(labelControl, valueControl);
        }

        /// <summary>
        /// Gets whether the given display type is offered to the user.
        /// </summary>
        protected virtual bool IsDisplayTypeSupported(DisplayType displayType)
        {
            // A bit test. Example: with Decimal | Binary supported, Binary passes. A display type
            // whose value is 0 never passes.
            if ((displayType & GetSupportedDisplayTypes()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets whether the given keyword is offered to the user.
        /// </summary>
        protected virtual bool IsKeywordSupported(Keyword keyword)
        {
            if ((keyword & GetSupportedKeywordTypes()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the display types offered to the user; none by default.
        /// </summary>
        protected virtual DisplayType GetSupportedDisplayTypes()
        {
            return 0;
        }

        /// <summary>
        /// Gets the keywords offered to the user; none by default.
        /// </summary>
        protected virtual Keyword GetSupportedKeywordTypes()
        {
            return 0;
        }

        /// <summary>
        /// Gets the object configured in the dialog for the given object type.
        /// </summary>
        protected virtual ICoreObject GetCoreObjectToRead(string objectType, IFieldInfo fieldInfo)
        {
            // Other types, e.g. ".Alarm.HmiProcessValue" or empty, give null.
            // SetReferenceWithConfiguredObject then leaves the reference unchanged.
            ICoreObject coreObject = null;
            if (objectType == ".TextAndGraphicLists.HmiTextList")
            {
                coreObject = m_AddedValueObject.TextlistObject.CoreObject;
            }
            else if (objectType == ".Tag.HmiTag")
            {
                coreObject = m_AddedValueObject.TagObject.CoreObject;
            }
            return coreObject;
        }

        /// <summary>
        /// Looks up the object with the given id and stores it in the added value object.
        /// </summary>
        protected virtual void UpdateAddedValue(string objectId, string objectType)
        {
            // An id with no matching object leaves the handles as they were. Setting a handle
            // raises ValueChanged.
            ICoreObject coreObject = m_Context.PeCoreContext.LookupInstance(ObjectId.Parse(objectId));
            if (coreObject != null)
            {
                if (objectType == ".Tag.HmiTag")
                {
                    HmiObjectHandle tagHandle = HmiObjectConstants.GetHandleFromCoreObject(coreObject);
                    m_AddedValueObject.TagObject = tagHandle;
                }
                else if (objectType == ".TextAndGraphicLists.HmiTextList")
                {
                    HmiObjectHandle textlistHandle = HmiObjectConstants.GetHandleFromCoreObject(coreObject);
                    m_AddedValueObject.TextlistObject = textlistHandle;
                }
            }
        }

        /// <summary>
        /// Sets the <see cref="OkButton"/> to true in case all references are configured and the tags are valid.
        /// </summary>
        /// <returns>Current state of this.OkButton</returns>
        protected virtual bool SetOkButton()
        {
            // Assigns and returns in one step. && skips tag validation while a reference is still
            // unset.
            return OkButton.Enabled = CheckObjectReferences() && CheckReferencedObjectValidity();
        }

        /// <summary>
        /// Checks the validity of the object linked internally.
        /// </summary>
        /// <returns>True, in case the linked object is valid.</returns>
        protected virtual bool CheckReferencedObjectValidity()
        {
            // Always checks TagObject, whatever kind of reference the field has.
            return this.AddedValueObject.ValidateTag(this.AddedValueObject.TagObject);
        }

        /// <summary>
        /// Checks the availability of the object references.
        /// </summary>
        /// <returns>True, in case the references are available.</returns>
        protected virtual bool CheckObjectReferences()
        {
            bool isOk = true;

            if (m_FieldInfo.Link != null)
                if (m_FieldInfo.Link.Reference != null)
                {
                    isOk = this.CheckObjectReference(m_FieldInfo.Link.Reference, false);
                    if (isOk && (m_FieldInfo.Link.Subreference != null))
                    {
                        isOk = this.CheckObjectReference(m_FieldInfo.Link.Subreference, true);
                    }
                }

            return isOk;
        }

        /// <summary>
        /// Checks the validity of the object reference.
        /// </summary>
        /// <param name="reference">The <see cref="IReference"/> object to retrieve the referenced <see cref="ICoreObject"/>.</param>
        /// <param name="isSubReference">Indicates whether the reference is a subreference.</param>
        /// <returns>True, in case the referenced object is valid.</returns>
        protected virtual bool CheckObjectReference(IReference reference, bool isSubReference)
        {
            string referenceObjectType = this.GetReferencedObjectType(reference, isSubReference);

            if (referenceObjectType == ".TextAndGraphicLists.HmiTextList")
            {
                if (AddedValueObject.TextlistObject == HmiObjectHandle.Empty)
                {
                    return false;
                }
            }
            else if (referenceObjectType == ".Tag.HmiTag")
            {
                // Refreshes the tag labels as a side effect of every check.
                this.UpdateTagInfo();
                if (AddedValueObject.TagObject == HmiObjectHandle.Empty)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the DisplayType corresponding to the selected item in the DisplayFormat ComboBox
        /// </summary>
        /// <returns></returns>
        protected DisplayType GetCurrentDisplayFormat()
        {
            // Requires the DisplayType combo to exist and to have a selection. The name is parsed
            // ignoring case.
            return (DisplayType)Enum.Parse(typeof(DisplayType), ((EnumComboBoxItem)DisplayFormatControl.SelectedItem).EnumValue, true);
        }

        /// <summary>
        /// Gets the Alignment corresponding to the selected item in the Alignment ComboBox
        /// </summary>
        /// <returns></returns>
        protected Alignment GetCurrentAlignment()
        {
            return (Alignment)Enum.Parse(typeof(Alignment), ((EnumComboBoxItem)AlignmentControl.SelectedItem).EnumValue, true);
        }

        #endregion Protected Virtual Methods

        #region Private Methods
        #region EventHandler
        /// <summary>
        /// Triggered when the user clicks on the Cancel button.
        /// Notifies the clients about clicking the Cancel button.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">an event args object</param>
        protected void m_CancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written to the field info. Both flags are cleared.
            m_isRefModified = m_isUpdateNeeded = false;
            TriggerControlClosed();
        }

        /// <summary>
        /// Triggered when the user clicks on the OK button.
        /// Stores data in the <see cref="FieldInfo"/> class and closes the dialog
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">an event args object</param>
        protected void m_OkButton_Click(object sender, EventArgs e)
        {
            // All writes below form one undo unit, named from the resource key.
            MultiLanguageString multiLanguageString = new MultiLanguageString(s_UndoUnitNameConfiguringFieldInfo, typeof(HMIFieldInfoDialog));
            Context.ExecuteInTransaction(multiLanguageString,
                delegate
                {
                    // Store field format settings.
                    IFieldFormat format = m_FieldInfo.Format;
                    // A new dictionary replaces the attributes as a whole. A value whose control
                    // is missing is stored as null.
                    Dictionary<FormatType, object> formatAttributes = new Dictionary<FormatType, object>();

                    foreach (KeyValuePair<FormatType, object> kvp in format.FormatAttributes)
                    {
                        FormatType key = kvp.Key;
                        object value = ReadValueFromDynamicControl(key.ToString(), kvp.Value);
                        formatAttributes.Add(key, value);
                    }
                    format.FormatAttributes = formatAttributes;

                    // Store references.
                    ILink link = m_FieldInfo.Link;
                    if (link != null)
                    {
                        if (link.Reference != null)
                        {
                            // The subreference is written only when a reference exists, matching
                            // how the controls were created.
                            this.SetReferenceWithConfiguredObject(link.Reference, false);

                            if (link.Subreference != null)
                            {
                                this.SetReferenceWithConfiguredObject(link.Subreference, true);
                            }
                        }
                    }

                    // Update settings for field information.
                    if (this.FieldInfo.IsKeyword)
                    {
                        ComboBox systemParameterComboBox = (ComboBox)this.GetControl(m_DynamicAddedControlNamePrefix +
                            "SystemParameter");

                        // Without a "SystemParameter" combo, a keyword field falls back to
                        // HmiDefaultSystemParameter.
                        if (systemParameterComboBox != null)
                        {
                            string systemParameterValue =
                                ((EnumComboBoxItem)systemParameterComboBox.SelectedItem).
                                    EnumValue;
                            Keyword systemParameter = (Keyword)Enum.Parse(typeof(Keyword), systemParameterValue);
                            this.FieldInfo.Keyword = systemParameter;
                        }
                        else
                        {
                            this.FieldInfo.Keyword = Keyword.HmiDefaultSystemParameter;
                        }
                    }
                    
                    // ControlClosed is raised inside the transaction delegate, before the
                    // transaction returns.
                    TriggerControlClosed();
                    return new CommandResult(CommandReturnCodes.Success);
                });
        }
        #endregion EventHandler

        /// <summary>
        /// Helper method to retrieve a control by name.
        /// </summary>
        /// <param name="controlName">the name of the control to search</param>
        /// <returns>the control with the given name or null if no such control exists</returns>
        protected Control GetControl(string controlName)
        {
            // Searches only below the direct children of the dialog. The dynamic controls live
            // inside the panels, so they are found.
            return GetControl(this, controlName);
        }

        /// <summary>
        /// Calculates the required width of the label; no truncation to be performed 
        /// </summary>
        /// <returns>The label size</returns>
        protected Size GetLabelSize(Label l)
        {
            if (l == null)
            {
                return new Size(0, 0);
            }

            Size size;
            
            using (Graphics graphics = this.CreateGraphics())
            {
                // Adds the width of one space so the label text is not truncated. The height is
                // kept.
                size = new Size(MeasureDisplayStringWidth(graphics, l.Text, l.Font) +
                    MeasureDisplayStringWidth(graphics, " ", l.Font), l.Size.Height);
            }

            return size;
        }

        /// <summary>
        /// Returns the display (translated) name for a particular enum value.
        /// </summary>
        protected string GetEnumValueDisplayName(Enum enumValue)
        {
            string displayName = StringLocalizer.GetString(enumValue.GetType(), enumValue.ToString());
            return displayName;
        }

        /// <summary>
        /// Returns the type of the referenced object  as a string.
        /// </summary>
        /// <returns>Returns TextList or Tag depending on the associated domain.</returns>
        protected string GetReferencedObjectType(IReference reference, bool isSubReference)
        {
            reference.GetObject(CoreTextObject);
            switch (FieldInfo.FieldInfoDomainType)
            {
                case DomainType.Alarm:
                    return ".Alarm.HmiProcessValue";
                case DomainType.None:
                    return string.Empty;
                case DomainType.TextSimpleText:
                    // The main reference is the text list and the subreference the tag (same for
                    // TextListValue).
                    return isSubReference ? ".Tag.HmiTag" : ".TextAndGraphicLists.HmiTextList";
                case DomainType.DefaultText:
                    return ".Tag.HmiTag";
                case DomainType.Settings:
                    return ".Tag.HmiTag";
                case DomainType.ObjectList:
                    return string.Empty;
                case DomainType.TRef:
                    return ".Tag.HmiTag";
                case DomainType.IRef:
                    return ".Tag.HmiTag";
                case DomainType.TagValue: case DomainType.TagDisplayFormat: case DomainType.DiscreteAlarmParameter: // the field kinds of HmiFieldInfoTypeEditor
                    return ".Tag.HmiTag";
                case DomainType.TextListValue:
                    return isSubReference ? ".Tag.HmiTag" : ".TextAndGraphicLists.HmiTextList";
                case DomainType.AnalogAlarmParameter:
                    return ".Alarm.HmiProcessValue";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the id of the referenced object as string.
        /// </summary>
        /// <returns>A string representing the id of the referenced object.</returns>
        protected string GetReferencedObjectId(IReference reference, bool isSubReference)
        {
            // An empty string means nothing is referenced yet. CreateReferenceControl then
            // disables OK.
            ICoreObject theReferencedObject = reference.GetObject(CoreTextObject);
            if (theReferencedObject == null)
            {
                return string.Empty;
            }
            return theReferencedObject.Id.ToString();
        }

        /// <summary>
        /// Provides resource id for particular variable 'id'.
        /// </summary>
        protected string GetToolTipResxIdById(string id)
        {
            return string.Format("{0}{1}", s_ToolTipResxPrefix, id);
        }

        /// <summary>
        /// Provides help key for particular variable 'id'.
        /// </summary>
        protected string GetHelpKeyById(string id)
        {
            return string.Format("{0}{1}", s_HelpKeyPrefix, id);
        }

        #region Helper Methods
        /// <summary>
        /// Retrieves the control with the given name from the given parent or from a child of the parent.
        /// </summary>
        /// <param name="parent">The parent control.</param>
        /// <param name="controlName">The name of the control to retrieve.</param>
        /// <returns>The control if found, otherwise null.</returns>
        private static Control GetControl(Control parent, string controlName)
        {
            if (parent == null || string.IsNullOrEmpty(controlName))
            {
                return null;
            }

            foreach (Control child in parent.Controls)
            {
                // A direct child of the given parent is never matched, only its children and
                // deeper.
                if (child.Controls.ContainsKey(controlName))
                {
                    return child.Controls[controlName];
                }
                else
                {
                    Control control = GetControl(child, controlName);
                    if (control != null)
                    {
                        return control;
                    }
                }
            }

            return null;
        }

        private static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            if (graphics == null)
            {
                // A null graphics or font, or empty text, measures as 0.
                return 0;
            }

            if (font == null)
            {
                return 0;
            }
            if (String.IsNullOrEmpty(text))
            {
                return 0;
            }

            Region[] regions = new Region[1];
            RectangleF layoutRect = new RectangleF(0, 0, int.MaxValue, int.MaxValue);
            // Measure actual trailing spaces for label width determination
            using (StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces))
            {
                CharacterRange[] measureableCharacterRanges = 
                    {new CharacterRange(0,text.Length)};

                stringFormat.SetMeasurableCharacterRanges(measureableCharacterRanges);

                regions = graphics.MeasureCharacterRanges(text, font, layoutRect, stringFormat);

                layoutRect = regions[0].GetBounds(graphics);

                // Right is truncated, and 1 is added to cover the lost fraction. Example: 47.6
                // gives 48.
                return (int)layoutRect.Right + 1;
            }
        }
        #endregion Helper Methods

        /// <summary>
        /// Set the reference with the configured object which is read from the dynamic added controls.
        /// </summary>
        /// <param name="reference">The IReference instance to set.</param>
        /// <param name="isSubReference">Indicates whether the reference denotes a subreference.</param>
        private void SetReferenceWithConfiguredObject(IReference reference, bool isSubReference)
        {
            string referenceObjectType = this.GetReferencedObjectType(reference, isSubReference);

            // Null when nothing is configured or the type has no picker. The reference is then
            // left unchanged.
            ICoreObject configuredObject = this.GetCoreObjectToRead(referenceObjectType, this.FieldInfo);

            if (configuredObject != null)
            {
                string configuredObjectId = configuredObject.Id.ToString();
                string referenceObjectId = this.GetReferencedObjectId(reference, isSubReference);

                // The reference is touched only when the configured object differs from the
                // current one.
                if (string.IsNullOrEmpty(configuredObjectId) || string.Compare(configuredObjectId, referenceObjectId) != 0)
                {
                    ICoreObject previoulySetObject = reference.GetObject(CoreTextObject);
                    if (previoulySetObject != null)
                    {
                        IHmiText hmiText = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(CoreTextObject) as IHmiText;
                        if (hmiText != null)
                        {
                            // Counts how often this reference index is used across the whole
                            // default text. The previous object is removed only when this field is
                            // its last user, because other fields with the same index still need
                            // it.
                            FormattedTextParser parser = new FormattedTextParser(hmiText.Context.PeWorkingContext);
                            ReferenceIndexCountGenerator visitor = new ReferenceIndexCountGenerator();
                            parser.Parse(hmiText.DefaultText, visitor);
                            if (visitor.GetReferenceCountOfIndex(reference.Index) <= 1)
                            {
                                // Decrease reference count of previously referenced object.
                                reference.RemoveObject(CoreTextObject);
                            }
                        }
                    }
                    // Set in every case where the ids differ. The old object was removed only if
                    // the checks above allowed it.
                    reference.SetObject(configuredObject, CoreTextObject);
                    m_isRefModified = true;
                }
            }
        }

        /// <summary>
        /// Called from the constructor to build the dialog layout.
        /// </summary>
        private void InitializeComponent()
        {
            // get the active color theme
            ThemeColor activeTheme = ThemeManager.Instance.GetTheme().Color;

            m_OkButton = new Siemens.Automation.UI.Controls.IconicButton();
            m_CancelButton = new Siemens.Automation.UI.Controls.IconicButton();
            m_DialogAreaPanel = new Siemens.Automation.UI.Controls.Panel();
            m_ReferencePanel = new Siemens.Automation.UI.Controls.GroupBox();
            m_FormatPanel = new Siemens.Automation.UI.Controls.GroupBox();
            m_AcknowledgeAreaPanel = new Siemens.Automation.UI.Controls.Panel();
            m_TemplateUIEditorHost = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.TemplateUIEditorHost();
            m_TemplateUIEditorHost.SuspendLayout();
            SuspendLayout();


            m_DialogAreaPanel.Location = new Point(0, 0);
            m_DialogAreaPanel.Dock = DockStyle.Fill;
            m_DialogAreaPanel.BackColor = activeTheme.DialogLight;
            m_DialogAreaPanel.TabStop = false;

            //
            // refPanel
            //
            m_ReferencePanel.TabStop = false;
            m_ReferencePanel.Text = Resources.GetString("m_ReferencePanel.Text");
            m_DialogAreaPanel.Controls.Add(m_ReferencePanel);

            //
            // formatPanels
            //
            m_FormatPanel.TabStop = false;
            m_FormatPanel.Text = Resources.GetString("m_FormatPanel.Text");
            m_DialogAreaPanel.Controls.Add(m_FormatPanel);

            //
            // m_AcknowledgeAreaPanel
            //
            m_AcknowledgeAreaPanel.Size = new Size(m_DefaultWindowWidth, m_AcknowledgeAreaHeight);
            m_AcknowledgeAreaPanel.Dock = DockStyle.Bottom;
            m_AcknowledgeAreaPanel.Location = new Point(0, Height - m_AcknowledgeAreaHeight);
            m_AcknowledgeAreaPanel.BackColor = activeTheme.DialogDark;
            m_AcknowledgeAreaPanel.TabStop = false;

            m_AcknowledgeAreaPanel.Name = "Panel_CommonUI_RtfAddedValueDialog_Bottom";
            m_AcknowledgeAreaPanel.AccessibleName = m_AcknowledgeAreaPanel.Name;
            m_AcknowledgeAreaPanel.AccessibleDescription = "#AD.HMI:CommonUIPanel;RtfAddedValueDialog;AcknowledgeArea";
            m_AcknowledgeAreaPanel.AccessibleRole = AccessibleRole.Grouping;

            m_AcknowledgeAreaPanel.Controls.Add(m_OkButton);
            m_AcknowledgeAreaPanel.Controls.Add(m_CancelButton);

            //
            // okButton
            //
            m_OkButton.Images(Resources.GetObject("ICO_PE_ButtonOK") as Bitmap);
            m_OkButton.Size = new Size(m_ButtonWidth, m_ButtonWidth);
            m_OkButton.Visible = true;
            m_OkButton.Enabled = true;
            m_OkButton.Name = "IconicButton_CommonUI_RtfAddedValueDialog_Ok";

            m_OkButton.AccessibleName = m_OkButton.Name;
            m_OkButton.AccessibleDescription = "#AD.HMI:CommonUIButton;Ok;RtfAddedValueDialog";
            m_OkButton.AccessibleRole = AccessibleRole.PushButton;

            m_OkButton.Click += new EventHandler(this.m_OkButton_Click);

            //
            // cancelButton
            //
            m_CancelButton.Images(Resources.GetObject("ICO_PE_ButtonCancel") as Bitmap);
            m_CancelButton.Size = new Size(m_ButtonWidth, m_ButtonWidth);
            m_CancelButton.Visible = true;
            m_CancelButton.Enabled = true;
            m_CancelButton.Name = "IconicButton_CommonUI_RtfAddedValueDialog_Cancel";

            m_CancelButton.AccessibleName = m_CancelButton.Name;
            m_CancelButton.AccessibleDescription = "#AD.HMI:CommonUIButton;Cancel;RtfAddedValueDialog";
            m_CancelButton.AccessibleRole = AccessibleRole.PushButton;

            m_CancelButton.Click += new EventHandler(this.m_CancelButton_Click);

            //
            // templateUIEditorHost
            //
            m_TemplateUIEditorHost.ActiveWindowlessChild = null;
            m_TemplateUIEditorHost.KeepAlive = false;
            m_TemplateUIEditorHost.SelectedObject = null;
            m_TemplateUIEditorHost.SnapinContext = Context;
            m_TemplateUIEditorHost.TextDisplay = null;
            m_TemplateUIEditorHost.WindowlessActivated = true;
            m_TemplateUIEditorHost.TabStop = false;

            m_TemplateUIEditorHost.Name = "TemplateUIEditorHost_CommonUI_RtfAddedValueDialog_TemplateUIEditorHost";
            m_TemplateUIEditorHost.AccessibleName = m_TemplateUIEditorHost.Name;
            m_TemplateUIEditorHost.AccessibleDescription = "#AD.HMI:CommonUITemplateUIEditorHost;RtfAddedValueDialog;TemplateUIEditorHost";

            m_TemplateUIEditorHost.Controls.AddRange(new Control[] {
                                                                 m_DialogAreaPanel,
                                                                 m_AcknowledgeAreaPanel
                                                                 });

            this.Controls.Add(m_TemplateUIEditorHost);
            this.CreateDynamicControls(m_FieldInfo);

            //hide panel in case there are no references nor formats to show
            if (ReferenceControls.Count == 0)
            {
                m_ReferencePanel.Visible = false;
                m_FormatPanel.Top -= m_ReferencePanel.Height + m_RasterOutsideOffset;
                this.Size = new Size(Size.Width, Size.Height - m_ReferencePanel.Height - m_RasterOutsideOffset);
            }

            if (FormatControls.Count == 0)
            {
                m_FormatPanel.Visible = false;
                this.Size = new Size(Size.Width, Size.Height - m_FormatPanel.Height - m_RasterOutsideOffset);
            }

            PostCreateDynamicControls(m_FieldInfo);

            //
            // Dialog
            //
            this.Enabled = true;
            this.Name = "DropDown_CommonUI_RtfAddedValueDialog";

            this.AccessibleName = this.Name;
            this.AccessibleDescription = "#AD.HMI:CommonUIRtfAddedValueDialog;RtfAddedValueDialog";
            this.AccessibleRole = AccessibleRole.Grouping;

            m_TemplateUIEditorHost.ResumeLayout(false);
            m_TemplateUIEditorHost.Dock = DockStyle.Fill;
            ResumeLayout(false);
        }

        /// <summary>
        /// Triggers <see cref="ControlClosed"/> event
        /// </summary>
        private void TriggerControlClosed()
        {
            // A close without subscribers is allowed.
            if (ControlClosed != null)
            {
                this.ControlClosed(this, EventArgs.Empty);
            }
        }

        private void UpdateTagInfo()
        {
            if (
                (m_TagPlcTagControl != null)
                &&
                (m_TagAddressControl != null)
                &&
                (m_TagTypeControl != null)
                )
            {
                // No tag, or an empty one, clears all three labels.
                if ((AddedValueObject != null) && (AddedValueObject.TagObject != null) && (!AddedValueObject.TagObject.IsEmpty))
                {
                    //1) get tag
                    IHmiObject hmiTag = m_AddedValueObject.TagObject.GetHmiObject();

                    IPropertyAccess tagProperties = hmiTag as IPropertyAccess;

                    if (tagProperties == null)
                    {
                        // A tag without IPropertyAccess leaves the labels with their previous
                        // text.
                        return;
                    }

                    PropertyResults getResult;

                    string PLCTagName = tagProperties.GetProperty("ControllerTagName", out getResult) as string;
                    this.m_TagPlcTagControl.Text = PLCTagName != null ? PLCTagName : string.Empty;

                    string addressName = tagProperties.GetProperty("Address", out getResult) as string;
                    // The address label keeps its previous text when the property is not a string.
                    if (addressName != null)
                    {
                        PropertyDescriptor addressPropertyID = TypeDescriptor.GetProperties(hmiTag)["Address"];
                        if ((addressPropertyID != null) && (!string.IsNullOrEmpty(addressName)))
                        {
                            HmiTypeDescriptorContext context = new HmiTypeDescriptorContext(null, null, hmiTag, addressPropertyID);
                            if (addressPropertyID.Converter != null)
                            {
                                // The property's converter turns the stored address into its
                                // display form.
                                addressName = (string)addressPropertyID.Converter.ConvertToString(context, addressName);
                            }
                        }
                        this.m_TagAddressControl.Text = addressName;
                    }

                    string dataType = tagProperties.GetProperty("MasterDataTypeDisplayName", out getResult) as string;
                    this.m_TagTypeControl.Text = dataType != null ? dataType : string.Empty; ;
                }
                else
                {
                    this.m_TagPlcTagControl.Text = string.Empty;
                    this.m_TagAddressControl.Text = string.Empty;
                    this.m_TagTypeControl.Text = string.Empty; ;
                }
            }
        }

        /// <summary>
        /// Updates the enabled state of the controls and of the OK button.
        /// </summary>
        protected virtual void AdjustControls()
        {
            // Enable states first, then the OK button.
            this.TemplateUIEditorHost.UpdateEnableControls();
            this.SetOkButton();
        }

        /// <summary>
        /// Customizes tool tip text and eventually the online help topic based on the source id with a particular object
        /// picker.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">an eventargs object</param>
        private void OnHmiTipInfoRequest(object sender, ToolTipInfoEventArgs e)
        {
            Control parentUITypeControl = sender as Control;
            if (parentUITypeControl != null)
            {
                // The sender is a child of the picker, so the picker is its parent.
                UITypeControl uiTypeControl = parentUITypeControl.Parent as UITypeControl;
                if (uiTypeControl != null)
                {
                    if (uiTypeControl.Name.StartsWith("ObjectSelector_"))
                    {
                        int index;
                        // The last character of the name is the picker index: "ObjectSelector_1"
                        // gives 1.
                        if (Int32.TryParse(uiTypeControl.Name[uiTypeControl.Name.Length - 1].ToString(), out index))
                        {
                            // The dialog ensures that proper attributes are shown to the user: e.g in case of tags
                            // it ensures that tags of the proper data types are accepted. But sometimes, setting a 
                            // special attribute is not permitted, in this case the dialog should provide corresponding
                            // info to the user.
                            bool validProperty = true;
                            AddedValue addedValue = uiTypeControl.Instance as AddedValue;
                            if (addedValue != null)
                            {
                                string propertyName = uiTypeControl.PropertyDescriptor.Name;
                                validProperty = addedValue.IsValid(propertyName);
                            }

                            // The tooltip is set first, then the invalid note is appended to it.
                            this.ConfigureObjectPickerToolTip(e, index);

                            // Attach invalidity info also to tooltip.
                            if (!validProperty)
                            {
                                // The note is generic. It does not say why the value is invalid.
                                string invalidPropertyReason =
                                    new MultiLanguageString("PropertyInvalidReasonUnknown", typeof(UITypeControl)).ToString();
                                MultiLanguageString mergedToolTipText =
                                    new MultiLanguageString(String.Format("{0} {1}", e.ToolTipText, invalidPropertyReason));
                                e.ToolTipText = mergedToolTipText;
                            }
                        }
                    }
                }
            }
        }

        protected virtual void ConfigureObjectPickerToolTip(ToolTipInfoEventArgs e, int objectPickerId)
        {
            switch (objectPickerId)
            {
                // Only picker 0, the reference picker, gets text and a help topic. The
                // subreference picker's tooltip is left as it is.
                case 0: // Tag Object Picker
                    e.ToolTipText = new MultiLanguageString(s_ReferencedTagDescriptionResxId, typeof(HMIFieldInfoDialog));
                    long rid = HelpManager.FindHelpID(this.GetHelpKeyById(s_ReferencedTagHelpKey));
                    e.CascadeText = (MultiLanguageString)HelpManager.GetTopicTextFromMapId(rid, s_HelpFileId);
                    break;
                default:
                    break;
            }
        }
        #endregion Private Methods

        #region Local Types

        /// <summary>
        /// A label on the left and a value control on the right. Either may be null, and
        /// RedistributeControls places one-sided rows separately.
        /// </summary>
        protected class ControlRow
        {
            private Control m_LeftControl;
            private Control m_RightControl;

            public Control LeftControl
            {
                get { return m_LeftControl; }
                set { m_LeftControl = value; }
            }

            public Control RightControl
            {
                get { return m_RightControl; }
                set { m_RightControl = value; }
            }

            public ControlRow(Control left, Control right)
            {
                this.LeftControl = left;
                this.RightControl = right;
            }
        }

        #endregion // Local Types
    }
}
